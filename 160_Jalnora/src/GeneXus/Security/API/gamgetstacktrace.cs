/*
 * Captures the current call stack with Environment.StackTrace and reports it through the context
 * as a status message prefixed "GAMTrace-Caller:". It runs in one of two ways: inline through
 * execute on the caller's context, or through executeSubmit on a thread-pool worker with its own
 * context. In both paths initialize runs before executePrivate, which ends in cleanup.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;

namespace GeneXus.Security.API {
	public class gamgetstacktrace:GXProcedure
	{
		public gamgetstacktrace( )
      {
         context = new GxContext();
         DataStoreUtil.LoadDataStores(context);
         // IsMain marks that this instance owns its context, so cleanup closes that context's
         // connections.
         IsMain = true;
			context.SetDefaultTheme("Modern");
      }

      public gamgetstacktrace( IGxContext context )
      {
         this.context = context;
			// The caller's context is shared, and IsMain false leaves its connections open at
			// cleanup.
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
			gamgetstacktrace objgamgetstacktrace;
			objgamgetstacktrace = new gamgetstacktrace();
			objgamgetstacktrace.context.SetSubmitInitialConfig(context);
			objgamgetstacktrace.initialize();
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)), objgamgetstacktrace);
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamgetstacktrace)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
			}
		}

		private void executePrivate( )
		{
			// The trace includes this procedure's own frames above those of its caller.
			AV8String = Environment.StackTrace;
			context.StatusMessage( "GAMTrace-Caller:"+StringUtil.Trim( AV8String));
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			if ( IsMain )
			{
				context.CloseConnections();
			}
			ExitApp();
		}

		protected void CloseOpenCursors( )
		{
		}

		public override void initialize( )
		{
			AV8String = "";
			context.Gx_err = 0;
		}

		private string AV8String;
	}
}
