/*
 * Copies a run of consecutive lines out of a recordset's current line set into a new collection of
 * gxpl_Line items. The caller gives a start position and a count. execute and executeUdp fill the
 * result on the calling thread, while executeSubmit runs the same work on a thread-pool worker
 * with its own instance. Every entry point stores its inputs in fields, calls initialize and then
 * executePrivate, which ends by calling cleanup, so an instance serves one call.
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
   public class gxpl_getgroupoflines : GXProcedure
   {
      /// <summary>
      /// Runs at the end of each executePrivate. Connections are closed only when this instance
      /// built its own context, so a caller that shared its context keeps them open.
      /// </summary>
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
      /// Standalone use builds and owns a fresh context, which is why IsMain is true.
      /// </summary>
      public gxpl_getgroupoflines( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use borrows the caller's context and leaves its connections to the caller.
      /// </summary>
      public gxpl_getgroupoflines( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_Recordset aP0_Recordset ,
                           int aP1_StartLineNumber ,
                           int aP2_TotLines ,
                           out IGxCollection aP3_LinesGroup )
      {
         this.AV13Recordset = aP0_Recordset;
         this.AV10StartLineNumber = aP1_StartLineNumber;
         this.AV11TotLines = aP2_TotLines;
         this.AV9LinesGroup = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services") ;
         initialize();
         executePrivate();
         aP3_LinesGroup=this.AV9LinesGroup;
      }

      /// <summary>
      /// Takes the same steps as execute, but hands the collection back as the return value.
      /// </summary>
      public IGxCollection executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
                                       int aP1_StartLineNumber ,
                                       int aP2_TotLines )
      {
         this.AV13Recordset = aP0_Recordset;
         this.AV10StartLineNumber = aP1_StartLineNumber;
         this.AV11TotLines = aP2_TotLines;
         this.AV9LinesGroup = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services") ;
         initialize();
         executePrivate();
         aP3_LinesGroup=this.AV9LinesGroup;
         return AV9LinesGroup ;
      }

      public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
                                 int aP1_StartLineNumber ,
                                 int aP2_TotLines ,
                                 out IGxCollection aP3_LinesGroup )
      {
         gxpl_getgroupoflines objgxpl_getgroupoflines;
         objgxpl_getgroupoflines = new gxpl_getgroupoflines();
         objgxpl_getgroupoflines.AV13Recordset = aP0_Recordset;
         objgxpl_getgroupoflines.AV10StartLineNumber = aP1_StartLineNumber;
         objgxpl_getgroupoflines.AV11TotLines = aP2_TotLines;
         objgxpl_getgroupoflines.AV9LinesGroup = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services") ;
         objgxpl_getgroupoflines.context.SetSubmitInitialConfig(context);
         objgxpl_getgroupoflines.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getgroupoflines);
         aP3_LinesGroup=this.AV9LinesGroup;
      }

      /// <summary>
      /// Worker body for executeSubmit. An exception is written to the event log and goes no
      /// further, so the submitting thread never sees it.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getgroupoflines)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         AV9LinesGroup.Clear();
         AV12i = 1;
         while ( AV12i <= AV11TotLines )
         {
            AV8Line_ = ((Sdtgxpl_Line)AV13Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV10StartLineNumber+AV12i-1));
            AV9LinesGroup.Add(AV8Line_, 0);
            AV12i = (int)(AV12i+1);
         }
         cleanup();
      }

      /// <summary>
      /// AV8Line_ gets a placeholder here, and the loop replaces it with each line it reads. Gx_err
      /// is reset so no earlier error code carries into this run.
      /// </summary>
      public override void initialize( )
      {
         AV8Line_ = new Sdtgxpl_Line(context);
         context.Gx_err = 0;
      }

      private int AV10StartLineNumber ;
      private int AV11TotLines ;
      private int AV12i ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
      private IGxCollection AV9LinesGroup ;
      private Sdtgxpl_Line AV8Line_ ;
      private IGxCollection aP3_LinesGroup ;
      private Sdtgxpl_Recordset AV13Recordset ;
   }

}
