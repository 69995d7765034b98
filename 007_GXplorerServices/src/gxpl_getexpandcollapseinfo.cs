/*
 * Finds the first entry in a collection of expand/collapse entries whose data field equals a given
 * name, and reports whether one was found along with that entry. Each entry point (execute,
 * executeUdp and executeSubmit) stores the inputs in instance fields and then calls initialize to
 * reset the context error code. It then calls executePrivate, which scans the collection and ends
 * with cleanup.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
	public class gxpl_getexpandcollapseinfo : GXProcedure
	{
		/// <summary>
		/// Standalone use creates and owns a new context, so IsMain is true and cleanup closes that
		/// context's connections.
		/// </summary>
		public gxpl_getexpandcollapseinfo( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX") ;
		}

		/// <summary>
		/// Nested use shares the caller's context. IsMain is false so that cleanup does not close
		/// connections the caller still needs.
		/// </summary>
		public gxpl_getexpandcollapseinfo( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_DataField ,
							 IGxCollection aP1_ExpandCollapseInfoCol ,
							 out bool aP2_Found ,
							 out Sdtgxpl_ExpandCollapseInfo aP3_ExpandCollapseInfo )
		{
			this.AV8DataField = aP0_DataField;
			this.AV11ExpandCollapseInfoCol = aP1_ExpandCollapseInfoCol;
			this.AV9Found = false ;
			this.AV10ExpandCollapseInfo = new Sdtgxpl_ExpandCollapseInfo(context) ;
			initialize();
			executePrivate();
			aP2_Found=this.AV9Found;
			aP3_ExpandCollapseInfo=this.AV10ExpandCollapseInfo;
		}

		public Sdtgxpl_ExpandCollapseInfo executeUdp( string aP0_DataField ,
													  IGxCollection aP1_ExpandCollapseInfoCol ,
													  out bool aP2_Found )
		{
			this.AV8DataField = aP0_DataField;
			this.AV11ExpandCollapseInfoCol = aP1_ExpandCollapseInfoCol;
			this.AV9Found = false ;
			this.AV10ExpandCollapseInfo = new Sdtgxpl_ExpandCollapseInfo(context) ;
			initialize();
			executePrivate();
			aP2_Found=this.AV9Found;
			aP3_ExpandCollapseInfo=this.AV10ExpandCollapseInfo;
			return AV10ExpandCollapseInfo ;
		}

		/// <summary>
		/// Runs the lookup on a new instance on a thread-pool thread and returns without waiting.
		/// The new instance has its own context, seeded from this one's configuration.
		/// </summary>
		public void executeSubmit( string aP0_DataField ,
								   IGxCollection aP1_ExpandCollapseInfoCol ,
								   out bool aP2_Found ,
								   out Sdtgxpl_ExpandCollapseInfo aP3_ExpandCollapseInfo )
		{
			gxpl_getexpandcollapseinfo objgxpl_getexpandcollapseinfo;
			objgxpl_getexpandcollapseinfo = new gxpl_getexpandcollapseinfo();
			objgxpl_getexpandcollapseinfo.AV8DataField = aP0_DataField;
			objgxpl_getexpandcollapseinfo.AV11ExpandCollapseInfoCol = aP1_ExpandCollapseInfoCol;
			objgxpl_getexpandcollapseinfo.AV9Found = false ;
			objgxpl_getexpandcollapseinfo.AV10ExpandCollapseInfo = new Sdtgxpl_ExpandCollapseInfo(context) ;
			objgxpl_getexpandcollapseinfo.context.SetSubmitInitialConfig(context);
			objgxpl_getexpandcollapseinfo.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_getexpandcollapseinfo);
			aP2_Found=this.AV9Found;
			aP3_ExpandCollapseInfo=this.AV10ExpandCollapseInfo;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_getexpandcollapseinfo)stateInfo).executePrivate();
			}
			catch ( System.Exception e )
			{
				// Exceptions from the background run go to the event log instead of propagating,
				// because no caller waits on that thread.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV9Found = false;
			AV14GXV1 = 1;
			// The scan is 1-based and stops at the first match, so later duplicates are ignored.
			// With no match, Found stays false and the entry returned is the last one examined, or
			// the fresh empty entry when the collection is empty.
			while ( AV14GXV1 <= AV11ExpandCollapseInfoCol.Count )
			{
				AV10ExpandCollapseInfo = ((Sdtgxpl_ExpandCollapseInfo)AV11ExpandCollapseInfoCol.Item(AV14GXV1));
				// A StrCmp result of 0 means the names are equal. For example, looking up
				// "Country" in entries for "Year" and "Country" matches at position 2 and stops
				// there.
				if ( StringUtil.StrCmp(AV10ExpandCollapseInfo.gxTpr_Datafield, AV8DataField) == 0 )
				{
					AV9Found = true;
					if (true) break;
				}
				AV14GXV1 = (int)(AV14GXV1+1);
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
			context.Gx_err = 0;
		}

		private int AV14GXV1 ;
		private string AV8DataField ;
		private bool AV9Found ;
		private bool aP2_Found ;
		private Sdtgxpl_ExpandCollapseInfo aP3_ExpandCollapseInfo ;
		[ObjectCollection(ItemType=typeof( Sdtgxpl_ExpandCollapseInfo ))]
		private IGxCollection AV11ExpandCollapseInfoCol ;
		private Sdtgxpl_ExpandCollapseInfo AV10ExpandCollapseInfo ;
	}

}
