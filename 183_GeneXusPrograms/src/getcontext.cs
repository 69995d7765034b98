/*
 * Produces an SdtGxContext describing the current session by running getcontext_impl with
 * redirection turned on and handing its result back to the caller. The synchronous entry points
 * build a fresh SdtGxContext, reset the error code in initialize, run executePrivate and copy the
 * filled object out. executeSubmit instead prepares a separate instance and queues it on a
 * thread-pool worker.
 */
using GeneXus.Application;
using GeneXus.Cryptography;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using GeneXus.Reorg;
using GeneXus.XML;
using GeneXus.Procedure;
using GeneXus.Security;
using GeneXus.Services;
using GeneXus.Utils;
using System;
using System.Xml.Serialization;
using System.Web;
using System.Web.SessionState;
using GeneXus.WebControls;
using System.Web.Security;
using GeneXus.Programs;
using GeneXus.Procedure;
using GeneXus.DataAccess;
using System.Web.Services;
using System.Threading;
using System.Xml.Linq;
namespace GeneXus.Programs {
		public class getcontext : GXProcedure
	{
		bool AV14redirect;
		bool AV15redirected;
		SdtGxContext aP0_GxContext;
		SdtGxContext GxContext;
		/// <summary>
		/// Creates its own context and loads the data stores; IsMain set to true makes cleanup
		/// close that context's connections.
		/// </summary>
		public getcontext( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("IDE_WEB");
		}

		/// <summary>
		/// Reuses the caller's context; IsMain false keeps cleanup from closing connections the
		/// caller still owns.
		/// </summary>
		public getcontext( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out SdtGxContext aP0_GxContext )
		{
			this.GxContext = new SdtGxContext(context) ;
			initialize();
			executePrivate();
			aP0_GxContext=this.GxContext;
		}

		public SdtGxContext executeUdp( )
		{
			this.GxContext = new SdtGxContext(context) ;
			initialize();
			executePrivate();
			aP0_GxContext=this.GxContext;
			return GxContext ;
		}

		public void executeSubmit( out SdtGxContext aP0_GxContext )
		{
			getcontext objgetcontext;
			objgetcontext = new getcontext();
			objgetcontext.GxContext = new SdtGxContext(context) ;
			objgetcontext.context.SetSubmitInitialConfig(context);
			objgetcontext.initialize();
			// QueueUserWorkItem returns at once, so this method does not wait for the queued
			// instance to finish.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgetcontext);
			aP0_GxContext=this.GxContext;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((getcontext)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// An exception on the worker thread has no caller to reach, so it is written to
				// the event log instead.
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV14redirect = true;
			// Passing true lets the implementation set a redirect location when no user is logged
			// in on a secure server or when an action is pending in the session.
			new getcontext_impl(context ).execute( AV14redirect, out  AV15redirected, out  GxContext) ;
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

	}

}
