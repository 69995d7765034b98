/*
 * Builds the column header lines for a recordset by calling
 * gxpl_addlinesetcolumnheaderfordataindexes once for each header line it needs. With no column
 * indexes it emits one line. Otherwise it picks an ordering from the axes, may build a full index
 * over the recordset, and walks the rows that pass the filters with gxpl_firstvalidrow and
 * gxpl_nextvalidrow. Where two adjacent rows differ in their column values, it emits lines flagged
 * true for the previous row, from its last subtotal index down to the first differing index, then
 * a line flagged false for the new row. After the walk, the last row gets flagged lines down to
 * index 0.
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
	public class gxpl_calculatelinesetcolumnheaders : GXProcedure
	{
		/// <summary>
		/// Standalone constructor: it owns a new GxContext with its data stores loaded, so IsMain
		/// is true and cleanup closes that context's connections.
		/// </summary>
		public gxpl_calculatelinesetcolumnheaders( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Constructor used for nested calls: it shares the caller's context, and IsMain false
		/// keeps cleanup from closing connections the caller still needs.
		/// </summary>
		public gxpl_calculatelinesetcolumnheaders( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The inputs are stored before initialize runs, and initialize only creates working
		/// objects, so this order lets the inputs survive into executePrivate.
		/// </summary>
		public void execute( Sdtgxpl_Recordset aP0_Recordset ,
						  IGxCollection aP1_Fields ,
						  Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ,
						  IGxCollection aP3_Filters ,
						  IGxCollection aP4_ExpandCollapseInfoCol ,
						  IGxCollection aP5_AxesInfo ,
						  IGxCollection aP6_ColumnIndexes ,
						  IGxCollection aP7_ColumnIndexesWithSubtotals ,
						  Sdtgxpl_DataFieldsInfo aP8_DataFieldsInfo )
		{
			this.AV30Recordset = aP0_Recordset;
			this.AV20Fields = aP1_Fields;
			this.AV35SpecialFieldsInfo = aP2_SpecialFieldsInfo;
			this.AV21Filters = aP3_Filters;
			this.AV9ExpandCollapseInfoCol = aP4_ExpandCollapseInfoCol;
			this.AV8AxesInfo = aP5_AxesInfo;
			this.AV11ColumnIndexes = aP6_ColumnIndexes;
			this.AV12ColumnIndexesWithSubtotals = aP7_ColumnIndexesWithSubtotals;
			this.AV15DataFieldsInfo = aP8_DataFieldsInfo;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Runs the same work on a thread-pool thread in a separate instance that has its own
		/// context, configured from this one. It returns before that work finishes, and exceptions
		/// reach only the event log through executePrivateCatch.
		/// </summary>
		public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
								   IGxCollection aP1_Fields ,
								   Sdtgxpl_SpecialFieldsInfo aP2_SpecialFieldsInfo ,
								   IGxCollection aP3_Filters ,
								   IGxCollection aP4_ExpandCollapseInfoCol ,
								   IGxCollection aP5_AxesInfo ,
								   IGxCollection aP6_ColumnIndexes ,
								   IGxCollection aP7_ColumnIndexesWithSubtotals ,
								   Sdtgxpl_DataFieldsInfo aP8_DataFieldsInfo )
		{
			gxpl_calculatelinesetcolumnheaders objgxpl_calculatelinesetcolumnheaders;
			objgxpl_calculatelinesetcolumnheaders = new gxpl_calculatelinesetcolumnheaders();
			objgxpl_calculatelinesetcolumnheaders.AV30Recordset = aP0_Recordset;
			objgxpl_calculatelinesetcolumnheaders.AV20Fields = aP1_Fields;
			objgxpl_calculatelinesetcolumnheaders.AV35SpecialFieldsInfo = aP2_SpecialFieldsInfo;
			objgxpl_calculatelinesetcolumnheaders.AV21Filters = aP3_Filters;
			objgxpl_calculatelinesetcolumnheaders.AV9ExpandCollapseInfoCol = aP4_ExpandCollapseInfoCol;
			objgxpl_calculatelinesetcolumnheaders.AV8AxesInfo = aP5_AxesInfo;
			objgxpl_calculatelinesetcolumnheaders.AV11ColumnIndexes = aP6_ColumnIndexes;
			objgxpl_calculatelinesetcolumnheaders.AV12ColumnIndexesWithSubtotals = aP7_ColumnIndexesWithSubtotals;
			objgxpl_calculatelinesetcolumnheaders.AV15DataFieldsInfo = aP8_DataFieldsInfo;
			objgxpl_calculatelinesetcolumnheaders.context.SetSubmitInitialConfig(context);
			objgxpl_calculatelinesetcolumnheaders.initialize();
			ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_calculatelinesetcolumnheaders);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_calculatelinesetcolumnheaders)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// With no column indexes there is no row walk: one header line for row 0, flagged
			// true, at index 0.
			if ( AV11ColumnIndexes.Count == 0 )
			{
				new GXplorer.Services.gxpl_addlinesetcolumnheaderfordataindexes(context ).execute(  AV30Recordset,  0,  AV20Fields,  true,  AV11ColumnIndexes,  0,  AV12ColumnIndexesWithSubtotals,  AV15DataFieldsInfo,  AV9ExpandCollapseInfoCol) ;
			}
			else
			{
				// Takes the first valid ordering from the axes; its data field decides whether the
				// row walk goes through an index.
				new GXplorer.Services.gxpl_getvalidorders(context ).execute(  AV8AxesInfo,  AV20Fields,  false, out  AV23FirstOrder, out  AV31RemainingOrders) ;
				GXt_boolean1 = AV36UseIndex;
				new GXplorer.Services.gxpl_isvaliddatafield(context ).execute(  AV23FirstOrder.gxTpr_Datafield,  AV20Fields, out  GXt_boolean1) ;
				// The index is used only when the first order names a data field and
				// gxpl_isvaliddatafield accepts that field; an empty name skips the index.
				AV36UseIndex = (bool)(((StringUtil.StrCmp(AV23FirstOrder.gxTpr_Datafield, "")!=0)&&GXt_boolean1));
				if ( AV36UseIndex )
				{
					GXt_Sdtgxpl_Index2 = AV25Index;
					// The recordset is passed by ref, so gxpl_getfullindex may replace
					// AV30Recordset, and every later call then uses the replacement.
					new GXplorer.Services.gxpl_getfullindex(context ).execute(  AV23FirstOrder.gxTpr_Datafield,  AV31RemainingOrders,  AV20Fields, ref  AV30Recordset,  AV35SpecialFieldsInfo, out  GXt_Sdtgxpl_Index2) ;
					AV25Index = GXt_Sdtgxpl_Index2;
				}
				// Stays 0 when no row passes the filters, which is the case the trailing block
				// tests for.
				AV27LastRowNumber = 0;
				// Starts at position 1; AV13Cursor carries the index position from this call into
				// each gxpl_nextvalidrow call.
				new GXplorer.Services.gxpl_firstvalidrow(context ).execute(  AV30Recordset,  AV36UseIndex,  AV25Index,  AV23FirstOrder,  AV21Filters, ref  AV13Cursor,  1, out  AV33RowNumber, out  AV18EOF, out  AV28LastValidPosition) ;
				if ( ! AV18EOF )
				{
					// The first valid row opens its header line, flagged false at index 0.
					new GXplorer.Services.gxpl_addlinesetcolumnheaderfordataindexes(context ).execute(  AV30Recordset,  AV33RowNumber,  AV20Fields,  false,  AV11ColumnIndexes,  0,  AV12ColumnIndexesWithSubtotals,  AV15DataFieldsInfo,  AV9ExpandCollapseInfoCol) ;
				}
				while ( ! AV18EOF )
				{
					// Keeps the previous row number before advancing, so the previous and current
					// rows can be compared.
					AV27LastRowNumber = AV33RowNumber;
					new GXplorer.Services.gxpl_nextvalidrow(context ).execute(  AV30Recordset,  AV36UseIndex,  AV25Index,  AV23FirstOrder,  AV21Filters, ref  AV13Cursor, ref  AV33RowNumber, out  AV18EOF) ;
					if ( ! AV18EOF )
					{
						GXt_int3 = AV22FirstColumnIndexWithDifferences;
						// Compares the previous and current rows over the column indexes. When
						// AV34SameColumn comes back false, the out index gives the first column
						// index where the rows differ.
						new GXplorer.Services.gxpl_comparerows(context ).execute(  AV30Recordset,  AV27LastRowNumber,  AV33RowNumber,  AV20Fields,  false,  AV32RowIndexes,  true,  AV11ColumnIndexes,  AV9ExpandCollapseInfoCol, out  AV16DummyBoolean, out  AV17DummyInteger, out  AV34SameColumn, out  GXt_int3) ;
						AV22FirstColumnIndexWithDifferences = Convert.ToInt16(GXt_int3);
						if ( ! AV34SameColumn )
						{
							GXt_int3 = AV26LastColumnIndexWithSubtotal;
							// The deepest subtotal index is computed for the previous row, because
							// the flagged lines emitted below belong to that row.
							new GXplorer.Services.gxpl_lastindexwithsubtotal(context ).execute(  AV30Recordset,  AV27LastRowNumber,  AV9ExpandCollapseInfoCol,  AV20Fields,  AV11ColumnIndexes, out  GXt_int3) ;
							AV26LastColumnIndexWithSubtotal = GXt_int3;
							AV24i = (int)(AV26LastColumnIndexWithSubtotal);
							// Emits flagged lines from the deepest subtotal index down to the
							// first difference. Example: last subtotal index 2 and first
							// difference 1 give calls at i=2 and i=1. If the first difference is
							// larger than the last subtotal index, no lines are emitted.
							while ( AV24i >= AV22FirstColumnIndexWithDifferences )
							{
								new GXplorer.Services.gxpl_addlinesetcolumnheaderfordataindexes(context ).execute(  AV30Recordset,  AV27LastRowNumber,  AV20Fields,  true,  AV11ColumnIndexes,  AV24i,  AV12ColumnIndexesWithSubtotals,  AV15DataFieldsInfo,  AV9ExpandCollapseInfoCol) ;
								AV24i = (int)(AV24i+-1);
							}
							// Then the new row opens its own line, flagged false at index 0.
							new GXplorer.Services.gxpl_addlinesetcolumnheaderfordataindexes(context ).execute(  AV30Recordset,  AV33RowNumber,  AV20Fields,  false,  AV11ColumnIndexes,  0,  AV12ColumnIndexesWithSubtotals,  AV15DataFieldsInfo,  AV9ExpandCollapseInfoCol) ;
						}
					}
				}
				// When no row was valid, the loop below emits a single line for row 0 at index 0,
				// the same call as the empty column-index case.
				if ( AV27LastRowNumber == 0 )
				{
					AV26LastColumnIndexWithSubtotal = 0;
				}
				else
				{
					GXt_int3 = AV26LastColumnIndexWithSubtotal;
					new GXplorer.Services.gxpl_lastindexwithsubtotal(context ).execute(  AV30Recordset,  AV27LastRowNumber,  AV9ExpandCollapseInfoCol,  AV20Fields,  AV11ColumnIndexes, out  GXt_int3) ;
					AV26LastColumnIndexWithSubtotal = GXt_int3;
				}
				// Closes the last row with flagged lines from its deepest subtotal index down to 0
				// inclusive; for example, 2 gives calls at i=2, 1 and 0.
				AV24i = (int)(AV26LastColumnIndexWithSubtotal);
				while ( AV24i >= 0 )
				{
					new GXplorer.Services.gxpl_addlinesetcolumnheaderfordataindexes(context ).execute(  AV30Recordset,  AV27LastRowNumber,  AV20Fields,  true,  AV11ColumnIndexes,  AV24i,  AV12ColumnIndexesWithSubtotals,  AV15DataFieldsInfo,  AV9ExpandCollapseInfoCol) ;
					AV24i = (int)(AV24i+-1);
				}
			}
			cleanup();
		}

		/// <summary>
		/// Connections are closed only for a standalone instance; exitApplication runs in every
		/// case.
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
		/// Creates fresh working objects. AV32RowIndexes stays empty and is passed to
		/// gxpl_comparerows that way.
		/// </summary>
		public override void initialize( )
		{
			AV23FirstOrder = new Sdtgxpl_IndexOrder(context);
			AV31RemainingOrders = new GxObjectCollection( context, "gxpl_IndexOrder", "", "Sdtgxpl_IndexOrder", "GXplorer.Services");
			AV25Index = new Sdtgxpl_Index(context);
			GXt_Sdtgxpl_Index2 = new Sdtgxpl_Index(context);
			AV13Cursor = new Sdtgxpl_IndexCursor(context);
			AV32RowIndexes = new GxSimpleCollection();
			context.Gx_err = 0;
		}

		/// <summary>
		/// Holds the result of gxpl_comparerows after Convert.ToInt16 narrows it, which throws
		/// OverflowException for values outside the short range.
		/// </summary>
		private short AV22FirstColumnIndexWithDifferences ;
		private int AV27LastRowNumber ;
		private int AV33RowNumber ;
		private int AV28LastValidPosition ;
		private int AV17DummyInteger ;
		private int AV26LastColumnIndexWithSubtotal ;
		private int AV24i ;
		private int GXt_int3 ;
		private bool AV36UseIndex ;
		private bool GXt_boolean1 ;
		private bool AV18EOF ;
		private bool AV16DummyBoolean ;
		private bool AV34SameColumn ;
		[ObjectCollection(ItemType=typeof( double ))]
		private GeneXus.Utils.IGxCollection AV11ColumnIndexes ;
		[ObjectCollection(ItemType=typeof( double ))]
		private GeneXus.Utils.IGxCollection AV12ColumnIndexesWithSubtotals ;
		[ObjectCollection(ItemType=typeof( double ))]
		private GeneXus.Utils.IGxCollection AV32RowIndexes ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_AxisInfo ))]
		private GeneXus.Utils.IGxCollection AV8AxesInfo ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
		private GeneXus.Utils.IGxCollection AV9ExpandCollapseInfoCol ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private GeneXus.Utils.IGxCollection AV20Fields ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Filter ))]
		private GeneXus.Utils.IGxCollection AV21Filters ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_IndexOrder ))]
		private GeneXus.Utils.IGxCollection AV31RemainingOrders ;
		private Sdtgxpl_IndexCursor AV13Cursor ;
		private Sdtgxpl_DataFieldsInfo AV15DataFieldsInfo ;
		private Sdtgxpl_IndexOrder AV23FirstOrder ;
		private Sdtgxpl_Index AV25Index ;
		private Sdtgxpl_Index GXt_Sdtgxpl_Index2 ;
		private Sdtgxpl_Recordset AV30Recordset ;
		private Sdtgxpl_SpecialFieldsInfo AV35SpecialFieldsInfo ;
	}

}
