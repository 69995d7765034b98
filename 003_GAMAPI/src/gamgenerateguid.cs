/*
 * Produces a new random GUID string. execute returns it through an out parameter and executeUdp as
 * a return value; both reset the field, call initialize, then executePrivate, which creates the
 * GUID and runs cleanup. executeSubmit queues that work on a thread-pool worker using a fresh
 * instance. The parameterless constructor owns its context, so cleanup closes its connections; the
 * other shares the caller's context and leaves them open.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
namespace GAM.API
{
	public class gamgenerateguid : GXProcedure
	{
		public gamgenerateguid( )
		{
			context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamgenerateguid( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( out string aP0_GUID )
		{
			this.AV8GUID = "" ;
			initialize();
			executePrivate();
			aP0_GUID=this.AV8GUID;
		}

		public string executeUdp( )
		{
			this.AV8GUID = "" ;
			initialize();
			executePrivate();
			aP0_GUID=this.AV8GUID;
			return AV8GUID ;
		}

		public void executeSubmit( out string aP0_GUID )
		{
			gamgenerateguid objgamgenerateguid;
			objgamgenerateguid = new gamgenerateguid();
			objgamgenerateguid.AV8GUID = "" ;
			objgamgenerateguid.context.SetSubmitInitialConfig(context);
			objgamgenerateguid.initialize();
			// The queued work runs on the new instance, whose context takes this one's submit
			// settings; exceptions there are written to the event log, not thrown.
			System.Threading.ThreadPool.QueueUserWorkItem(GeneXus.Procedure.GXProcedure.PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamgenerateguid);
			aP0_GUID=this.AV8GUID;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgenerateguid)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr" , e);
			}
		}

		void executePrivate( )
		{
			// The default format is 36 characters: 32 hex digits in five hyphen-separated groups.
			AV8GUID = System.Guid.NewGuid().ToString();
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

		private string AV8GUID ;
		private string aP0_GUID ;
	}

}
