/*
 * Builds the key for a query by joining a data store name and an SQL sentence into one string.
 * execute hands the key back through an out parameter and executeUdp returns it directly.
 * executeSubmit runs the same work on a separate instance on a thread-pool thread.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
namespace GXplorer.Services
{
	public class gxpl_recordsetquerykey : GXProcedure
	{
		/// <summary>
		/// The standalone constructor creates its own context and loads the data stores. IsMain
		/// makes cleanup close those connections.
		/// </summary>
		public gxpl_recordsetquerykey( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("GeneXusX") ;
		}

		public gxpl_recordsetquerykey( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_DSName ,
							 string aP1_SQLSentence ,
							 out string aP2_Key )
		{
			this.AV8DSName = aP0_DSName;
			this.AV9SQLSentence = aP1_SQLSentence;
			this.AV10Key = "" ;
			initialize();
			executePrivate();
			aP2_Key=this.AV10Key;
		}

		public string executeUdp( string aP0_DSName ,
								  string aP1_SQLSentence )
		{
			this.AV8DSName = aP0_DSName;
			this.AV9SQLSentence = aP1_SQLSentence;
			this.AV10Key = "" ;
			initialize();
			executePrivate();
			aP2_Key=this.AV10Key;
			return AV10Key ;
		}

		public void executeSubmit( string aP0_DSName ,
								   string aP1_SQLSentence ,
								   out string aP2_Key )
		{
			gxpl_recordsetquerykey objgxpl_recordsetquerykey;
			objgxpl_recordsetquerykey = new gxpl_recordsetquerykey();
			objgxpl_recordsetquerykey.AV8DSName = aP0_DSName;
			objgxpl_recordsetquerykey.AV9SQLSentence = aP1_SQLSentence;
			objgxpl_recordsetquerykey.AV10Key = "" ;
			objgxpl_recordsetquerykey.context.SetSubmitInitialConfig(context);
			objgxpl_recordsetquerykey.initialize();
			// Returns without waiting for the queued work; any exception it throws is written to
			// the event log.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_recordsetquerykey);
			aP2_Key=this.AV10Key;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gxpl_recordsetquerykey)stateInfo).executePrivate();
			}
			catch ( System.Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// Plain concatenation with no separator. For example, data store "Default" and "SELECT
			// * FROM T" give "DefaultSELECT * FROM T".
			AV10Key = AV8DSName+AV9SQLSentence;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure owns the context, so a
			// caller-supplied context stays open.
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

		private string AV8DSName ;
		private string AV9SQLSentence ;
		private string AV10Key ;
		private string aP2_Key ;
	}

}
