/*
 * Replaces identifiers inside a query-info object with the data stored for them in the web
 * session. A non-empty Sqlsentence is treated as a key and swapped for the session entry
 * "gxqrySQLSentence_" plus that key. A non-empty connection-info Name keys the entry
 * "gxqryConnectionInfo_" plus the name. That entry's JSON is loaded into a connection-info object,
 * which then replaces the original one. An empty identifier leaves its part of the query info
 * untouched.
 */
using System;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GXplorer.Services
{
    public class gxpl_dereferencequeryinfo : GXProcedure
	{
		public gxpl_dereferencequeryinfo( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
            context.SetDefaultTheme("GeneXusX");
        }

        public gxpl_dereferencequeryinfo(IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		/// <summary>
		/// The query info passed in is rewritten in place and returned through the same ref
		/// parameter.
		/// </summary>
		public void execute( ref Sdtgxpl_QueryInfo aP0_QueryInfo )
		{
			this.AV8QueryInfo = aP0_QueryInfo;
			initialize();
			executePrivate();
			aP0_QueryInfo=this.AV8QueryInfo;
		}

		public Sdtgxpl_QueryInfo executeUdp( )
		{
			this.AV8QueryInfo = new Sdtgxpl_QueryInfo(context);
			initialize();
			executePrivate();
			aP0_QueryInfo=this.AV8QueryInfo;
			return AV8QueryInfo ;
		}

		public void executeSubmit( ref Sdtgxpl_QueryInfo aP0_QueryInfo )
		{
			gxpl_dereferencequeryinfo objgxpl_dereferencequeryinfo;
			objgxpl_dereferencequeryinfo = new gxpl_dereferencequeryinfo();
			objgxpl_dereferencequeryinfo.AV8QueryInfo = aP0_QueryInfo;
			objgxpl_dereferencequeryinfo.context.SetSubmitInitialConfig(context);
			objgxpl_dereferencequeryinfo.initialize();
			// The separate instance works on the same query-info reference, so its properties may
			// still be changing after this method has returned.
			System.Threading.ThreadPool.QueueUserWorkItem(PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgxpl_dereferencequeryinfo);
			aP0_QueryInfo=objgxpl_dereferencequeryinfo.AV8QueryInfo;
		}

		void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gxpl_dereferencequeryinfo)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The incoming Sqlsentence holds a session key, not SQL text, until the assignment
			// below replaces it.
			AV12SQLSentenceId = AV8QueryInfo.gxTpr_Sqlsentence;
			if ( StringUtil.StrCmp(AV12SQLSentenceId, "") != 0 )
			{
				// Example: a sentence id of "Q1" is replaced by whatever the session holds under
				// "gxqrySQLSentence_Q1".
				AV8QueryInfo.gxTpr_Sqlsentence = AV9WebSession.Get("gxqrySQLSentence_" + AV12SQLSentenceId);
			}
			AV13ConnectionInfoId = AV8QueryInfo.gxTpr_Connectioninfo.gxTpr_Name;
			if ( StringUtil.StrCmp(AV13ConnectionInfoId, "") != 0 )
			{
				AV10ConnectionInfoJSON = AV9WebSession.Get("gxqryConnectionInfo_" + AV13ConnectionInfoId);
				// The connection-info object is created in initialize, so the JSON is loaded into
				// that instance before it is assigned to the query info.
				AV11ConnectionInfo.FromJSonString(AV10ConnectionInfoJSON);
				AV8QueryInfo.gxTpr_Connectioninfo = AV11ConnectionInfo;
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

		protected void CloseOpenCursors()
		{
		}

		public override void initialize( )
		{
			AV12SQLSentenceId = "";
			// The session handle is captured here, so initialize must run before executePrivate
			// reads from it.
			AV9WebSession = context.GetSession();
			AV13ConnectionInfoId = "";
			AV10ConnectionInfoJSON = "";
			AV11ConnectionInfo = new Sdtgxpl_ConnectionInfo(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		string AV12SQLSentenceId ;
		string AV13ConnectionInfoId ;
		string AV10ConnectionInfoJSON ;
		IGxSession AV9WebSession ;
		Sdtgxpl_QueryInfo aP0_QueryInfo ;
		Sdtgxpl_QueryInfo AV8QueryInfo ;
		Sdtgxpl_ConnectionInfo AV11ConnectionInfo ;
	}

}
