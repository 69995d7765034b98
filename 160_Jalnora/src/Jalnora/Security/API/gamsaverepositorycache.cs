/*
 * Loads a repository's cache data by GUID and stores it in the repository cache. executePrivate
 * calls gamloadrepositorycache to fill the cache object and errors. Only when that call reports no
 * errors does it pass the object by reference to gamapirepositorycache with the operation SET,
 * whose errors then become the result. There is no success flag, so callers judge the outcome from
 * the error collection. executeSubmit runs the same work on a pool thread using a fresh instance
 * and its own context.
 */
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Utils;
using System;
using System.Threading;

namespace Jalnora.Security.API
{
	public class gamsaverepositorycache : GXProcedure
	{
		public gamsaverepositorycache()
		{
			// Standalone use: a private context whose connections cleanup closes.
			this.context = new GxContext();
			DataStoreUtil.LoadDataStores( context);
			this.IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		public gamsaverepositorycache( IGxContext context )
		{
			// Nested use: the caller's context is shared and its connections are left open.
			this.context = context;
			this.IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( string aP0_RepositoryGUID ,
		                     out SdtCacheRepository aP1_CacheRepository ,
		                     out IGxCollection aP2_Errors )
		{
			this.AV32RepositoryGUID = aP0_RepositoryGUID;
			// Starts as an empty object; the load call replaces it through its out parameter.
			this.AV11CacheRepository = new SdtCacheRepository(context) ;
			this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV11CacheRepository;
			aP2_Errors=this.AV14Errors;
		}

		/// <summary>
		/// Same steps as execute, with the errors returned rather than passed out.
		/// </summary>
		public IGxCollection executeUdp( string aP0_RepositoryGUID ,
		                                 out SdtCacheRepository aP1_CacheRepository )
		{
			this.AV32RepositoryGUID = aP0_RepositoryGUID;
			this.AV11CacheRepository = new SdtCacheRepository(context) ;
			this.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			initialize();
			executePrivate();
			aP1_CacheRepository=this.AV11CacheRepository;
			aP2_Errors=this.AV14Errors;
			return AV14Errors ;
		}

		public void executeSubmit( string aP0_RepositoryGUID ,
		                           out SdtCacheRepository aP1_CacheRepository ,
		                           out IGxCollection aP2_Errors )
		{
			gamsaverepositorycache objgamsaverepositorycache;
			objgamsaverepositorycache = new gamsaverepositorycache();
			objgamsaverepositorycache.AV32RepositoryGUID = aP0_RepositoryGUID;
			objgamsaverepositorycache.AV11CacheRepository = new SdtCacheRepository(context) ;
			objgamsaverepositorycache.AV14Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API")  ;
			// Sets up the new instance's context from the caller's context before it runs on the
			// pool thread.
			objgamsaverepositorycache.context.SetSubmitInitialConfig(context);
			objgamsaverepositorycache.initialize();
			ThreadPool.QueueUserWorkItem(new WaitCallback(executePrivateCatch), objgamsaverepositorycache);
			aP1_CacheRepository=this.AV11CacheRepository;
			aP2_Errors=this.AV14Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamsaverepositorycache)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				// Pool-thread exceptions are logged and not rethrown.
				GXUtil.SaveToEventLog("GeneXus X Evolution 2 U2 HF", e);
			}
		}

		private void executePrivate( )
		{
			new gamloadrepositorycache(context ).execute(  AV32RepositoryGUID, out  AV11CacheRepository, out  AV14Errors) ;
			// When loading fails, SET is skipped, so nothing is written to the cache and the load
			// errors are what the caller sees.
			if ( AV14Errors.Count == 0 )
			{
				// ref lets the cache call hand back a changed object, and its out errors replace
				// the empty collection from the load.
				new gamapirepositorycache(context ).execute(  "SET", ref  AV11CacheRepository, out  AV14Errors) ;
			}
			cleanup();
		}

		public  void cleanup( )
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
			// Only resets the context error code; execute and executeUdp already create the cache
			// object and the error collection.
			context.Gx_err = 0;
		}

			private string AV32RepositoryGUID ;
			private SdtCacheRepository aP1_CacheRepository ;
			private IGxCollection aP2_Errors ;
			private SdtCacheRepository AV11CacheRepository ;
			[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
			private IGxCollection AV14Errors ;
	}

}
