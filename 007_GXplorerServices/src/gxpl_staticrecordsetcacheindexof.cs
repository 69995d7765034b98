/*
 * Finds where a key sits among the keys of the static recordset cache. executePrivate creates a
 * gxpl_StaticRecordsetCache object and reaches its record set cache through the Instance property.
 * It then returns the position that the Keys collection's IndexOf reports for the key. execute and
 * executeUdp return the position directly, and executeSubmit runs the lookup on a pool thread.
 */
using System;
using System.Threading;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using VeltaZa.Helpers;

namespace GXplorer.Services {
   public class gxpl_staticrecordsetcacheindexof : GXProcedure
   {
      public override void cleanup( )
      {
         CloseOpenCursors();
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      protected void CloseOpenCursors( )
      {
      }

      /// <summary>
      /// Standalone use owns a new context, so cleanup closes its connections.
      /// </summary>
      public gxpl_staticrecordsetcacheindexof( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use shares the caller's context, which stays open after cleanup.
      /// </summary>
      public gxpl_staticrecordsetcacheindexof( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The index is set to 0 before the run and then takes IndexOf's value unchanged.
      /// </summary>
      public void execute( string aP0_Key ,
                           out int aP1_Index )
      {
         this.AV9Key = aP0_Key;
         this.AV8Index = 0 ;
         initialize();
         executePrivate();
         aP1_Index=this.AV8Index;
      }

      public int executeUdp( string aP0_Key )
      {
         this.AV9Key = aP0_Key;
         this.AV8Index = 0 ;
         initialize();
         executePrivate();
         aP1_Index=this.AV8Index;
         return AV8Index ;
      }

      public void executeSubmit( string aP0_Key ,
                                 out int aP1_Index )
      {
         gxpl_staticrecordsetcacheindexof objgxpl_staticrecordsetcacheindexof;
         objgxpl_staticrecordsetcacheindexof = new gxpl_staticrecordsetcacheindexof();
         objgxpl_staticrecordsetcacheindexof.AV9Key = aP0_Key;
         objgxpl_staticrecordsetcacheindexof.AV8Index = 0 ;
         objgxpl_staticrecordsetcacheindexof.context.SetSubmitInitialConfig(context);
         objgxpl_staticrecordsetcacheindexof.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_staticrecordsetcacheindexof);
         aP1_Index=this.AV8Index;
      }

      /// <summary>
      /// Exceptions from a queued lookup are logged to the event log only.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_staticrecordsetcacheindexof)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Key comparison is whatever IndexOf on the Keys collection does; no case folding or
         // trimming is applied here.
         AV8Index = (int)(AV10StaticRecordsetCache.gxTpr_Instance.gxTpr_Recordsetcache.gxTpr_Keys.IndexOf(AV9Key));
         cleanup();
      }

      /// <summary>
      /// A new cache wrapper is made for every run, and the lookup reads through its Instance
      /// property.
      /// </summary>
      public override void initialize( )
      {
         AV10StaticRecordsetCache = new Sdtgxpl_StaticRecordsetCache(context);
         context.Gx_err = 0;
      }

      private int AV8Index ;
      private string AV9Key ;
      private int aP1_Index ;
      private Sdtgxpl_StaticRecordsetCache AV10StaticRecordsetCache ;
   }

}
