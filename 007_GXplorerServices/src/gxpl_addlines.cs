/*
 * Accumulates one line's column values into a subtotal line, column by column, for every group of
 * columns. The caller supplies the line, the subtotal line (by ref), the data-field descriptions
 * and the group layout. executePrivate walks the groups and, inside each group, the per-group
 * column slots, handing each pair of same-numbered columns to gxpl_addsubtotals with that slot's
 * aggregation. execute runs this on the caller's thread and context, executeSubmit runs it on a
 * thread-pool worker with a fresh instance, and cleanup ends every run.
 */
using GeneXus.Application;
using GeneXus.Configuration;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services {
	public class gxpl_addlines : GXProcedure {
		/// <summary>
		/// Standalone use: builds its own context and data stores and sets IsMain, so cleanup also
		/// closes the connections.
		/// </summary>
		public gxpl_addlines( )
		{
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Used when called from another procedure: shares the caller's context and leaves IsMain
		/// false, so the caller's connections stay open after cleanup.
		/// </summary>
		public gxpl_addlines( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Line aP0_Line_ ,
		                     ref Sdtgxpl_Line aP1_LineSubtotal ,
		                     Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
		                     int aP3_TotGroups ,
		                     int aP4_TotColumnsPerGroup ,
		                     string aP5_ShowDataLabelsIn )
		{
			this.AV12Line_ = aP0_Line_;
			this.AV13LineSubtotal = aP1_LineSubtotal;
			this.AV17DataFieldsInfo = aP2_DataFieldsInfo;
			this.AV16TotGroups = aP3_TotGroups;
			this.AV15TotColumnsPerGroup = aP4_TotColumnsPerGroup;
			this.AV18ShowDataLabelsIn = aP5_ShowDataLabelsIn;
			// initialize must come before executePrivate because it allocates the info-item and
			// subtotal holders that the loop reuses.
			initialize();
			executePrivate();
			aP1_LineSubtotal=this.AV13LineSubtotal;
		}

		public void executeSubmit( Sdtgxpl_Line aP0_Line_ ,
		                           ref Sdtgxpl_Line aP1_LineSubtotal ,
		                           Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
		                           int aP3_TotGroups ,
		                           int aP4_TotColumnsPerGroup ,
		                           string aP5_ShowDataLabelsIn )
		{
			gxpl_addlines objgxpl_addlines;
			objgxpl_addlines = new gxpl_addlines();
			objgxpl_addlines.AV12Line_ = aP0_Line_;
			objgxpl_addlines.AV13LineSubtotal = aP1_LineSubtotal;
			objgxpl_addlines.AV17DataFieldsInfo = aP2_DataFieldsInfo;
			objgxpl_addlines.AV16TotGroups = aP3_TotGroups;
			objgxpl_addlines.AV15TotColumnsPerGroup = aP4_TotColumnsPerGroup;
			objgxpl_addlines.AV18ShowDataLabelsIn = aP5_ShowDataLabelsIn;
			objgxpl_addlines.context.SetSubmitInitialConfig(context);
			objgxpl_addlines.initialize();
			// The work is queued on the thread pool with the new instance as state, so this call
			// returns without waiting for the subtotals to be added.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgxpl_addlines);
			aP1_LineSubtotal=objgxpl_addlines.AV13LineSubtotal;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_addlines)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV10GroupNumber = 1 ;
			while ( AV10GroupNumber <= AV16TotGroups )
			{
				// Column numbers are 1-based and groups sit side by side: with 3 columns per
				// group, group 2 starts at column 3*(2-1)+1 = 4.
				AV14StartColumn = (int)(AV15TotColumnsPerGroup*(AV10GroupNumber-1)+1) ;
				AV11i = 1 ;
				while ( AV11i <= AV15TotColumnsPerGroup )
				{
					// The info item is picked by the slot within the group, not by the absolute
					// column, so slot i of every group uses the same data-field description; Info
					// must hold at least TotColumnsPerGroup items.
					AV19InfoItem = (Sdtgxpl_DataFieldsInfo_InfoItem)AV17DataFieldsInfo.gxTpr_Info.Item(AV11i);
					// Client-side formula columns are left out of the subtotal unless data labels
					// are shown in "Rows"; in that case every column is accumulated.
					if ( ! ( AV19InfoItem.gxTpr_Isclientsideformula && ( StringUtil.StrCmp(AV18ShowDataLabelsIn, "Rows") != 0 ) ) )
					{
						// Example: group 2, slot 3, 3 columns per group gives column 4+3-1 = 6,
						// read from both the line and the subtotal line.
						AV8ColumnNumber = (int)(AV14StartColumn+AV11i-1) ;
						GXt_Sdtgxpl_Subtotal1 = ((Sdtgxpl_Subtotal)(AV13LineSubtotal.gxTpr_Columns.Item(AV8ColumnNumber)));
						new gxpl_addsubtotals(context ).execute(  AV19InfoItem.gxTpr_Aggregation, (Sdtgxpl_Subtotal)(((Sdtgxpl_Subtotal)(AV12Line_.gxTpr_Columns.Item(AV8ColumnNumber)))), ref  GXt_Sdtgxpl_Subtotal1) ;
					}
					AV11i = (int)(AV11i+1) ;
				}
				AV10GroupNumber = (int)(AV10GroupNumber+1) ;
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
			AV19InfoItem = new Sdtgxpl_DataFieldsInfo_InfoItem(context);
			GXt_Sdtgxpl_Subtotal1 = new Sdtgxpl_Subtotal(context);
			context.Gx_err = 0;
		}

		private int AV16TotGroups ;
		private int AV15TotColumnsPerGroup ;
		private int AV10GroupNumber ;
		private int AV14StartColumn ;
		private int AV11i ;
		private int AV8ColumnNumber ;
		private string AV18ShowDataLabelsIn ;
		private Sdtgxpl_Line aP1_LineSubtotal ;
		private Sdtgxpl_DataFieldsInfo AV17DataFieldsInfo ;
		private Sdtgxpl_DataFieldsInfo_InfoItem AV19InfoItem ;
		private Sdtgxpl_Line AV12Line_ ;
		private Sdtgxpl_Line AV13LineSubtotal ;
		private Sdtgxpl_Subtotal GXt_Sdtgxpl_Subtotal1 ;
	}

}
