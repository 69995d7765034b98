/*
 * Orders a list of record-set row numbers by one data field and then by any further orders,
 * working recursively. For the first order, gxpl_getpartialindex groups the given rows into a
 * null-value group and not-null entries. Each group is then sorted by the next order through a
 * nested instance of this same procedure, and appended to the output. Ascending order emits nulls
 * first and entries front to back; any other type emits entries back to front and nulls last.
 * Recursion ends when a list has at most one row or the order's data field is empty; that empty
 * field is how S111 signals that no order is left.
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
   public class gxpl_sortindexentryrownumbers : GXProcedure
   {
      /// <summary>
      /// Standalone use with its own context; IsMain makes cleanup close its connections.
      /// </summary>
      public gxpl_sortindexentryrownumbers( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }

      /// <summary>
      /// The context constructor used for nested calls. The recursive calls in S111 use it, so
      /// every level shares one context.
      /// </summary>
      public gxpl_sortindexentryrownumbers( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void release( )
      {
      }

      /// <summary>
      /// Synchronous entry. The output starts as a new empty collection unless a base case hands
      /// back the input list.
      /// </summary>
      public void execute( IGxCollection aP0_RowNumbersIn ,
                           Sdtgxpl_IndexOrder aP1_FirstOrder ,
                           IGxCollection aP2_RemainingOrders ,
                           Sdtgxpl_Recordset aP3_Recordset ,
                           IGxCollection aP4_Fields ,
                           Sdtgxpl_SpecialFieldsInfo aP5_SpecialFieldsInfo ,
                           out IGxCollection aP6_RowNumbersOut )
      {
         this.AV24RowNumbersIn = aP0_RowNumbersIn;
         this.AV20FirstOrder = aP1_FirstOrder;
         this.AV15RemainingOrders = aP2_RemainingOrders;
         this.AV14Recordset = aP3_Recordset;
         this.AV8Fields = aP4_Fields;
         this.AV19SpecialFieldsInfo = aP5_SpecialFieldsInfo;
         this.AV25RowNumbersOut = new GxSimpleCollection() ;
         initialize();
         executePrivate();
         aP6_RowNumbersOut=this.AV25RowNumbersOut;
      }

      /// <summary>
      /// Same run as execute, but returns the ordered row numbers. The assignment to
      /// aP6_RowNumbersOut stores into the private field of that name.
      /// </summary>
      public IGxCollection executeUdp( IGxCollection aP0_RowNumbersIn ,
                                       Sdtgxpl_IndexOrder aP1_FirstOrder ,
                                       IGxCollection aP2_RemainingOrders ,
                                       Sdtgxpl_Recordset aP3_Recordset ,
                                       IGxCollection aP4_Fields ,
                                       Sdtgxpl_SpecialFieldsInfo aP5_SpecialFieldsInfo )
      {
         this.AV24RowNumbersIn = aP0_RowNumbersIn;
         this.AV20FirstOrder = aP1_FirstOrder;
         this.AV15RemainingOrders = aP2_RemainingOrders;
         this.AV14Recordset = aP3_Recordset;
         this.AV8Fields = aP4_Fields;
         this.AV19SpecialFieldsInfo = aP5_SpecialFieldsInfo;
         this.AV25RowNumbersOut = new GxSimpleCollection() ;
         initialize();
         executePrivate();
         aP6_RowNumbersOut=this.AV25RowNumbersOut;
         return AV25RowNumbersOut ;
      }

      public void executeSubmit( IGxCollection aP0_RowNumbersIn ,
                                 Sdtgxpl_IndexOrder aP1_FirstOrder ,
                                 IGxCollection aP2_RemainingOrders ,
                                 Sdtgxpl_Recordset aP3_Recordset ,
                                 IGxCollection aP4_Fields ,
                                 Sdtgxpl_SpecialFieldsInfo aP5_SpecialFieldsInfo ,
                                 out IGxCollection aP6_RowNumbersOut )
      {
         gxpl_sortindexentryrownumbers objgxpl_sortindexentryrownumbers;
         // A separate instance with its own context runs the work on the thread pool.
         objgxpl_sortindexentryrownumbers = new gxpl_sortindexentryrownumbers();
         objgxpl_sortindexentryrownumbers.AV24RowNumbersIn = aP0_RowNumbersIn;
         objgxpl_sortindexentryrownumbers.AV20FirstOrder = aP1_FirstOrder;
         objgxpl_sortindexentryrownumbers.AV15RemainingOrders = aP2_RemainingOrders;
         objgxpl_sortindexentryrownumbers.AV14Recordset = aP3_Recordset;
         objgxpl_sortindexentryrownumbers.AV8Fields = aP4_Fields;
         objgxpl_sortindexentryrownumbers.AV19SpecialFieldsInfo = aP5_SpecialFieldsInfo;
         objgxpl_sortindexentryrownumbers.AV25RowNumbersOut = new GxSimpleCollection() ;
         objgxpl_sortindexentryrownumbers.context.SetSubmitInitialConfig(context);
         objgxpl_sortindexentryrownumbers.initialize();
         System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_sortindexentryrownumbers);
         // The queued instance fills its own output. This instance's collection, not the queued
         // one, is handed back.
         aP6_RowNumbersOut=this.AV25RowNumbersOut;
      }

      /// <summary>
      /// Logs a failure from the thread-pool run to the event log; it is not rethrown.
      /// </summary>
      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_sortindexentryrownumbers)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      void executePrivate( )
      {
         /* GeneXus formulas. */
         if ( AV24RowNumbersIn.Count <= 1 )
         {
            // Base case: zero or one row needs no ordering. The caller receives the input
            // collection itself, not a copy.
            AV25RowNumbersOut = AV24RowNumbersIn;
         }
         else
         {
            if ( StringUtil.StrCmp(AV20FirstOrder.gxTpr_Datafield, "") == 0 )
            {
               // An empty data field means there is nothing to order by, which is how the
               // recursion ends once every order is used.
               AV25RowNumbersOut = AV24RowNumbersIn;
            }
            else
            {
               GXt_Sdtgxpl_Index1 = AV13PartialIndex;
               // Groups only the given rows by the first order's data field. The record set is
               // passed by ref and may be updated by that call.
               new gxpl_getpartialindex(context ).execute(  AV20FirstOrder.gxTpr_Datafield,  AV15RemainingOrders,  AV24RowNumbersIn,  AV8Fields, ref  AV14Recordset,  AV19SpecialFieldsInfo, out  GXt_Sdtgxpl_Index1) ;
               AV13PartialIndex = GXt_Sdtgxpl_Index1;
               // Cleared so that output from S111 is only appended after this point.
               AV25RowNumbersOut.Clear();
               // Only the exact string "Ascending" takes this path; every other type value is
               // treated as descending.
               if ( StringUtil.StrCmp(AV20FirstOrder.gxTpr_Type, "Ascending") == 0 )
               {
                  // Rows with a null value in the ordering field come first when ascending.
                  AV22RowNumbersAuxIn = AV13PartialIndex.gxTpr_Nullvaluerownumbers;
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
                  AV11IndexEntryIndexAux = 1;
                  while ( AV11IndexEntryIndexAux <= AV13PartialIndex.gxTpr_Notnullvalues.Count )
                  {
                     // Each entry's row numbers form one group, which S111 sorts by the next order
                     // and appends.
                     AV22RowNumbersAuxIn = ((Sdtgxpl_Index_IndexEntry)AV13PartialIndex.gxTpr_Notnullvalues.Item(AV11IndexEntryIndexAux)).gxTpr_Rownumbers;
                     /* Execute user subroutine: S111 */
                     S111 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return;
                     }
                     AV11IndexEntryIndexAux = (int)(AV11IndexEntryIndexAux+1);
                  }
               }
               else
               {
                  // Descending walks the same entries from the last back to the first. For
                  // example, entries {2} and {9} with nulls {5} give 9, 2, 5, while the ascending
                  // path gives 5, 2, 9.
                  AV11IndexEntryIndexAux = AV13PartialIndex.gxTpr_Notnullvalues.Count;
                  while ( AV11IndexEntryIndexAux >= 1 )
                  {
                     AV22RowNumbersAuxIn = ((Sdtgxpl_Index_IndexEntry)AV13PartialIndex.gxTpr_Notnullvalues.Item(AV11IndexEntryIndexAux)).gxTpr_Rownumbers;
                     /* Execute user subroutine: S111 */
                     S111 ();
                     if ( returnInSub )
                     {
                        cleanup();
                        return;
                     }
                     AV11IndexEntryIndexAux = (int)(AV11IndexEntryIndexAux+-1);
                  }
                  // Nulls go last when descending.
                  AV22RowNumbersAuxIn = AV13PartialIndex.gxTpr_Nullvaluerownumbers;
                  /* Execute user subroutine: S111 */
                  S111 ();
                  if ( returnInSub )
                  {
                     cleanup();
                     return;
                  }
               }
            }
         }
         cleanup();
      }

      /// <summary>
      /// Sorts the current group in AV22RowNumbersAuxIn by the remaining orders and appends the
      /// result to AV25RowNumbersOut. Groups are appended in the order the caller visits them.
      /// </summary>
      protected void S111( )
      {
         if ( AV15RemainingOrders.Count > 0 )
         {
            // The next order is the head of the remaining list.
            AV26SecondOrder = ((Sdtgxpl_IndexOrder)AV15RemainingOrders.Item(1));
            // The rest of the list is a separate collection rebuilt through JSON, so removing its
            // first item leaves AV15RemainingOrders unchanged for the next group.
            AV21RestRemainingOrders.FromJSonString(AV15RemainingOrders.ToJSonString(false));
            AV21RestRemainingOrders.RemoveItem(1);
         }
         else
         {
            // With no order left, an empty data field makes the recursive call return the group as
            // it is.
            AV26SecondOrder.gxTpr_Datafield = "";
            AV21RestRemainingOrders.Clear();
         }
         GXt_objcol_int2 = AV23RowNumbersAuxOut;
         // Each level consumes one order, so the recursion depth is at most the number of
         // remaining orders plus one.
         new gxpl_sortindexentryrownumbers(context ).execute( AV22RowNumbersAuxIn,  AV26SecondOrder,  AV21RestRemainingOrders,  AV14Recordset,  AV8Fields,  AV19SpecialFieldsInfo, out  GXt_objcol_int2) ;
         AV23RowNumbersAuxOut = GXt_objcol_int2;
         AV29GXV1 = 1;
         while ( AV29GXV1 <= AV23RowNumbersAuxOut.Count )
         {
            AV16RowNumber = (int)(AV23RowNumbersAuxOut.GetNumeric(AV29GXV1));
            // Row numbers are stored as numbers and truncated to int on the way through.
            AV25RowNumbersOut.Add(AV16RowNumber, 0);
            AV29GXV1 = (int)(AV29GXV1+1);
         }
      }

      /// <summary>
      /// Runs at the end of every path; connections are closed only for a standalone instance.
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
      /// Creates fresh working collections and order objects for each run, and resets the error
      /// code.
      /// </summary>
      public override void initialize( )
      {
         AV13PartialIndex = new Sdtgxpl_Index(context);
         GXt_Sdtgxpl_Index1 = new Sdtgxpl_Index(context);
         AV22RowNumbersAuxIn = new GxSimpleCollection();
         AV26SecondOrder = new Sdtgxpl_IndexOrder(context);
         // Typed collection of gxpl_IndexOrder items that receives the JSON copy of the remaining
         // orders in S111.
         AV21RestRemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
         AV23RowNumbersAuxOut = new GxSimpleCollection();
         GXt_objcol_int2 = new GxSimpleCollection();
         /* GeneXus formulas. */
         context.Gx_err = 0;
      }

      private int AV11IndexEntryIndexAux ;
      private int AV29GXV1 ;
      private int AV16RowNumber ;
      private bool returnInSub ;
      private IGxCollection aP6_RowNumbersOut ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV24RowNumbersIn ;
      /// <summary>
      /// The result list. S111 only appends to it, so its order is the order in which groups were
      /// visited.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV25RowNumbersOut ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV22RowNumbersAuxIn ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV23RowNumbersAuxOut ;
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection GXt_objcol_int2 ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
      private IGxCollection AV8Fields ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV15RemainingOrders ;
      [ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
      private IGxCollection AV21RestRemainingOrders ;
      private Sdtgxpl_IndexOrder AV20FirstOrder ;
      private Sdtgxpl_IndexOrder AV26SecondOrder ;
      private Sdtgxpl_Index AV13PartialIndex ;
      private Sdtgxpl_Index GXt_Sdtgxpl_Index1 ;
      private Sdtgxpl_Recordset AV14Recordset ;
      private Sdtgxpl_SpecialFieldsInfo AV19SpecialFieldsInfo ;
   }

}
