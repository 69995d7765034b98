/*
 * Appends lines for one row to the recordset's current line set and, for subtotal rows, rolls the
 * matching earlier lines into them. executePrivate first decides whether to proceed. It then calls
 * S111 once when data labels are shown in columns, or once per data-field info item otherwise, and
 * each call adds one line. For a subtotal row it then calls S121 or S131. These find the newly
 * added lines at the end of the line set, fold preceding lines with equivalent headers into them,
 * and compute client-side formula values. The recordset is changed in place and nothing is
 * returned.
 */
using System;
using System.Data;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Programs;
using GeneXus.Utils;
using System.Threading;
namespace GXplorer.Services
{
	public class gxpl_newlines : GXProcedure
	{
		public gxpl_newlines( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Shares the caller's context, and IsMain false keeps cleanup from closing the caller's
		/// connections.
		/// </summary>
		public gxpl_newlines( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Recordset aP0_Recordset ,
							 int aP1_RowNumber ,
							 IGxCollection aP2_Fields ,
							 bool aP3_IsSubtotal ,
							 IGxCollection aP4_AxisIndexes ,
							 int aP5_AxisIndexesTope ,
							 IGxCollection aP6_AxisIndexesWithSubtotals ,
							 Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
							 IGxCollection aP8_ExpandCollapseInfoCol )
		{
			this.AV27Recordset = aP0_Recordset;
			this.AV28RowNumber = aP1_RowNumber;
			this.AV39Fields = aP2_Fields;
			this.AV21IsSubtotal = aP3_IsSubtotal;
			this.AV8AxisIndexes = aP4_AxisIndexes;
			this.AV9AxisIndexesTope = aP5_AxisIndexesTope;
			this.AV10AxisIndexesWithSubtotals = aP6_AxisIndexesWithSubtotals;
			this.AV16DataFieldsInfo = aP7_DataFieldsInfo;
			this.AV12ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
			initialize();
			executePrivate();
		}

		public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
								   int aP1_RowNumber ,
								   IGxCollection aP2_Fields ,
								   bool aP3_IsSubtotal ,
								   IGxCollection aP4_AxisIndexes ,
								   int aP5_AxisIndexesTope ,
								   IGxCollection aP6_AxisIndexesWithSubtotals ,
								   Sdtgxpl_DataFieldsInfo aP7_DataFieldsInfo ,
								   IGxCollection aP8_ExpandCollapseInfoCol )
		{
			gxpl_newlines objgxpl_newlines;
			objgxpl_newlines = new gxpl_newlines();
			objgxpl_newlines.AV27Recordset = aP0_Recordset;
			objgxpl_newlines.AV28RowNumber = aP1_RowNumber;
			objgxpl_newlines.AV39Fields = aP2_Fields;
			objgxpl_newlines.AV21IsSubtotal = aP3_IsSubtotal;
			objgxpl_newlines.AV8AxisIndexes = aP4_AxisIndexes;
			objgxpl_newlines.AV9AxisIndexesTope = aP5_AxisIndexesTope;
			objgxpl_newlines.AV10AxisIndexesWithSubtotals = aP6_AxisIndexesWithSubtotals;
			objgxpl_newlines.AV16DataFieldsInfo = aP7_DataFieldsInfo;
			objgxpl_newlines.AV12ExpandCollapseInfoCol = aP8_ExpandCollapseInfoCol;
			objgxpl_newlines.context.SetSubmitInitialConfig(context);
			objgxpl_newlines.initialize();
			// Runs on a separate instance queued on the thread pool, and the caller does not wait
			// for the lines to be added.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )), objgxpl_newlines);
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_newlines)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// A normal row always continues. A subtotal row continues only at the top level, or
			// when its axis index is listed among the indexes that carry subtotals.
			if ( AV21IsSubtotal )
			{
				if ( AV9AxisIndexesTope == 0 )
				{
					AV14Continue = true;
				}
				else
				{
					// Reads the axis index stored at position aP5_AxisIndexesTope of the 1-based
					// index list.
					AV11AxisIndexToCheck = (int)(AV8AxisIndexes.GetNumeric(AV9AxisIndexesTope));
					// A positive IndexOf means the index is in the list. For example, with indexes
					// with subtotals {2, 5} and a checked index of 5, IndexOf gives 2, so the row
					// continues.
					AV14Continue = AV10AxisIndexesWithSubtotals.IndexOf(AV11AxisIndexToCheck)>0;
				}
			}
			else
			{
				AV14Continue = true;
			}
			if ( AV14Continue )
			{
				// With labels in columns, one line holds every data field. DataFieldNameIndex 0 is
				// passed to the header lookup, and the line is always visible.
				if ( StringUtil.StrCmp(AV16DataFieldsInfo.gxTpr_Showdatalabelsin, "Columns") == 0 )
				{
					AV38DataFieldNameIndex = 0;
					AV37VisibleLine = true;
					/* Execute user subroutine: 'S111' */
					S111 ();
					if ( returnInSub )
					{
						cleanup();
						if (true) return;
					}
					if ( AV21IsSubtotal )
					{
						/* Execute user subroutine: 'S121' */
						S121 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
				else
				{
					// With labels in rows, each info item gets its own line. That line is hidden
					// when gxpl_iscomponentinfoitem reports the item as a component.
					AV20InfoItemNumber = 1;
					while ( AV20InfoItemNumber <= AV16DataFieldsInfo.gxTpr_Info.Count )
					{
						AV19InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV16DataFieldsInfo.gxTpr_Info.Item(AV20InfoItemNumber));
						AV38DataFieldNameIndex = AV19InfoItem.gxTpr_Fieldnameindex;
						GXt_boolean1 = AV37VisibleLine;
						new gxpl_iscomponentinfoitem(context).execute(  AV19InfoItem, out  GXt_boolean1) ;
						AV37VisibleLine = !GXt_boolean1;
						/* Execute user subroutine: 'S111' */
						S111 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
						AV20InfoItemNumber = (int)(AV20InfoItemNumber+1);
					}
					if ( AV21IsSubtotal )
					{
						/* Execute user subroutine: 'S131' */
						S131 ();
						if ( returnInSub )
						{
							cleanup();
							if (true) return;
						}
					}
				}
			}
			cleanup();
		}

