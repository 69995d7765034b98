/*
 * Builds a gxpl_SpecialFieldsInfo that bundles two facts about a field list: which fields have a
 * grouping option, and whether a quantity field is needed. executePrivate calls two other
 * procedures in turn, passing them this procedure's context, and copies each out value into the
 * matching property of the result. The first call gets the runtime and design-time field
 * collections. The second gets the SomeDataFieldNeeded flag and the runtime fields only. Neither
 * result feeds the other. As in the sibling procedures, execute and executeUdp run inline and
 * executeSubmit queues a separate instance on the thread pool.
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
   public class gxpl_getspecialfieldsinfo : GXProcedure
   {
      /// <summary>
      /// Called once at the end of executePrivate. It closes connections only for an instance that
      /// created its own context.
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
      /// Standalone constructor that owns a new context, so cleanup will close its connections.
      /// </summary>
      public gxpl_getspecialfieldsinfo( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested constructor that shares the caller's context and leaves its connections open.
      /// </summary>
      public gxpl_getspecialfieldsinfo( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( IGxCollection aP0_Fields ,
                           IGxCollection aP1_DesigntimeFields ,
                           bool aP2_SomeDataFieldNeeded ,
                           out Sdtgxpl_SpecialFieldsInfo aP3_SpecialFieldsInfo )
      {
         this.AV8Fields = aP0_Fields;
         this.AV11DesigntimeFields = aP1_DesigntimeFields;
         this.AV9SomeDataFieldNeeded = aP2_SomeDataFieldNeeded;
         // The result object is created before initialize and filled by executePrivate. The out
         // parameter receives it after the run.
         this.AV10SpecialFieldsInfo = new Sdtgxpl_SpecialFieldsInfo(context) ;
         initialize();
         executePrivate();
         aP3_SpecialFieldsInfo=this.AV10SpecialFieldsInfo;
      }

      public Sdtgxpl_SpecialFieldsInfo executeUdp( IGxCollection aP0_Fields ,
                                                   IGxCollection aP1_DesigntimeFields ,
                                                   bool aP2_SomeDataFieldNeeded )
      {
         this.AV8Fields = aP0_Fields;
         this.AV11DesigntimeFields = aP1_DesigntimeFields;
         this.AV9SomeDataFieldNeeded = aP2_SomeDataFieldNeeded;
         this.AV10SpecialFieldsInfo = new Sdtgxpl_SpecialFieldsInfo(context) ;
         initialize();
         executePrivate();
         aP3_SpecialFieldsInfo=this.AV10SpecialFieldsInfo;
         return AV10SpecialFieldsInfo ;
      }

      /// <summary>
      /// The worker instance gets its own context configured from the caller's. Its inputs are set
      /// before initialize so the queued run sees them.
      /// </summary>
      public void executeSubmit( IGxCollection aP0_Fields ,
                                 IGxCollection aP1_DesigntimeFields ,
                                 bool aP2_SomeDataFieldNeeded ,
                                 out Sdtgxpl_SpecialFieldsInfo aP3_SpecialFieldsInfo )
      {
         gxpl_getspecialfieldsinfo objgxpl_getspecialfieldsinfo;
         objgxpl_getspecialfieldsinfo = new gxpl_getspecialfieldsinfo();
         objgxpl_getspecialfieldsinfo.AV8Fields = aP0_Fields;
         objgxpl_getspecialfieldsinfo.AV11DesigntimeFields = aP1_DesigntimeFields;
         objgxpl_getspecialfieldsinfo.AV9SomeDataFieldNeeded = aP2_SomeDataFieldNeeded;
         objgxpl_getspecialfieldsinfo.AV10SpecialFieldsInfo = new Sdtgxpl_SpecialFieldsInfo(context) ;
         objgxpl_getspecialfieldsinfo.context.SetSubmitInitialConfig(context);
         objgxpl_getspecialfieldsinfo.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_getspecialfieldsinfo);
         aP3_SpecialFieldsInfo=this.AV10SpecialFieldsInfo;
      }

      /// <summary>
      /// Exceptions in the queued run are logged to the event log and swallowed.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getspecialfieldsinfo)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Temporaries receive each out value before it is stored, because a property cannot be
         // passed as an out argument.
         GXt_objcol_Sdtgxpl_GroupingField1 = new GxObjectCollection();
         new gxpl_getfieldnameindexeswithanygroupingoption(context ).execute(  AV8Fields,  AV11DesigntimeFields, out  GXt_objcol_Sdtgxpl_GroupingField1) ;
         AV10SpecialFieldsInfo.gxTpr_Groupingfields = GXt_objcol_Sdtgxpl_GroupingField1;
         // Seeded false, then overwritten by the out argument of the next call.
         GXt_boolean2 = false;
         new gxpl_quantityfieldneeded(context ).execute(  AV9SomeDataFieldNeeded,  AV8Fields, out  GXt_boolean2) ;
         AV10SpecialFieldsInfo.gxTpr_Quantityfieldneeded = GXt_boolean2;
         cleanup();
      }

      public override void initialize( )
      {
         // Pre-typed grouping collection, which executePrivate replaces before the first call.
         GXt_objcol_Sdtgxpl_GroupingField1 = new GxObjectCollection( context, "gxpl_GroupingField", "GXplorerServices", "Sdtgxpl_GroupingField", "GXplorer.Services");
         context.Gx_err = 0;
      }

      private bool AV9SomeDataFieldNeeded ;
      private bool GXt_boolean2 ;
      private Sdtgxpl_SpecialFieldsInfo aP3_SpecialFieldsInfo ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV8Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV11DesigntimeFields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_GroupingField ))]
      private IGxCollection GXt_objcol_Sdtgxpl_GroupingField1 ;
      private Sdtgxpl_SpecialFieldsInfo AV10SpecialFieldsInfo ;
   }

}
