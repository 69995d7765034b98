using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
   /// <summary>
   /// Moves the cursor of the index to the next row in the order given: within the rows of the current
   /// index entry first, then to the next entry whose rows pass the filter (in descending order, the
   /// previous entry, from its last row). Entry 0 holds the rows whose value is null. EOF when there is
   /// no next row.
   /// </summary>
   public class gxpl_moveindexcursor : GXProcedure
   {
      public gxpl_moveindexcursor( )
      {
         context = new GxContext( );
         DataStoreUtil.LoadDataStores( context);
         IsMain = true;
      }

      public gxpl_moveindexcursor( IGxContext context )
      {
         this.context = context;
         IsMain = false;
      }

      public void execute( Sdtgxpl_Index aP0_Index,
                           Sdtgxpl_IndexOrder aP1_FirstOrder,
                           bool aP2_FilterOverIndex,
                           Sdtgxpl_Filter aP3_Filter,
                           ref Sdtgxpl_IndexCursor aP4_Cursor,
                           out bool aP5_EOF )
      {
         this.AVIndex = aP0_Index;
         this.AVFirstOrder = aP1_FirstOrder;
         this.AVFilterOverIndex = aP2_FilterOverIndex;
         this.AVFilter = aP3_Filter;
         this.AVCursor = aP4_Cursor;
         this.AVEOF = false;
         initialize();
         executePrivate();
         aP4_Cursor = this.AVCursor;
         aP5_EOF = this.AVEOF;
      }

      void executePrivate( )
      {
         AVEOF = false;
         AVFirstEntry = ((AVIndex.gxTpr_Nullvaluerownumbers.Count>0) ? 0 : 1);
         AVAscending = (StringUtil.StrCmp(AVFirstOrder.gxTpr_Type, "Descending")!=0);
         AVEntry = AVCursor.gxTpr_Indexentryindex;
         AVRowNumbers = RowNumbers( AVEntry);
         if ( AVAscending && ( AVCursor.gxTpr_Rownumberindex < AVRowNumbers.Count ) )
         {
            AVCursor.gxTpr_Rownumberindex = (int)(AVCursor.gxTpr_Rownumberindex+1);
         }
         else if ( ! AVAscending && ( AVCursor.gxTpr_Rownumberindex > 1 ) )
         {
            AVCursor.gxTpr_Rownumberindex = (int)(AVCursor.gxTpr_Rownumberindex-1);
         }
         else
         {
            // The rows of this entry are done: on to the next entry that passes the filter.
            AVIsValidIndexEntry = false;
            while ( ! AVIsValidIndexEntry && ! AVEOF )
            {
               AVEntry = (int)(AVEntry+(AVAscending ? 1 : -1));
               if ( ( AVEntry < AVFirstEntry ) || ( AVEntry > AVIndex.gxTpr_Notnullvalues.Count ) )
               {
                  AVEOF = true;
               }
               else
               {
                  new gxpl_checkvalidindexentry(context ).execute( AVIndex, AVEntry, AVFilterOverIndex, AVFilter, out  AVIsValidIndexEntry) ;
                  AVIsValidIndexEntry = AVIsValidIndexEntry && ( RowNumbers( AVEntry).Count > 0 );
               }
            }
            if ( ! AVEOF )
            {
               AVRowNumbers = RowNumbers( AVEntry);
               AVCursor.gxTpr_Indexentryindex = AVEntry;
               AVCursor.gxTpr_Rownumberindex = (AVAscending ? 1 : AVRowNumbers.Count);
            }
         }
         if ( ! AVEOF )
         {
            AVCursor.gxTpr_Currentrowvalue = (int)(AVRowNumbers.GetNumeric((int)(AVCursor.gxTpr_Rownumberindex)));
         }
         cleanup();
      }

      /// <summary>The row numbers of an index entry (0: the rows whose value is null).</summary>
      IGxCollection RowNumbers( int entry )
      {
         return (entry==0) ? AVIndex.gxTpr_Nullvaluerownumbers : ((Sdtgxpl_Index_IndexEntry)AVIndex.gxTpr_Notnullvalues.Item(entry)).gxTpr_Rownumbers;
      }

      public override void cleanup( )
      {
         if ( IsMain )
         {
            context.CloseConnections();
         }
         exitApplication();
      }

      public override void initialize( )
      {
         AVRowNumbers = new GxSimpleCollection();
         context.Gx_err = 0;
      }

      Sdtgxpl_Index AVIndex ;
      Sdtgxpl_IndexOrder AVFirstOrder ;
      bool AVFilterOverIndex ;
      Sdtgxpl_Filter AVFilter ;
      Sdtgxpl_IndexCursor AVCursor ;
      bool AVEOF ;
      int AVFirstEntry ;
      bool AVAscending ;
      int AVEntry ;
      IGxCollection AVRowNumbers ;
      bool AVIsValidIndexEntry ;
   }

}
