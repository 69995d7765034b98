/*
 * Produces a new index object from a compatible index. The copy's key gets the given remaining
 * orders, and the copy is then passed to gxpl_sortallindexentryrownumbers. executePrivate first
 * copies the compatible index through a JSON round trip and then assigns the remaining orders to
 * the copy's key. It then hands the copy, with the orders, recordset, fields and special-field
 * information, to that helper. The copy is returned through Index, and the compatible index itself
 * is not assigned to here. As in the sibling procedures, the entry points set the fields, call
 * initialize and run executePrivate, which finishes with cleanup.
 */
namespace GXplorer.Services
{
   using System;
   using GeneXus.Data;
   using GeneXus.Data.NTier;
   using GeneXus.Procedure;
   using GeneXus.Application;
   using GeneXus.Utils;
   public class gxpl_getindexfromcompatibleindex : GXProcedure
   {
      /// <summary>
      /// Standalone use: own context and data stores; IsMain lets cleanup close the connections.
      /// </summary>
      public gxpl_getindexfromcompatibleindex( )
      {
         context = new GxContext( ) ;
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// Nested use: shares the caller's context, and cleanup leaves its connections open.
      /// </summary>
      public gxpl_getindexfromcompatibleindex( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      public void execute( Sdtgxpl_Index aP0_CompatibleIndex ,
                           IGxCollection aP1_RemainingOrders ,
                           IGxCollection aP2_Fields ,
                           Sdtgxpl_Recordset aP3_RecordSet ,
                           Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo ,
                           out Sdtgxpl_Index aP5_Index )
      {
         this.AV8CompatibleIndex = aP0_CompatibleIndex;
         this.AV12RemainingOrders = aP1_RemainingOrders;
         this.AV9Fields = aP2_Fields;
         this.AV11RecordSet = aP3_RecordSet;
         this.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         // This fresh index is overwritten in executePrivate with the compatible index's
         // serialized content.
         this.AV10Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP5_Index=this.AV10Index;
      }

      /// <summary>
      /// Same steps as execute, with the resulting index as the return value.
      /// </summary>
      public Sdtgxpl_Index executeUdp( Sdtgxpl_Index aP0_CompatibleIndex ,
                                       IGxCollection aP1_RemainingOrders ,
                                       IGxCollection aP2_Fields ,
                                       Sdtgxpl_Recordset aP3_RecordSet ,
                                       Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         this.AV8CompatibleIndex = aP0_CompatibleIndex;
         this.AV12RemainingOrders = aP1_RemainingOrders;
         this.AV9Fields = aP2_Fields;
         this.AV11RecordSet = aP3_RecordSet;
         this.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         this.AV10Index = new Sdtgxpl_Index(context) ;
         initialize();
         executePrivate();
         aP5_Index=this.AV10Index;
         return AV10Index ;
      }

      public void executeSubmit( Sdtgxpl_Index aP0_CompatibleIndex ,
                                 IGxCollection aP1_RemainingOrders ,
                                 IGxCollection aP2_Fields ,
                                 Sdtgxpl_Recordset aP3_RecordSet ,
                                 Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo ,
                                 out Sdtgxpl_Index aP5_Index )
      {
         gxpl_getindexfromcompatibleindex objgxpl_getindexfromcompatibleindex;
         objgxpl_getindexfromcompatibleindex = new gxpl_getindexfromcompatibleindex();
         objgxpl_getindexfromcompatibleindex.AV8CompatibleIndex = aP0_CompatibleIndex;
         objgxpl_getindexfromcompatibleindex.AV12RemainingOrders = aP1_RemainingOrders;
         objgxpl_getindexfromcompatibleindex.AV9Fields = aP2_Fields;
         objgxpl_getindexfromcompatibleindex.AV11RecordSet = aP3_RecordSet;
         objgxpl_getindexfromcompatibleindex.AV13SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         objgxpl_getindexfromcompatibleindex.AV10Index = new Sdtgxpl_Index(context) ;
         objgxpl_getindexfromcompatibleindex.context.SetSubmitInitialConfig(context);
         objgxpl_getindexfromcompatibleindex.initialize();
         // Returns without waiting; the queued run logs any exception instead of rethrowing it.
         System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getindexfromcompatibleindex);
         aP5_Index=this.AV10Index;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_getindexfromcompatibleindex)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      protected void executePrivate( )
      {
         // Serializing the compatible index and parsing that text into AV10Index builds the result
         // from a snapshot of the input. Later assignments then go to AV10Index rather than to the
         // object passed in.
         AV10Index.FromJSonString(AV8CompatibleIndex.ToJSonString(false));
         // Set before the helper call so the helper receives an index whose key already carries
         // the new remaining orders.
         AV10Index.gxTpr_Key.gxTpr_Remainingorders = AV12RemainingOrders;
         // AV10Index is passed to the helper before it is returned, so the returned index reflects
         // whatever changes the helper makes to it.
         new GXplorer.Services.gxpl_sortallindexentryrownumbers(context).execute(  AV10Index,  AV12RemainingOrders,  AV11RecordSet,  AV9Fields,  AV13SpecialFieldsInfo) ;
         cleanup();
      }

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

      public override void initialize( )
      {
         // Resets the context error code before each run.
         context.Gx_err = 0 ;
      }

      private Sdtgxpl_Index aP5_Index ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV12RemainingOrders ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV9Fields ;
      private Sdtgxpl_Index AV8CompatibleIndex ;
      private Sdtgxpl_Index AV10Index ;
      private Sdtgxpl_Recordset AV11RecordSet ;
      private Sdtgxpl_SpecialFieldsInfo AV13SpecialFieldsInfo ;
   }

}
