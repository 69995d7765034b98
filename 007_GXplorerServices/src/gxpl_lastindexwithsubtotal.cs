/*
 * For one recordset row, walks a list of field positions and returns the first level whose value
 * in that row is not reported as expanded; if none qualifies, it returns the next-to-last level.
 * Each listed position selects a field definition. That field's data field name is located among
 * the recordset's field names to pick the row's column value. The value and the name are then
 * passed to gxpl_isexpandedvalueadv along with the expand/collapse collection. Each entry point
 * stores the inputs in fields, calls initialize and then executePrivate, which ends with cleanup.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
	public class gxpl_lastindexwithsubtotal : GXProcedure
	{
		public gxpl_lastindexwithsubtotal( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX") ;
		}

		/// <summary>
		/// Shares the caller's context. IsMain is false so that cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gxpl_lastindexwithsubtotal( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( Sdtgxpl_Recordset aP0_Recordset ,
							 int aP1_RowNumber ,
							 IGxCollection aP2_ExpandCollapseInfoCol ,
							 IGxCollection aP3_Fields ,
							 IGxCollection aP4_FieldIndexes ,
							 out int aP5_LastIndexWithSubtotal )
		{
			this.AV13Recordset = aP0_Recordset;
			this.AV14RowNumber = aP1_RowNumber;
			this.AV8ExpandCollapseInfoCol = aP2_ExpandCollapseInfoCol;
			this.AV18Fields = aP3_Fields;
			this.AV10FieldIndexes = aP4_FieldIndexes;
			this.AV12LastIndexWithSubtotal = 0 ;
			initialize();
			executePrivate();
			aP5_LastIndexWithSubtotal=this.AV12LastIndexWithSubtotal;
		}

		public int executeUdp( Sdtgxpl_Recordset aP0_Recordset ,
							   int aP1_RowNumber ,
							   IGxCollection aP2_ExpandCollapseInfoCol ,
							   IGxCollection aP3_Fields ,
							   IGxCollection aP4_FieldIndexes )
		{
			this.AV13Recordset = aP0_Recordset;
			this.AV14RowNumber = aP1_RowNumber;
			this.AV8ExpandCollapseInfoCol = aP2_ExpandCollapseInfoCol;
			this.AV18Fields = aP3_Fields;
			this.AV10FieldIndexes = aP4_FieldIndexes;
			this.AV12LastIndexWithSubtotal = 0 ;
			initialize();
			executePrivate();
			aP5_LastIndexWithSubtotal=this.AV12LastIndexWithSubtotal;
			return AV12LastIndexWithSubtotal ;
		}

		public void executeSubmit( Sdtgxpl_Recordset aP0_Recordset ,
								   int aP1_RowNumber ,
								   IGxCollection aP2_ExpandCollapseInfoCol ,
								   IGxCollection aP3_Fields ,
								   IGxCollection aP4_FieldIndexes ,
								   out int aP5_LastIndexWithSubtotal )
		{
			gxpl_lastindexwithsubtotal objgxpl_lastindexwithsubtotal;
			objgxpl_lastindexwithsubtotal = new gxpl_lastindexwithsubtotal();
			objgxpl_lastindexwithsubtotal.AV13Recordset = aP0_Recordset;
			objgxpl_lastindexwithsubtotal.AV14RowNumber = aP1_RowNumber;
			objgxpl_lastindexwithsubtotal.AV8ExpandCollapseInfoCol = aP2_ExpandCollapseInfoCol;
			objgxpl_lastindexwithsubtotal.AV18Fields = aP3_Fields;
			objgxpl_lastindexwithsubtotal.AV10FieldIndexes = aP4_FieldIndexes;
			objgxpl_lastindexwithsubtotal.AV12LastIndexWithSubtotal = 0 ;
			objgxpl_lastindexwithsubtotal.context.SetSubmitInitialConfig(context);
			objgxpl_lastindexwithsubtotal.initialize();
			// Queues the calculation on a new instance on a thread-pool thread and returns without
			// waiting. Failures are logged by executePrivateCatch.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_lastindexwithsubtotal);
			aP5_LastIndexWithSubtotal=this.AV12LastIndexWithSubtotal;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_lastindexwithsubtotal)stateInfo).executePrivate();
			}
			catch ( System.Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The default result is Count-1. For example, three field indexes give 2 unless an
			// earlier level stops the scan. The last listed index is never tested, and an empty
			// list yields -1 with no iteration.
			AV12LastIndexWithSubtotal = (int)(AV10FieldIndexes.Count-1);
			AV11i = 1;
			while ( AV11i <= AV10FieldIndexes.Count-1 )
			{
				// Entries are stored as doubles and truncated to int before being used as a
				// 1-based position in Fields.
				AV9FieldIndex = (int)(AV10FieldIndexes.GetNumeric(AV11i));
				AV17Field = ((Sdtgxpl_Field)AV18Fields.Item(AV9FieldIndex));
				// The field's position in Allfieldnames is then used as the column position within
				// the row, so the same index reads the value below.
				AV16FieldNameIndex = AV13Recordset.gxTpr_Allfieldnames.IndexOf(AV17Field.gxTpr_Datafield);
				// AV14RowNumber is used directly as a 1-based position in the recordset's Rows.
				AV15Value = ((Sdtgxpl_Value)((Sdtgxpl_Row)AV13Recordset.gxTpr_Rows.Item(AV14RowNumber)).gxTpr_Columns.Item(AV16FieldNameIndex));
				// The first level reported as not expanded ends the scan. For example, with
				// indexes [4,2,7] and field 4 not expanded in this row, the result is 1.
				if ( ! new gxpl_isexpandedvalueadv(context).executeUdp( AV13Recordset.gxTpr_Allfieldnames.GetString(AV16FieldNameIndex),  AV8ExpandCollapseInfoCol,  AV15Value) )
				{
					AV12LastIndexWithSubtotal = AV11i;
					if (true) break;
				}
				AV11i = (int)(AV11i+1);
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
			// These are placeholders for the loop's working objects; each iteration replaces them
			// with items taken from the inputs.
			AV17Field = new Sdtgxpl_Field(context);
			AV15Value = new Sdtgxpl_Value(context);
			context.Gx_err = 0;
		}

		private int AV14RowNumber ;
		private int AV12LastIndexWithSubtotal ;
		private int AV11i ;
		private int AV9FieldIndex ;
		private int AV16FieldNameIndex ;
		private int aP5_LastIndexWithSubtotal ;
		[ObjectCollection(ItemType=typeof( double ))]
		private IGxCollection AV10FieldIndexes ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
		private IGxCollection AV8ExpandCollapseInfoCol ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Field ))]
		private IGxCollection AV18Fields ;
		private Sdtgxpl_Field AV17Field ;
		private Sdtgxpl_Recordset AV13Recordset ;
		private Sdtgxpl_Value AV15Value ;
	}

}
