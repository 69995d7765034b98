/*
 * Blanks the "context" value in the current session, then releases resources. It runs either in
 * the caller's thread through execute, which calls initialize to fetch the session before
 * executePrivate uses it, or in the background through executeSubmit, which builds a fresh
 * instance with its own context, initializes it and queues that instance's executePrivate on the
 * thread pool.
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
	public class clearcontext : GXProcedure {
		public clearcontext( )
		{
			context = new GeneXus.Application.GxContext();
			DataStoreUtil.LoadDataStores(context);
			context.SetDefaultTheme("IDE_WEB");
			IsMain = true;
		}

		public clearcontext( IGxContext context )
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
			clearcontext objclearcontext;
			objclearcontext = new clearcontext();
			objclearcontext.context.SetSubmitInitialConfig(context);
			objclearcontext.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objclearcontext);
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((clearcontext)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		void executePrivate( )
		{
			// The key is kept and set to an empty string, not removed.
			AV8Session.Set("context", "") ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance built by the parameterless constructor owns its context, so one
			// that shares a caller's context leaves the connections open for that caller.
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
			AV8Session = context.GetSession();
			context.Gx_err = 0;
		}

		private IGxSession AV8Session ;
	}

}
