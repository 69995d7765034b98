/*
 * Splits a colon-separated string into an SdtOpenObjectAction, filling knowledge base name,
 * version id, object type and object id from its first four parts in order. The execute and
 * executeUdp methods reset the action, call initialize, then run the parse synchronously.
 * executeSubmit instead prepares a separate instance and queues its parse on the thread pool. Each
 * parse ends in cleanup, which closes connections only for an instance that created its own
 * context.
 */
using System;
using System.Data.SqlClient;
using System.Data.Common;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Application;
namespace GeneXus.Programs
{
	public class parseopenobjectactiondata : GXProcedure
	{
		/// <summary>
		/// A standalone instance builds and owns its context, so IsMain is set and cleanup will
		/// close its connections.
		/// </summary>
		public parseopenobjectactiondata( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Shares the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public parseopenobjectactiondata( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_string ,
							 out SdtOpenObjectAction aP1_OpenObjectAction )
		{
			this.AV8string = aP0_string;
			this.AV9OpenObjectAction = new SdtOpenObjectAction(context) ;
			initialize();
			executePrivate();
			aP1_OpenObjectAction=this.AV9OpenObjectAction;
		}


		public SdtOpenObjectAction executeUdp( string aP0_string )
		{
			this.AV8string = aP0_string;
			this.AV9OpenObjectAction = new SdtOpenObjectAction(context) ;
			initialize();
			executePrivate();
			aP1_OpenObjectAction=this.AV9OpenObjectAction;
			return AV9OpenObjectAction ;
		}

		public void executeSubmit( string aP0_string ,
								   out SdtOpenObjectAction aP1_OpenObjectAction )
		{
			parseopenobjectactiondata objparseopenobjectactiondata;
			objparseopenobjectactiondata = new parseopenobjectactiondata();
			objparseopenobjectactiondata.AV8string = aP0_string;
			objparseopenobjectactiondata.AV9OpenObjectAction = new SdtOpenObjectAction(context) ;
			objparseopenobjectactiondata.context.SetSubmitInitialConfig(context);
			objparseopenobjectactiondata.initialize();
			// The queued instance parses on a pool thread, and any exception there goes to the
			// event log instead of the caller.
			System.Threading.ThreadPool.QueueUserWorkItem( new System.Threading.WaitCallback(executePrivateCatch), objparseopenobjectactiondata);
			aP1_OpenObjectAction=this.AV9OpenObjectAction;
		}

		private void executePrivateCatch( object stateInfo)
		{
			try
			{
				((parseopenobjectactiondata)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 2"  , e );
			}
		}

		void executePrivate()
		{
			// For example, "kb:3:Transaction:42" yields name kb, version 3, type Transaction and
			// id 42, while "kb:3" sets only the first two and leaves the rest unchanged.
			AV10str = GxRegex.Split(AV8string, ":");
			if ( AV10str.Count > 0 )
			{
				AV9OpenObjectAction.gxTpr_Kbname = AV10str.GetString(1);
			}
			if ( AV10str.Count > 1 )
			{
				AV9OpenObjectAction.gxTpr_Versionid = (short)(NumberUtil.Val( AV10str.GetString(2), "."));
			}
			if ( AV10str.Count > 2 )
			{
				AV9OpenObjectAction.gxTpr_Objecttype = AV10str.GetString(3);
			}
			if ( AV10str.Count > 3 )
			{
				AV9OpenObjectAction.gxTpr_Objectid = (long)(NumberUtil.Val( AV10str.GetString(4), "."));
			}
			cleanup();
		}

		public void cleanup( )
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
		/// Must run before executePrivate, since the split result is stored in the collection
		/// created here.
		/// </summary>
		public override void initialize( )
		{
			AV10str = new GxSimpleCollection();
			context.Gx_err = 0;
		}

		private string AV8string ;
		private SdtOpenObjectAction AV9OpenObjectAction ;
		[ObjectCollection(ItemType=typeof( string ))]
		private IGxCollection AV10str ;
		private SdtOpenObjectAction aP1_OpenObjectAction ;
	}

}
