/*
 * Loads the server-side connection cache that is kept in the web session. initialize takes the
 * session from the context. executePrivate then fills a fresh SdtCacheConnectionSrv from the XML
 * stored under the "GAMConnectionSrv" key and runs cleanup. execute and executeUdp do this on the
 * calling thread and hand back the cache and an error object; executeSubmit does it on a
 * thread-pool worker with a separate instance.
 */
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Http;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;
namespace GAM.API
{
	public class gamgetconnectionsrv : GXProcedure
	{
		private IGxSession AV11WebSession;
		private SdtCacheConnectionSrv aP0_GAMConnectionSrv;
		private SdtErrorSDT aP1_GAMError;
		private SdtCacheConnectionSrv AV13GAMConnectionSrv;
		private SdtErrorSDT AV8GAMError;
		/// <summary>
		/// Builds its own context and marks the instance as main, so cleanup also closes that
		/// context's connections.
		/// </summary>
		public gamgetconnectionsrv()
		{
			context = new GeneXus.Application.GxContext(); ;
			DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context object directly, and IsMain false leaves its connections open
		/// after cleanup.
		/// </summary>
		public gamgetconnectionsrv(GeneXus.Application.IGxContext context)
		{
			this.context = context;
			IsMain = false;
		}

		public void release()
		{
		}

		/// <summary>
		/// initialize must run before executePrivate, because it sets AV11WebSession, which
		/// executePrivate reads.
		/// </summary>
		public void execute(out SdtCacheConnectionSrv aP0_GAMConnectionSrv, out SdtErrorSDT aP1_GAMError)
		{
			this.AV13GAMConnectionSrv = new SdtCacheConnectionSrv(context) ;
			this.AV8GAMError = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP0_GAMConnectionSrv=this.AV13GAMConnectionSrv;
			aP1_GAMError=this.AV8GAMError;
		}

		public SdtErrorSDT executeUdp(out SdtCacheConnectionSrv aP0_GAMConnectionSrv)
		{
			this.AV13GAMConnectionSrv = new SdtCacheConnectionSrv(context) ;
			this.AV8GAMError = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP0_GAMConnectionSrv=this.AV13GAMConnectionSrv;
			aP1_GAMError=this.AV8GAMError;
			return AV8GAMError ;
		}

		public void executeSubmit(out SdtCacheConnectionSrv aP0_GAMConnectionSrv, out SdtErrorSDT aP1_GAMError)
		{
			gamgetconnectionsrv objgamgetconnectionsrv;
			objgamgetconnectionsrv = new gamgetconnectionsrv();
			objgamgetconnectionsrv.AV13GAMConnectionSrv = new SdtCacheConnectionSrv(context) ;
			objgamgetconnectionsrv.AV8GAMError = new SdtErrorSDT(context) ;
			objgamgetconnectionsrv.context.SetSubmitInitialConfig(context);
			objgamgetconnectionsrv.initialize();
			// Exceptions on the worker are written to the event log by executePrivateCatch and are
			// not raised to the caller.
			ThreadPool.QueueUserWorkItem(PropagateCulture(new WaitCallback(executePrivateCatch)), objgamgetconnectionsrv);
			aP0_GAMConnectionSrv=this.AV13GAMConnectionSrv;
			aP1_GAMError=this.AV8GAMError;
		}

		private void executePrivateCatch(object stateInfo)
		{
			try
			{
				((gamgetconnectionsrv)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}
		private void executePrivate()
		{
			AV13GAMConnectionSrv.FromXml(AV11WebSession.Get("GAMConnectionSrv"), "");
			cleanup( );
		}

		public override void cleanup()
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

		public override void initialize()
		{
			AV11WebSession = context.GetSession();
			context.Gx_err = 0;
		}

	}

}
