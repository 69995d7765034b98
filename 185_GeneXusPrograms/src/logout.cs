/*
 * Marks the session as just logged out, clears its stored context and sets the redirect to
 * main.aspx. executePrivate sets the JustLoggedOut flag, then runs clearcontext synchronously on
 * the same context, so both act on one session and the nested run, not being main, does not close
 * the shared connections. execute needs initialize to fetch the session first, while executeSubmit
 * queues a freshly initialized instance on the thread pool.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Http;
using GeneXus.Data.NTier;
using System.Threading;
namespace GeneXus.Programs {
	public class logout : GXProcedure {
		public logout( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			context.SetDefaultTheme("IDE_WEB");
			IsMain = true;
		}

		public logout( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( )
		{
			initialize();
			executePrivate();
		}

		public void executeSubmit( )
		{
			logout objlogout;
			objlogout = new logout();
			objlogout.context.SetSubmitInitialConfig(context);
			objlogout.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objlogout);
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((logout)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Exceptions from the background run are written to the event log, since no caller
				// waits on that thread to receive them.
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			AV8webSession.Set("JustLoggedOut", "true");
			new clearcontext(context ).execute();
			context.wjLoc = "main.aspx" ;
			context.wjLocDisableFrm = 1;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if (IsMain)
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
			AV8webSession = context.GetSession();
			context.Gx_err = 0;
		}

		private IGxSession AV8webSession ;
	}

}
