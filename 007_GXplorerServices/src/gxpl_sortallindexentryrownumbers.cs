/*
 * Sorts, in place, the row-number lists held by an index: the list for null values and the list of
 * each not-null entry. The first of the remaining orders becomes the order applied now, and the
 * others are passed along to gxpl_sortindexentryrownumbers. Each list is replaced by the
 * collection that procedure returns, so results come back through the caller's index object rather
 * than an output parameter. execute runs inline, and executeSubmit queues a separate instance on
 * the thread pool.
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
   public class gxpl_sortallindexentryrownumbers : GXProcedure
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

      public gxpl_sortallindexentryrownumbers( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores(context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      public gxpl_sortallindexentryrownumbers( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// The index is changed in place, and RemainingOrders is only read.
      /// </summary>
      public void execute( Sdtgxpl_Index aP0_Index ,
                           IGxCollection aP1_RemainingOrders ,
                           Sdtgxpl_Recordset aP2_RecordSet ,
                           IGxCollection aP3_Fields ,
                           Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         this.AV12Index = aP0_Index;
         this.AV9RemainingOrders = aP1_RemainingOrders;
         this.AV14RecordSet = aP2_RecordSet;
         this.AV13Fields = aP3_Fields;
         this.AV15SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         initialize();
         executePrivate();
      }

      public void executeSubmit( Sdtgxpl_Index aP0_Index ,
                                 IGxCollection aP1_RemainingOrders ,
                                 Sdtgxpl_Recordset aP2_RecordSet ,
                                 IGxCollection aP3_Fields ,
                                 Sdtgxpl_SpecialFieldsInfo aP4_SpecialFieldsInfo )
      {
         gxpl_sortallindexentryrownumbers objgxpl_sortallindexentryrownumbers;
         objgxpl_sortallindexentryrownumbers = new gxpl_sortallindexentryrownumbers();
         objgxpl_sortallindexentryrownumbers.AV12Index = aP0_Index;
         objgxpl_sortallindexentryrownumbers.AV9RemainingOrders = aP1_RemainingOrders;
         objgxpl_sortallindexentryrownumbers.AV14RecordSet = aP2_RecordSet;
         objgxpl_sortallindexentryrownumbers.AV13Fields = aP3_Fields;
         objgxpl_sortallindexentryrownumbers.AV15SpecialFieldsInfo = aP4_SpecialFieldsInfo;
         objgxpl_sortallindexentryrownumbers.context.SetSubmitInitialConfig(context);
         objgxpl_sortallindexentryrownumbers.initialize();
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_sortallindexentryrownumbers);
      }

      /// <summary>
      /// A failure in a queued run is logged and swallowed, which can leave some lists sorted and
      /// others not.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_sortallindexentryrownumbers)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         // Reading item 1 means the caller must pass at least one order.
         AV8SecondOrder = ((Sdtgxpl_IndexOrder)AV9RemainingOrders.Item(1));
         // Round-tripping through JSON fills a separate collection, so removing its first item
         // leaves the caller's RemainingOrders intact. The rest then holds orders 2 through n.
         AV10RestRemainingOrders.FromJSonString(AV9RemainingOrders.ToJSonString(false));
         AV10RestRemainingOrders.RemoveItem(1);
         AV11IndexEntryIndex = 0;
         // Position 0 stands for the null-value list and positions 1 to Count for the not-null
         // entries, so the loop runs Count+1 times. With three entries it sorts the null list and
         // then entries 1, 2 and 3.
         while ( AV11IndexEntryIndex <= AV12Index.gxTpr_Notnullvalues.Count )
         {
            if ( AV11IndexEntryIndex == 0 )
            {
               // Null-value row numbers go through the same sort as any entry, and the returned
               // collection replaces the old list.
               GXt_objcol_int1 = new GxSimpleCollection();
               new gxpl_sortindexentryrownumbers(context ).execute(  AV12Index.gxTpr_Nullvaluerownumbers,  AV8SecondOrder,  AV10RestRemainingOrders,  AV14RecordSet,  AV13Fields,  AV15SpecialFieldsInfo, out  GXt_objcol_int1) ;
               AV12Index.gxTpr_Nullvaluerownumbers = GXt_objcol_int1;
            }
            else
            {
               GXt_objcol_int1 = new GxSimpleCollection();
               // Each entry's list is sorted with the same orders as the null list, then the
               // entry's property is set to the returned collection.
               new gxpl_sortindexentryrownumbers(context ).execute(  ((Sdtgxpl_Index_IndexEntry)AV12Index.gxTpr_Notnullvalues.Item(AV11IndexEntryIndex)).gxTpr_Rownumbers,  AV8SecondOrder,  AV10RestRemainingOrders,  AV14RecordSet,  AV13Fields,  AV15SpecialFieldsInfo, out  GXt_objcol_int1) ;
               ((Sdtgxpl_Index_IndexEntry)AV12Index.gxTpr_Notnullvalues.Item(AV11IndexEntryIndex)).gxTpr_Rownumbers = GXt_objcol_int1;
            }
            AV11IndexEntryIndex = (int)(AV11IndexEntryIndex+1);
         }
         cleanup();
      }

      /// <summary>
      /// RestRemainingOrders starts empty and typed for gxpl_IndexOrder items, ready for the JSON
      /// copy.
      /// </summary>
      public override void initialize( )
      {
         AV8SecondOrder = new Sdtgxpl_IndexOrder(context);
         AV10RestRemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
         GXt_objcol_int1 = new GxSimpleCollection();
         context.Gx_err = 0;
      }

      private int AV11IndexEntryIndex ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection GXt_objcol_int1 ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV9RemainingOrders ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV10RestRemainingOrders ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV13Fields ;
      private Sdtgxpl_IndexOrder AV8SecondOrder ;
      private Sdtgxpl_Index AV12Index ;
      private Sdtgxpl_Recordset AV14RecordSet ;
      private Sdtgxpl_SpecialFieldsInfo AV15SpecialFieldsInfo ;
   }

}
