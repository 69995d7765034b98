/*
 * Finds the row at a given position among the rows that pass a set of filters. It returns that
 * row's number, an end-of-data flag, a last valid position and a cursor that gxpl_nextvalidrow can
 * continue from. With no filters, or with an index and a single filter on the index key's first
 * data field, the answer comes directly from gxpl_setindexcursor or from plain row arithmetic.
 * Otherwise it calls itself with only the filter the index can apply, or with none. It then checks
 * rows against the full filter list, stepping with gxpl_nextvalidrow until it has counted Position
 * matches or reaches the end.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using System;
using System.Threading;
namespace GXplorer.Services
{
	public class gxpl_firstvalidrow : GXProcedure
	{
		public gxpl_firstvalidrow( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Used for the recursive call below and by other procedures: it shares the caller's
		/// context, so cleanup leaves that context's connections open.
		/// </summary>
		public gxpl_firstvalidrow( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The out values are reset before initialize. The cursor passed by ref comes back replaced
		/// when gxpl_setindexcursor or the recursive call runs, and unchanged on the plain-rows
		/// path.
		/// </summary>
		public void execute( Sdtgxpl_Recordset aP0_Recordset ,
							 bool aP1_UseIndex ,
							 Sdtgxpl_Index aP2_Index ,
							 Sdtgxpl_IndexOrder aP3_FirstOrder ,
							 IGxCollection aP4_Filters ,
							 ref Sdtgxpl_IndexCursor aP5_Cursor ,
							 int aP6_Position ,
							 out int aP7_RowNumber ,
							 out bool aP8_EOF ,
							 out int aP9_LastValidPosition )
		{
			this.AV19Recordset = aP0_Recordset;
			this.AV21UseIndex = aP1_UseIndex;
			this.AV14Index = aP2_Index;
			this.AV24FirstOrder = aP3_FirstOrder;
			this.AV12Filters = aP4_Filters;
			this.AV8Cursor = aP5_Cursor;
			this.AV18Position = aP6_Position;
			this.AV20RowNumber = 0 ;
			this.AV9EOF = false ;
			this.AV22LastValidPosition = 0 ;
			initialize();
			executePrivate();
			aP5_Cursor=this.AV8Cursor;
			aP7_RowNumber=this.AV20RowNumber;
			aP8_EOF=this.AV9EOF;
			aP9_LastValidPosition=this.AV22LastValidPosition;
		}

		/// <summary>
		/// Same work as execute without the last out parameter; the last valid position is returned
		/// as the result instead.
		/// </summary>
		public int executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
							   bool aP1_UseIndex ,
							   Sdtgxpl_Index aP2_Index ,
							   Sdtgxpl_IndexOrder aP3_FirstOrder ,
							   IGxCollection aP4_Filters ,
							   ref Sdtgxpl_IndexCursor aP5_Cursor ,
							   int aP6_Position ,
							   out int aP7_RowNumber ,
							   out bool aP8_EOF )
		{
			this.AV19Recordset = aP0_Recordset;
			this.AV21UseIndex = aP1_UseIndex;
			this.AV14Index = aP2_Index;
			this.AV24FirstOrder = aP3_FirstOrder;
			this.AV12Filters = aP4_Filters;
			this.AV8Cursor = aP5_Cursor;
			this.AV18Position = aP6_Position;
			this.AV20RowNumber = 0 ;
			this.AV9EOF = false ;
			this.AV22LastValidPosition = 0 ;
			initialize();
			executePrivate();
			aP5_Cursor=this.AV8Cursor;
			aP7_RowNumber=this.AV20RowNumber;
			aP8_EOF=this.AV9EOF;
			aP9_LastValidPosition=this.AV22LastValidPosition;
			return AV22LastValidPosition ;
		}

		/// <summary>
		/// Queues the search on a thread-pool thread in a separate instance and returns before that
		/// search runs.
		/// </summary>
		public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
								   bool aP1_UseIndex ,
								   Sdtgxpl_Index aP2_Index ,
								   Sdtgxpl_IndexOrder aP3_FirstOrder ,
								   IGxCollection aP4_Filters ,
								   ref Sdtgxpl_IndexCursor aP5_Cursor ,
								   int aP6_Position ,
								   out int aP7_RowNumber ,
								   out bool aP8_EOF ,
								   out int aP9_LastValidPosition )
		{
			gxpl_firstvalidrow objgxpl_firstvalidrow;
			objgxpl_firstvalidrow = new gxpl_firstvalidrow();
			objgxpl_firstvalidrow.AV19Recordset = aP0_Recordset;
			objgxpl_firstvalidrow.AV21UseIndex = aP1_UseIndex;
			objgxpl_firstvalidrow.AV14Index = aP2_Index;
			objgxpl_firstvalidrow.AV24FirstOrder = aP3_FirstOrder;
			objgxpl_firstvalidrow.AV12Filters = aP4_Filters;
			objgxpl_firstvalidrow.AV8Cursor = aP5_Cursor;
			objgxpl_firstvalidrow.AV18Position = aP6_Position;
			objgxpl_firstvalidrow.AV20RowNumber = 0 ;
			objgxpl_firstvalidrow.AV9EOF = false ;
			objgxpl_firstvalidrow.AV22LastValidPosition = 0 ;
			objgxpl_firstvalidrow.context.SetSubmitInitialConfig(context);
			objgxpl_firstvalidrow.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_firstvalidrow);
			aP5_Cursor=objgxpl_firstvalidrow.AV8Cursor;
			aP7_RowNumber=this.AV20RowNumber;
			aP8_EOF=this.AV9EOF;
			aP9_LastValidPosition=this.AV22LastValidPosition;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_firstvalidrow)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// -1 is the result whenever no path below sets a position, for example a plain-rows
			// request past the last row.
			AV22LastValidPosition = -1;
			// Takes the direct path when there are no filters, or when an index is used and its
			// only filter is on the index key's first data field. Short-circuiting means Item(1)
			// is read only when the index is used and there is exactly one filter.
			if ( ! ( AV12Filters.Count != 0 && ( ! ( AV21UseIndex && AV12Filters.Count == 1 ) || StringUtil.StrCmp(((Sdtgxpl_Filter)AV12Filters.Item(1)).gxTpr_Datafield, AV14Index.gxTpr_Key.gxTpr_Firstdatafield) != 0 ) ) )
			{
				if ( AV21UseIndex )
				{
					// With no filters the cursor covers the whole index; otherwise the single
					// filter goes to gxpl_setindexcursor to restrict it.
					if ( AV12Filters.Count == 0 )
					{
						AV11FilterOverIndex = false;
					}
					else
					{
						AV11FilterOverIndex = true;
						AV10Filter = ((Sdtgxpl_Filter)AV12Filters.Item(1));
					}
					new GXplorer.Services.gxpl_setindexcursor(context ).execute(  AV14Index,  AV18Position,  AV24FirstOrder,  AV11FilterOverIndex,  AV10Filter, out  AV8Cursor, out  AV9EOF, out  AV22LastValidPosition) ;
					// The row number comes from the cursor's current row.
					AV20RowNumber = AV8Cursor.gxTpr_Currentrowvalue;
				}
				else
				{
					// Without an index or filters, position N is row N. Example: with 10 rows,
					// position 3 gives row 3, EOF false and last valid position 10; position 11
					// gives EOF and leaves -1.
					AV20RowNumber = AV18Position;
					AV9EOF = (bool)(AV18Position>AV19Recordset.gxTpr_Rows.Count);
					if ( ! AV9EOF )
					{
						AV22LastValidPosition = AV19Recordset.gxTpr_Rows.Count;
					}
				}
			}
			else
			{
				// The list is cleared so that only the index filter, if one exists, is passed down
				// to the recursive call.
				AV16OnlyFilterOverIndex.Clear();
				if ( AV21UseIndex )
				{
					new GXplorer.Services.gxpl_getfilter(context ).execute(  AV14Index.gxTpr_Key.gxTpr_Firstdatafield,  AV12Filters, out  AV11FilterOverIndex, out  AV10Filter) ;
					if ( AV11FilterOverIndex )
					{
						AV16OnlyFilterOverIndex.Add(AV10Filter, 0);
					}
				}
				// Starts the candidate search at position 1 under at most the index filter;
				// without an index the list is empty, so the recursive call takes the direct path.
				new GXplorer.Services.gxpl_firstvalidrow(context ).execute(  AV19Recordset,  AV21UseIndex,  AV14Index,  AV24FirstOrder,  AV16OnlyFilterOverIndex, ref  AV8Cursor,  1, out  AV20RowNumber, out  AV9EOF, out  AV22LastValidPosition) ;
				if ( ! AV9EOF )
				{
					GXt_boolean1 = AV15IsValidRow;
					// The first candidate has passed at most the index filter, so it is checked
					// against every filter; the count starts at 1 if it passes and 0 if it does
					// not.
					new GXplorer.Services.gxpl_isvalidrow(context ).execute(  AV19Recordset,  AV20RowNumber,  AV12Filters, out  GXt_boolean1) ;
					AV15IsValidRow = GXt_boolean1;
					AV13i = (int)(AV15IsValidRow ? 1 : 0);
					// Each row returned by gxpl_nextvalidrow under the full filter list counts as
					// one more match. Example: with Position 3 and an unmatched first row, i goes
					// 0, 1, 2, 3, and the loop stops on the third match.
					while ( ! AV9EOF && AV13i < AV18Position )
					{
						new GXplorer.Services.gxpl_nextvalidrow(context ).execute(  AV19Recordset,  AV21UseIndex,  AV14Index,  AV24FirstOrder,  AV12Filters, ref  AV8Cursor, ref  AV20RowNumber, out  AV9EOF) ;
						if ( ! AV9EOF )
						{
							AV13i = (int)(AV13i+1);
						}
					}
					if ( ! AV9EOF )
					{
						// Not being at EOF means the loop stopped on the count, so this equals
						// Position when Position is at least 1.
						AV22LastValidPosition = AV13i;
					}
					else
					{
						// At EOF it is the count of matching rows reached, or -1 when none matched.
						AV22LastValidPosition = (int)((AV13i>0) ? AV13i : -1);
					}
				}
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

		/// <summary>
		/// Each instance gets its own filter list, so the Clear in the recursive call does not
		/// empty its caller's list.
		/// </summary>
		public override void initialize( )
		{
			AV10Filter = new Sdtgxpl_Filter(context);
			AV16OnlyFilterOverIndex = new GxObjectCollection( context, "gxpl_Filter", "GXplorerServices", "Sdtgxpl_Filter", "GXplorer.Services");
			context.Gx_err = 0;
		}

		private int AV18Position ;
		private int AV22LastValidPosition ;
		private int AV20RowNumber ;
		private int AV13i ;
		private bool AV21UseIndex ;
		private bool AV11FilterOverIndex ;
		private bool AV9EOF ;
		private bool AV15IsValidRow ;
		private bool GXt_boolean1 ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		private GeneXus.Utils.IGxCollection AV12Filters ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		private GeneXus.Utils.IGxCollection AV16OnlyFilterOverIndex ;
		private Sdtgxpl_IndexCursor AV8Cursor ;
		private Sdtgxpl_Filter AV10Filter ;
		private Sdtgxpl_IndexOrder AV24FirstOrder ;
		private Sdtgxpl_Index AV14Index ;
		private Sdtgxpl_Recordset AV19Recordset ;
		private Sdtgxpl_IndexCursor aP5_Cursor ;
		private int aP7_RowNumber ;
		private bool aP8_EOF ;
		private int aP9_LastValidPosition ;
	}

}
