/*
 * Positions a cursor on the record at a 1-based position within an index. It walks the index in
 * ascending or descending order and skips entries that gxpl_checkvalidindexentry rejects under the
 * given filter. The index is read as a row of buckets: entry 0 holds the row numbers of null
 * values, and entries 1 to Notnullvalues.Count hold the row numbers for each non-null value.
 * executePrivate finds the first valid bucket, then adds up bucket sizes until the running total
 * reaches the position. It records in the cursor the bucket, the row's place inside that bucket
 * and the row number. The cursor, an EOF flag and a last valid position come back through out
 * parameters; executeUdp returns the last valid position and passes the other two as out
 * arguments.
 */
using System;
using System.Threading;
using GeneXus;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Data.NTier;
namespace GXplorer.Services {
   public class gxpl_setindexcursor : GXProcedure
   {
      /// <summary>
      /// Target position, counted from 1 across the rows of all valid buckets in traversal order.
      /// </summary>
      private int AV21Position  ;
      /// <summary>
      /// -1 when the position was reached; on EOF, the number of rows that were counted.
      /// </summary>
      private int AV24LastValidPosition  ;
      /// <summary>
      /// Current bucket: 0 is the null-value bucket and 1 to Notnullvalues.Count are non-null
      /// entries. One step past either end marks that the walk ran out.
      /// </summary>
      private int AV16IndexEntryIndex ;
      /// <summary>
      /// Running count of rows in the valid buckets already passed.
      /// </summary>
      private int AV22TotRecords ;
      private bool AV13FilterOverIndex ;
      private bool AV11EOF ;
      private bool AV19NullValuesInIndex ;
      private bool AV18IsValidIndexEntry ;
      private bool GXt_boolean1 ;
      private Sdtgxpl_IndexCursor aP5_Cursor ;
      private bool aP6_EOF ;
      private int aP7_LastValidPosition ;
      /// <summary>
      /// Row numbers of the bucket being visited; items are read as numbers and cast to int.
      /// </summary>
      [ObjectCollection(ItemType=typeof( double ))]
      private IGxCollection AV8CurrentValueRowNumbers ;
      private Sdtgxpl_IndexCursor AV10Cursor ;
      private Sdtgxpl_Filter AV12Filter ;
      private Sdtgxpl_IndexOrder AV26FirstOrder ;
      private Sdtgxpl_Index AV15Index ;
      public gxpl_setindexcursor( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
         context.SetDefaultTheme("GeneXusX");
      }
      public gxpl_setindexcursor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }
      public void release( )
      {
      }
      public void execute( Sdtgxpl_Index aP0_Index ,
                           int aP1_Position ,
                           Sdtgxpl_IndexOrder aP2_FirstOrder ,
                           bool aP3_FilterOverIndex ,
                           Sdtgxpl_Filter aP4_Filter ,
                           out Sdtgxpl_IndexCursor aP5_Cursor ,
                           out bool aP6_EOF ,
                           out int aP7_LastValidPosition )
      {
         this.AV15Index = aP0_Index;
         this.AV21Position = aP1_Position;
         this.AV26FirstOrder = aP2_FirstOrder;
         this.AV13FilterOverIndex = aP3_FilterOverIndex;
         this.AV12Filter = aP4_Filter;
         this.AV10Cursor = new Sdtgxpl_IndexCursor(context) ;
         this.AV11EOF = false ;
         this.AV24LastValidPosition = 0 ;
         initialize();
         executePrivate();
         aP5_Cursor=this.AV10Cursor;
         aP6_EOF=this.AV11EOF;
         aP7_LastValidPosition=this.AV24LastValidPosition;
      }