		/// <summary>
		/// Creates a line whose header comes from gxpl_getlinesetheader, with one empty subtotal
		/// cell per column header, and appends it to the current line set.
		/// </summary>
		protected void S111( )
		{
			/* 'INITLINE' Routine */
			AV22Line_ = new Sdtgxpl_Line(context);
			GXt_Sdtgxpl_Header2 = new Sdtgxpl_Header();
			new gxpl_getlinesetheader(context).execute(  AV27Recordset,  AV28RowNumber,  AV39Fields,  AV21IsSubtotal,  AV8AxisIndexes,  AV9AxisIndexesTope,  AV38DataFieldNameIndex,  AV12ExpandCollapseInfoCol, out  GXt_Sdtgxpl_Header2) ;
			AV22Line_.gxTpr_Header = GXt_Sdtgxpl_Header2;
			AV18i = 1;
			while ( AV18i <= AV27Recordset.gxTpr_Currentlineset.gxTpr_Columnheaders.Count )
			{
				AV30Subtotal = new Sdtgxpl_Subtotal(context);
				AV22Line_.gxTpr_Columns.Add(AV30Subtotal, 0);
				AV18i = (int)(AV18i+1);
			}
			AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Add(AV22Line_, 0);
			if ( AV37VisibleLine )
			{
				// Records the new line's 1-based position. For example, with 4 lines before the
				// add, Count is 5 and 5 is stored.
				AV27Recordset.gxTpr_Currentlineset.gxTpr_Visiblelinenumbers.Add(AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count, 0);
			}
		}

