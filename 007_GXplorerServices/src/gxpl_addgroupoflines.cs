/*
 * Runs gxpl_addlines over a group of lines, pairing each line with the subtotal line at the same
 * position. Positions whose field info is marked as a client-side formula are skipped. LinesGroup,
 * SubtotalLinesGroup and DataFieldsInfo.Info are all read by the same 1-based index, so their
 * entries must line up position by position. Callers use execute to run inline, or executeSubmit
 * to run a separate instance on a thread-pool thread.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
	public class gxpl_addgroupoflines : GXProcedure
	{
		/// <summary>
		/// Creates its own context and marks the run as main, so cleanup closes that context's
		/// connections when the work ends.
		/// </summary>
		public gxpl_addgroupoflines( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX");
		}

		/// <summary>
		/// Shares the caller's context; IsMain stays false so cleanup leaves the caller's
		/// connections open.
		/// </summary>
		public gxpl_addgroupoflines( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( IGxCollection aP0_LinesGroup ,
							 IGxCollection aP1_SubtotalLinesGroup ,
							 Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
							 int aP3_TotGroups )
		{
			this.AV8LinesGroup = aP0_LinesGroup;
			this.AV9SubtotalLinesGroup = aP1_SubtotalLinesGroup;
			this.AV14DataFieldsInfo = aP2_DataFieldsInfo;
			this.AV15TotGroups = aP3_TotGroups;
			initialize();
			executePrivate();
		}

		/// <summary>
		/// Fills a fresh instance and queues it, so this instance's fields are not used by the
		/// background run.
		/// </summary>
		public void executeSubmit( IGxCollection aP0_LinesGroup ,
								   IGxCollection aP1_SubtotalLinesGroup ,
								   Sdtgxpl_DataFieldsInfo aP2_DataFieldsInfo ,
								   int aP3_TotGroups )
		{
			gxpl_addgroupoflines objgxpl_addgroupoflines;
			objgxpl_addgroupoflines = new gxpl_addgroupoflines();
			objgxpl_addgroupoflines.AV8LinesGroup = aP0_LinesGroup;
			objgxpl_addgroupoflines.AV9SubtotalLinesGroup = aP1_SubtotalLinesGroup;
			objgxpl_addgroupoflines.AV14DataFieldsInfo = aP2_DataFieldsInfo;
			objgxpl_addgroupoflines.AV15TotGroups = aP3_TotGroups;
			objgxpl_addgroupoflines.context.SetSubmitInitialConfig(context);
			objgxpl_addgroupoflines.initialize();
			// Exceptions thrown during the background run are logged to the event log and do not
			// reach the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback( executePrivateCatch )),objgxpl_addgroupoflines);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_addgroupoflines)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// The loop bound comes from LinesGroup alone; with an empty group no call to
			// gxpl_addlines is made.
			AV12TotLinesPerGroup = AV8LinesGroup.Count;
			AV13i = 1;
			while ( AV13i <= AV12TotLinesPerGroup )
			{
				if ( ! ((Sdtgxpl_DataFieldsInfo_InfoItem)AV14DataFieldsInfo.gxTpr_Info.Item(AV13i)).gxTpr_Isclientsideformula )
				{
					AV10Line_ = ((Sdtgxpl_Line)AV8LinesGroup.Item(AV13i));
					AV11LineSubtotal = ((Sdtgxpl_Line)AV9SubtotalLinesGroup.Item(AV13i));
					// Every call passes the group count with the fixed arguments 1 and "Rows"; the
					// subtotal line goes by reference.
					new gxpl_addlines(context ).execute( AV10Line_, ref  AV11LineSubtotal,  AV14DataFieldsInfo,  AV15TotGroups,  1,  "Rows") ;
				}
				AV13i = (int)(AV13i+1);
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
			AV10Line_ = new Sdtgxpl_Line(context);
			AV11LineSubtotal = new Sdtgxpl_Line(context);
			context.Gx_err = 0;
		}

		private int AV15TotGroups ;
		private int AV12TotLinesPerGroup ;
		private int AV13i ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
		private IGxCollection AV8LinesGroup ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_Line ))]
		private IGxCollection AV9SubtotalLinesGroup ;
		private Sdtgxpl_Line AV10Line_ ;
		private Sdtgxpl_Line AV11LineSubtotal ;
		private Sdtgxpl_DataFieldsInfo AV14DataFieldsInfo ;
	}

}
