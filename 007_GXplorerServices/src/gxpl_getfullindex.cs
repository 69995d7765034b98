/*
 * Finds or builds the gxpl index of a record set for a first data field plus further orders. The
 * entry points copy their arguments into fields, run executePrivate and hand back the index and
 * the record set. executePrivate first asks gxpl_existsindex for a ready index, which also returns
 * a compatible candidate. If no ready index exists, it derives one from the candidate when that
 * candidate starts with the same data field, or else builds one with gxpl_getindex. A newly built
 * index is stored in the record set's index collection, and the record set travels by ref so that
 * change reaches the caller.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data;
using GeneXus.Data.NTier;
namespace GXplorer.Services {
   public class gxpl_getfullindex : GXProcedure
   {
      /// <summary>
      /// Standalone use: creates its own context and loads the data stores. IsMain makes cleanup
      /// close those connections.
      /// </summary>
      public gxpl_getfullindex( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use inside a caller's context. cleanup leaves its connections open.
      /// </summary>
      public gxpl_getfullindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. The record set is passed by ref because a built index is added to it
      /// and gxpl_getindex may replace it.
      /// </summary>
      public void execute( string aP0_FirstDataField ,
                           IGxCollection aP1_RemainingOrders ,
                           IGxCollection aP2_Fields ,
                           ref Sdtgxpl_Recordset aP3_RecordSet ,
                           Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo ,
                           out Sdtgxpl_Index aP5_Index )
      {
         this.AV15FirstDataField = aP0_FirstDataField;
         this.AV16RemainingOrders = aP1_RemainingOrders;
         this.AV9Fields = aP2_Fields;
         this.AV12RecordSet = aP3_RecordSet;
         this.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         // A fresh index object is created before the run. gxpl_existsindex overwrites it through
         // its out parameter in every run.
         this.AV10Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP3_RecordSet=this.AV12RecordSet;
         aP5_Index=this.AV10Index;
      }

      /// <summary>
      /// Same run as execute, but returns the index. The assignment to aP5_Index lands in the
      /// private field of that name, as no such parameter exists here.
      /// </summary>
      public Sdtgxpl_Index executeUdp( string aP0_FirstDataField ,
                                       IGxCollection aP1_RemainingOrders ,
                                       IGxCollection aP2_Fields ,
                                       ref Sdtgxpl_Recordset aP3_RecordSet ,
                                       Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         this.AV15FirstDataField = aP0_FirstDataField;
         this.AV16RemainingOrders = aP1_RemainingOrders;
         this.AV9Fields = aP2_Fields;
         this.AV12RecordSet = aP3_RecordSet;
         this.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         this.AV10Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP3_RecordSet=this.AV12RecordSet;
         aP5_Index=this.AV10Index;
         return AV10Index ;
      }

      /// <summary>
      /// Queues the lookup on a fresh instance in the thread pool. The record set is handed back
      /// from the queued instance, as passed in; the index comes from this instance.
      /// </summary>
      public void executeSubmit( string aP0_FirstDataField ,
                                 IGxCollection aP1_RemainingOrders ,
                                 IGxCollection aP2_Fields ,
                                 ref Sdtgxpl_Recordset aP3_RecordSet ,
                                 Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo ,
                                 out Sdtgxpl_Index aP5_Index )
      {
         gxpl_getfullindex objgxpl_getfullindex;
         objgxpl_getfullindex = new gxpl_getfullindex();
         objgxpl_getfullindex.AV15FirstDataField = aP0_FirstDataField;
         objgxpl_getfullindex.AV16RemainingOrders = aP1_RemainingOrders;
         objgxpl_getfullindex.AV9Fields = aP2_Fields;
         objgxpl_getfullindex.AV12RecordSet = aP3_RecordSet;
         objgxpl_getfullindex.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         // The index is placed on the queued instance, which has its own context from the
         // parameterless constructor.
         objgxpl_getfullindex.AV10Index = new Sdtgxpl_Index(context) ;
         objgxpl_getfullindex.context.SetSubmitInitialConfig(context);
         objgxpl_getfullindex.initialize();
         // Returns at once. The culture of the calling thread is propagated to the worker.
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_getfullindex);
         aP3_RecordSet=objgxpl_getfullindex.AV12RecordSet;
         aP5_Index=this.AV10Index;
      }

      /// <summary>
      /// Any exception from the queued run is logged to the event log and swallowed.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getfullindex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         GXt_boolean1 = AV11IndexFound;
         // GXt_boolean1 receives the found flag through an out parameter. The lookup also fills
         // AV10Index, and a compatible index that the branch below tests.
         new GXplorer.Services.gxpl_existsindex(context ).execute(  AV12RecordSet,  AV15FirstDataField,  AV16RemainingOrders, out  AV10Index, out  AV17CompatibleIndex, out  GXt_boolean1) ;
         AV11IndexFound = GXt_boolean1;
         if ( ! AV11IndexFound )
         {
            // StrCmp returns 0 on equal strings, so this branch runs only when the compatible
            // index starts with the requested data field.
            if ( StringUtil.StrCmp(AV17CompatibleIndex.gxTpr_Key.gxTpr_Firstdatafield, AV15FirstDataField) == 0 )
            {
               GXt_Sdtgxpl_Index2 = AV10Index;
               // The derived index is written into a temporary and then copied to AV10Index.
               new GXplorer.Services.gxpl_getindexfromcompatibleindex(context ).execute(  AV17CompatibleIndex,  AV16RemainingOrders,  AV9Fields,  AV12RecordSet,  AV13SpecialFieldsInfo, out  GXt_Sdtgxpl_Index2) ;
               AV10Index = GXt_Sdtgxpl_Index2;
            }
            else
            {
               GXt_Sdtgxpl_Index2 = AV10Index;
               // Builds from scratch. The false flag and the empty AV14RowNumbersDummy are the
               // values this call passes for the row subset, unlike gxpl_getpartialindex in the
               // sort procedure.
               new GXplorer.Services.gxpl_getindex(context ).execute(  false,  AV15FirstDataField,  AV16RemainingOrders,  AV14RowNumbersDummy,  AV9Fields, ref  AV12RecordSet,  AV13SpecialFieldsInfo, out  GXt_Sdtgxpl_Index2) ;
               AV10Index = GXt_Sdtgxpl_Index2;
            }
            // Only newly made indexes are added. An index that gxpl_existsindex already found is
            // returned without touching the record set's Indexes.
            AV12RecordSet.gxTpr_Indexes.Add(AV10Index, 0);
         }
         cleanup();
      }

      /// <summary>
      /// Called at the end of every run. Connections close only for a standalone instance, then
      /// exitApplication runs.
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
      /// Prepares the working objects and an empty row-number list before each run, and resets the
      /// error code.
      /// </summary>
      public override void initialize( )
      {
         AV17CompatibleIndex = new Sdtgxpl_Index(context);
         GXt_Sdtgxpl_Index2 = new Sdtgxpl_Index(context);
         AV14RowNumbersDummy = new GxSimpleCollection();
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private string AV15FirstDataField ;
      private bool AV11IndexFound ;
      /// <summary>
      /// Temporary that carries the found flag across the out-parameter call.
      /// </summary>
      private bool GXt_boolean1 ;
      private Sdtgxpl_Recordset aP3_RecordSet ;
      private Sdtgxpl_Index aP5_Index ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV14RowNumbersDummy ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV16RemainingOrders ;
      private Sdtgxpl_Index AV10Index ;
      private Sdtgxpl_Index AV17CompatibleIndex ;
      private Sdtgxpl_Index GXt_Sdtgxpl_Index2 ;
      private Sdtgxpl_Recordset AV12RecordSet ;
      private Sdtgxpl_SpecialFieldsInfo AV13SpecialFieldsInfo ;
   }

}