      public int executeUdp( Sdtgxpl_Index aP0_Index ,
                             int aP1_Position ,
                             Sdtgxpl_IndexOrder aP2_FirstOrder ,
                             bool aP3_FilterOverIndex ,
                             Sdtgxpl_Filter aP4_Filter ,
                             out Sdtgxpl_IndexCursor aP5_Cursor ,
                             out bool aP6_EOF )
      {
         execute(aP0_Index, aP1_Position, aP2_FirstOrder, aP3_FilterOverIndex, aP4_Filter, out aP5_Cursor, out aP6_EOF, out aP7_LastValidPosition);
         return AV24LastValidPosition ;
      }

      public void executeSubmit( Sdtgxpl_Index aP0_Index ,
                                 int aP1_Position ,
                                 Sdtgxpl_IndexOrder aP2_FirstOrder ,
                                 bool aP3_FilterOverIndex ,
                                 Sdtgxpl_Filter aP4_Filter ,
                                 out Sdtgxpl_IndexCursor aP5_Cursor ,
                                 out bool aP6_EOF ,
                                 out int aP7_LastValidPosition )
      {
         gxpl_setindexcursor objgxpl_setindexcursor;
         objgxpl_setindexcursor = new gxpl_setindexcursor();
         objgxpl_setindexcursor.AV15Index = aP0_Index;
         objgxpl_setindexcursor.AV21Position = aP1_Position;
         objgxpl_setindexcursor.AV26FirstOrder = aP2_FirstOrder;
         objgxpl_setindexcursor.AV13FilterOverIndex = aP3_FilterOverIndex;
         objgxpl_setindexcursor.AV12Filter = aP4_Filter;
         objgxpl_setindexcursor.AV10Cursor = new Sdtgxpl_IndexCursor(context) ;
         objgxpl_setindexcursor.AV11EOF = false ;
         objgxpl_setindexcursor.AV24LastValidPosition = 0 ;
         objgxpl_setindexcursor.context.SetSubmitInitialConfig(context);
         objgxpl_setindexcursor.initialize();
         // The queued instance gets its own copies of the inputs and a fresh cursor; exceptions
         // there go only to the event log.
         ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgxpl_setindexcursor);
         aP5_Cursor=this.AV10Cursor;
         aP6_EOF=this.AV11EOF;
         aP7_LastValidPosition=this.AV24LastValidPosition;
      }

      private void executePrivateCatch( object stateInfo )
      {
         try
         {
            ((gxpl_setindexcursor)stateInfo).executePrivate();
         }
         catch ( Exception e )
         {
            // Logged and not rethrown, because on a pool thread there is no caller to receive the
            // exception.
            GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
         }
      }

      private void executePrivate( )
      {
         this.AV11EOF = false ;
         // -1 means the position was found; the value is overwritten only on EOF.
         this.AV24LastValidPosition = -1 ;
         // The null bucket takes part in the walk only when it holds at least one row.
         AV19NullValuesInIndex = Convert.ToBoolean(((AV15Index.gxTpr_Nullvaluerownumbers.Count>0) ? 1 : 0)) ;
         if ( StringUtil.StrCmp(AV26FirstOrder.gxTpr_Type, "Ascending") == 0 )
         {
            // Starts one before the first bucket to check. With null rows it starts at -1, so the
            // loop checks entry 0 first; otherwise it starts at 0, so the loop checks entry 1
            // first.
            AV16IndexEntryIndex = (int)(((AV19NullValuesInIndex) ? 0 : 1)-1) ;
            AV18IsValidIndexEntry = false ;
            // Increments before checking, and stops on the first valid bucket or after checking
            // the last entry. With no entries and no null rows the loop does not run, and EOF
            // follows.
            while ( ! AV18IsValidIndexEntry && ( AV16IndexEntryIndex < AV15Index.gxTpr_Notnullvalues.Count ) )
            {
               AV16IndexEntryIndex = (int)(AV16IndexEntryIndex+1) ;
               GXt_boolean1 = AV18IsValidIndexEntry ;
               new gxpl_checkvalidindexentry(context ).execute( AV15Index, AV16IndexEntryIndex, AV13FilterOverIndex, AV12Filter, out  GXt_boolean1) ;
               AV18IsValidIndexEntry = GXt_boolean1 ;
            }
            if ( AV18IsValidIndexEntry )
            {
               AV22TotRecords = 0 ;
               // A Position of 0 or less skips this loop, leaving EOF false and the cursor with
               // the values it was created with.
               while ( ( AV22TotRecords < AV21Position ) && ( AV16IndexEntryIndex <= AV15Index.gxTpr_Notnullvalues.Count ) )
               {
                  if ( AV16IndexEntryIndex == 0 )
                  {
                     AV8CurrentValueRowNumbers = AV15Index.gxTpr_Nullvaluerownumbers ;
                  }
                  else
                  {
                     AV8CurrentValueRowNumbers = ((Sdtgxpl_Index_IndexEntry)AV15Index.gxTpr_Notnullvalues.Item(AV16IndexEntryIndex)).gxTpr_Rownumbers ;
                  }
                  // True only for the bucket that holds the target row. Example: with buckets of 3
                  // and 2 rows and Position 4, the first bucket gives 0+3, short of 4. The second
                  // gives 3+2 >= 4, so Rownumberindex is 4-3 = 1, its first row.
                  if ( AV22TotRecords+AV8CurrentValueRowNumbers.Count >= AV21Position )
                  {
                     AV10Cursor.gxTpr_Indexentryindex = AV16IndexEntryIndex ;
                     AV10Cursor.gxTpr_Rownumberindex = ((AV21Position-AV22TotRecords > 1) ? AV21Position-AV22TotRecords : 1) ;
                     AV10Cursor.gxTpr_Currentrowvalue = (int)(AV8CurrentValueRowNumbers.GetNumeric((int)(AV10Cursor.gxTpr_Rownumberindex))) ;
                  }
                  // Added even for the bucket just selected, so the total now reaches Position and
                  // the outer loop ends.
                  AV22TotRecords = (int)(AV22TotRecords+AV8CurrentValueRowNumbers.Count) ;
                  AV18IsValidIndexEntry = false ;
                  // Moves to the next valid bucket. Stepping past Count sets the flag true only to
                  // end this loop, leaving the index at Count+1 as the exhausted marker.
                  while ( ! AV18IsValidIndexEntry && ( AV16IndexEntryIndex <= AV15Index.gxTpr_Notnullvalues.Count ) )
                  {
                     AV16IndexEntryIndex = (int)(AV16IndexEntryIndex+1) ;
                     if ( AV16IndexEntryIndex <= AV15Index.gxTpr_Notnullvalues.Count )
                     {
                        GXt_boolean1 = AV18IsValidIndexEntry ;
                        new gxpl_checkvalidindexentry(context ).execute( AV15Index, AV16IndexEntryIndex, AV13FilterOverIndex, AV12Filter, out  GXt_boolean1) ;
                        AV18IsValidIndexEntry = GXt_boolean1 ;
                     }
                     else
                     {
                        AV18IsValidIndexEntry = true ;
                     }
                  }
               }
               // EOF only if the total stayed short of Position and every bucket was used up.
               // Example: buckets of 3 and 2 rows with Position 7 leave the total at 5 and the
               // index past Count.
               AV11EOF = (bool)(((AV22TotRecords<AV21Position)&&(AV16IndexEntryIndex>AV15Index.gxTpr_Notnullvalues.Count))) ;
            }
            else
            {
               AV11EOF = true ;
            }
         }
         else
         {
            // The descending walk starts one past the last entry and moves down toward entry 0 or
            // entry 1, depending on whether null rows exist.
            AV16IndexEntryIndex = (int)(AV15Index.gxTpr_Notnullvalues.Count+1) ;
            AV18IsValidIndexEntry = false ;
            // Stops on the first valid bucket from the top, or once the lower bound has been
            // checked. If no bucket is valid the flag stays false and EOF is set.
            while ( ! AV18IsValidIndexEntry && ( AV16IndexEntryIndex > (AV19NullValuesInIndex ? 0 : 1) ) )
            {
               AV16IndexEntryIndex = (int)(AV16IndexEntryIndex-1) ;
               GXt_boolean1 = AV18IsValidIndexEntry ;
               new gxpl_checkvalidindexentry(context ).execute( AV15Index, AV16IndexEntryIndex, AV13FilterOverIndex, AV12Filter, out  GXt_boolean1) ;
               AV18IsValidIndexEntry = GXt_boolean1 ;
            }
            if ( AV18IsValidIndexEntry )
            {
               AV22TotRecords = 0 ;
               while ( ( AV22TotRecords < AV21Position ) && ( AV16IndexEntryIndex >= (AV19NullValuesInIndex ? 0 : 1) ) )
               {
                  if ( AV16IndexEntryIndex == 0 )
                  {
                     AV8CurrentValueRowNumbers = AV15Index.gxTpr_Nullvaluerownumbers ;
                  }
                  else
                  {
                     AV8CurrentValueRowNumbers = ((Sdtgxpl_Index_IndexEntry)AV15Index.gxTpr_Notnullvalues.Item(AV16IndexEntryIndex)).gxTpr_Rownumbers ;
                  }
                  if ( AV22TotRecords+AV8CurrentValueRowNumbers.Count >= AV21Position )
                  {
                     AV10Cursor.gxTpr_Indexentryindex = AV16IndexEntryIndex ;
                     // Rows inside a bucket are also taken from the end:
                     // Count+TotRecords-Position+1, capped at Count. Example: a 3-row bucket with
                     // a total of 0 gives row 3 for Position 1 and row 2 for Position 2.
                     AV10Cursor.gxTpr_Rownumberindex = ((AV8CurrentValueRowNumbers.Count+AV22TotRecords-AV21Position+1 < AV8CurrentValueRowNumbers.Count) ? AV8CurrentValueRowNumbers.Count+AV22TotRecords-AV21Position+1 : AV8CurrentValueRowNumbers.Count) ;
                     AV10Cursor.gxTpr_Currentrowvalue = (int)(AV8CurrentValueRowNumbers.GetNumeric((int)(AV10Cursor.gxTpr_Rownumberindex))) ;
                  }
                  AV22TotRecords = (int)(AV22TotRecords+AV8CurrentValueRowNumbers.Count) ;
                  AV18IsValidIndexEntry = false ;
                  // Same marker as the ascending walk: dropping below the lower bound sets the
                  // flag only to leave the loop.
                  while ( ! AV18IsValidIndexEntry && ( AV16IndexEntryIndex >= (AV19NullValuesInIndex ? 0 : 1) ) )
                  {
                     AV16IndexEntryIndex = (int)(AV16IndexEntryIndex-1) ;
                     if ( AV16IndexEntryIndex >= (AV19NullValuesInIndex ? 0 : 1) )
                     {
                        GXt_boolean1 = AV18IsValidIndexEntry ;
                        new gxpl_checkvalidindexentry(context ).execute( AV15Index, AV16IndexEntryIndex, AV13FilterOverIndex, AV12Filter, out  GXt_boolean1) ;
                        AV18IsValidIndexEntry = GXt_boolean1 ;
                     }
                     else
                     {
                        AV18IsValidIndexEntry = true ;
                     }
                  }
               }
               // EOF when the rows ran out before Position and the index fell below the lowest
               // bucket.
               AV11EOF = (bool)(((AV22TotRecords<AV21Position)&&(AV16IndexEntryIndex<(AV19NullValuesInIndex ? 0 : 1)))) ;
            }
            else
            {
               AV11EOF = true ;
            }
         }
         if ( AV11EOF )
         {
            // Reports how many rows the walk counted. With no valid bucket the total keeps its
            // current field value, which is 0 on a new instance.
            AV24LastValidPosition = AV22TotRecords ;
         }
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
         // Gives the working collection an empty value before the first bucket is assigned.
         AV8CurrentValueRowNumbers = new GxSimpleCollection();
         context.Gx_err = 0 ;
      }

   }

}