		/// <summary>
		/// Folds earlier lines into the single subtotal line just added by S111, then fills formula
		/// cells group by group. The columns form groups of one cell per info item.
		/// </summary>
		protected void S121( )
		{
			/* 'ADDSUBTOTALS' Routine */
			AV31TotColumnsPerGroup = AV16DataFieldsInfo.gxTpr_Info.Count;
			// The last line is the subtotal line S111 appended just before this runs.
			AV25LineSubtotal = ((Sdtgxpl_Line)AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count));
			GXt_int3 = AV32TotGroups;
			// The group count is the column count divided by the info items. For example, 12
			// columns and 3 info items give 4 groups.
			new gxpl_intdiv(context).execute(  (decimal)(AV25LineSubtotal.gxTpr_Columns.Count),  (decimal)(AV31TotColumnsPerGroup), out  GXt_int3) ;
			AV32TotGroups = GXt_int3;
			// Walks backwards from the line before the subtotal. Other subtotal lines are skipped,
			// and the walk stops at the first non-subtotal line whose header is not equivalent, so
			// only the contiguous block above is added in.
			AV18i = (int)(AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count-1);
			while ( AV18i > 0 )
			{
				AV22Line_ = ((Sdtgxpl_Line)AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Item(AV18i));
				if ( ! AV22Line_.gxTpr_Header.gxTpr_Issubtotal )
				{
					if ( new gxpl_equivalentheaders(context).executeUdp(  AV25LineSubtotal.gxTpr_Header,  AV22Line_.gxTpr_Header ) )
					{
						new gxpl_addlines(context).execute(  AV22Line_,  ref AV25LineSubtotal,  AV16DataFieldsInfo,  AV32TotGroups,  AV31TotColumnsPerGroup,  AV16DataFieldsInfo.gxTpr_Showdatalabelsin) ;
					}
					else
					{
						if (true) break;
					}
				}
				AV18i = (int)(AV18i-1);
			}
			AV17GroupNumber = 1;
			while ( AV17GroupNumber <= AV32TotGroups )
			{
				// The first column of a group. For example, group 2 with 3 items per group starts
				// at column 4 and covers columns 4 to 6.
				AV29StartColumn = (int)((AV17GroupNumber-1)*AV31TotColumnsPerGroup+1);
				// Variables are cleared per group, so a formula sees only values from this group.
				AV35Variables.Clear();
				AV18i = 1;
				while ( AV18i <= AV31TotColumnsPerGroup )
				{
					AV13ColumnNumber = (int)(AV29StartColumn+AV18i-1);
					AV19InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV16DataFieldsInfo.gxTpr_Info.Item(AV18i));
					AV30Subtotal = ((Sdtgxpl_Subtotal)AV25LineSubtotal.gxTpr_Columns.Item(AV13ColumnNumber));
					// A formula item becomes a named variable holding its subtotal value under the
					// item's aggregation. Formula items must come before the formulas that use
					// them, because variables are collected in info-item order.
					if ( AV19InfoItem.gxTpr_Isclientsideformulaitem )
					{
						AV34Variable = new Sdtgxpl_Variable(context);
						AV34Variable.gxTpr_Name = AV27Recordset.gxTpr_Allfieldnames.GetString(AV19InfoItem.gxTpr_Fieldnameindex);
						GXt_decimal4 = 0;
						new gxpl_getsubtotalvalue(context).execute(  AV30Subtotal,  AV19InfoItem.gxTpr_Aggregation, out  GXt_decimal4) ;
						AV34Variable.gxTpr_Value = GXt_decimal4;
						AV35Variables.Add(AV34Variable, 0);
					}
					else
					{
						if ( AV19InfoItem.gxTpr_Isclientsideformula )
						{
							GXt_decimal4 = 0;
							new gxpl_evaluate(context).execute(  AV19InfoItem.gxTpr_Clientsideformula,  AV35Variables, out  GXt_decimal4) ;
							AV30Subtotal.gxTpr_Value = GXt_decimal4;
							// A computed cell is treated as holding a single item.
							AV30Subtotal.gxTpr_Totitems = 1;
						}
					}
					AV18i = (int)(AV18i+1);
				}
				AV17GroupNumber = (int)(AV17GroupNumber+1);
			}
		}

		/// <summary>
		/// Same roll-up as S121, except that each info item occupies its own line. Each group of
		/// lines therefore spans info-item-count lines, and each column is one group.
		/// </summary>
		protected void S131( )
		{
			/* 'ADDGROUPSUBTOTALS' Routine */
			AV40TotRowsPerGroup = AV16DataFieldsInfo.gxTpr_Info.Count;
			GXt_objcol_Sdtgxpl_Line5 = AV42SubtotalLinesGroup;
			new gxpl_getgroupoflines(context).execute(  AV27Recordset,  (int)(AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count-AV40TotRowsPerGroup+1),  AV40TotRowsPerGroup, out  GXt_objcol_Sdtgxpl_Line5) ;
			AV42SubtotalLinesGroup = GXt_objcol_Sdtgxpl_Line5;
			AV43FirstLineSubtotal = ((Sdtgxpl_Line)AV42SubtotalLinesGroup.Item(1));
			AV32TotGroups = AV43FirstLineSubtotal.gxTpr_Columns.Count;
			AV18i = (int)(AV27Recordset.gxTpr_Currentlineset.gxTpr_Lines.Count-2*AV40TotRowsPerGroup+1);
			while ( AV18i > 0 )
			{
				GXt_objcol_Sdtgxpl_Line5 = AV41LinesGroup;
				new gxpl_getgroupoflines(context).execute(  AV27Recordset,  AV18i,  AV40TotRowsPerGroup, out  GXt_objcol_Sdtgxpl_Line5) ;
				AV41LinesGroup = GXt_objcol_Sdtgxpl_Line5;
				AV44FirstLine = ((Sdtgxpl_Line)AV41LinesGroup.Item(1));
				// Only a block's first line is checked for being a subtotal and for header
				// equivalence.
				if ( ! AV44FirstLine.gxTpr_Header.gxTpr_Issubtotal )
				{
					if ( new gxpl_equivalentheaders(context).executeUdp(  AV43FirstLineSubtotal.gxTpr_Header,  AV44FirstLine.gxTpr_Header ) )
					{
						new gxpl_addgroupoflines(context).execute(  AV41LinesGroup,  AV42SubtotalLinesGroup,  AV16DataFieldsInfo,  AV32TotGroups) ;
					}
					else
					{
						if (true) break;
					}
				}
				AV18i = (int)(AV18i-AV40TotRowsPerGroup);
			}
			AV17GroupNumber = 1;
			while ( AV17GroupNumber <= AV32TotGroups )
			{
				AV35Variables.Clear();
				AV18i = 1;
				while ( AV18i <= AV40TotRowsPerGroup )
				{
					AV19InfoItem = ((Sdtgxpl_DataFieldsInfo_InfoItem)AV16DataFieldsInfo.gxTpr_Info.Item(AV18i));
					// The cell for info item i in group g is on row i of the subtotal group, in
					// column g.
					AV30Subtotal = ((Sdtgxpl_Subtotal)((Sdtgxpl_Line)AV42SubtotalLinesGroup.Item(AV18i)).gxTpr_Columns.Item(AV17GroupNumber));
					if ( AV19InfoItem.gxTpr_Isclientsideformulaitem )
					{
						AV34Variable = new Sdtgxpl_Variable(context);
						AV34Variable.gxTpr_Name = AV27Recordset.gxTpr_Allfieldnames.GetString(AV19InfoItem.gxTpr_Fieldnameindex);
						GXt_decimal4 = 0;
						new gxpl_getsubtotalvalue(context).execute(  AV30Subtotal,  AV19InfoItem.gxTpr_Aggregation, out  GXt_decimal4) ;
						AV34Variable.gxTpr_Value = GXt_decimal4;
						AV35Variables.Add(AV34Variable, 0);
					}
					else
					{
						if ( AV19InfoItem.gxTpr_Isclientsideformula )
						{
							GXt_decimal4 = 0;
							new gxpl_evaluate(context).execute(  AV19InfoItem.gxTpr_Clientsideformula,  AV35Variables, out  GXt_decimal4) ;
							AV30Subtotal.gxTpr_Value = GXt_decimal4;
							AV30Subtotal.gxTpr_Totitems = 1;
						}
					}
					AV18i = (int)(AV18i+1);
				}
				AV17GroupNumber = (int)(AV17GroupNumber+1);
			}
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only by an instance that created its own context.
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
			// Creates fresh working objects and collections, and resets the context error code to
			// 0 before a run.
			AV19InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
			AV22Line_ = new Sdtgxpl_Line(context);
			GXt_Sdtgxpl_Header2 = new Sdtgxpl_Header(context);
			AV30Subtotal = new Sdtgxpl_Subtotal(context);
			AV25LineSubtotal = new Sdtgxpl_Line(context);
			AV35Variables = new GxObjectCollection( context, "gxpl_Variable", "GXplorerServices", "Sdtgxpl_Variable", "GXplorer.Services");
			AV34Variable = new Sdtgxpl_Variable(context);
			AV42SubtotalLinesGroup = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
			AV43FirstLineSubtotal = new Sdtgxpl_Line(context);
			AV41LinesGroup = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
			GXt_objcol_Sdtgxpl_Line5 = new GxObjectCollection( context, "gxpl_Line", "GXplorerServices", "Sdtgxpl_Line", "GXplorer.Services");
			AV44FirstLine = new Sdtgxpl_Line(context);
			context.Gx_err = 0;
		}

		private int AV28RowNumber ;
		private int AV9AxisIndexesTope ;
		private int AV11AxisIndexToCheck ;
		private int AV38DataFieldNameIndex ;
		private int AV20InfoItemNumber ;
		private int AV18i ;
		private int AV31TotColumnsPerGroup ;
		private int AV32TotGroups ;
		private int GXt_int3 ;
		private int AV17GroupNumber ;
		private int AV29StartColumn ;
		private int AV13ColumnNumber ;
		private int AV40TotRowsPerGroup ;
		private decimal GXt_decimal4 ;
		private bool AV21IsSubtotal ;
		private bool AV14Continue ;
		private bool AV37VisibleLine ;
		private bool returnInSub ;
		private bool GXt_boolean1 ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV8AxisIndexes ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV10AxisIndexesWithSubtotals ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
		private IGxCollection AV12ExpandCollapseInfoCol ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV39Fields ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
		private IGxCollection AV42SubtotalLinesGroup ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
		private IGxCollection AV41LinesGroup ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
		private IGxCollection GXt_objcol_Sdtgxpl_Line5 ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Variable ))]
		private IGxCollection AV35Variables ;
		private Sdtgxpl_DataFieldsInfo AV16DataFieldsInfo ;
		private Sdtgxpl_DataFieldsInfo_InfoItem AV19InfoItem ;
		private Sdtgxpl_Line AV22Line_ ;
		private Sdtgxpl_Line AV25LineSubtotal ;
		private Sdtgxpl_Line AV43FirstLineSubtotal ;
		private Sdtgxpl_Line AV44FirstLine ;
		private Sdtgxpl_Header GXt_Sdtgxpl_Header2 ;
		private Sdtgxpl_Subtotal AV30Subtotal ;
		private Sdtgxpl_Recordset AV27Recordset ;
		private Sdtgxpl_Variable AV34Variable ;
	}

}
