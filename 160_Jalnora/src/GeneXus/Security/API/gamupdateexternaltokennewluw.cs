/*
 * Runs gamupdateexternaltoken on its own context so that its database work forms a unit separate
 * from the caller's. The session is passed by reference and returned as the called procedure
 * leaves it. DisconnectAtCleanup is set in both constructors.
 */
using System;
using System.Threading;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GeneXus.Security.API
{
	public class gamupdateexternaltokennewluw : GXProcedure
	{
		public gamupdateexternaltokennewluw( )
		{
			DisconnectAtCleanup = true;
			context = new GxContext(  );
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// The context is cloned with UtlClone instead of shared, so commits or rollbacks in this
		/// procedure do not act on the caller's transaction.
		/// </summary>
		public gamupdateexternaltokennewluw( IGxContext context )
		{
			DisconnectAtCleanup = true;
			context = context.UtlClone();
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtCacheRepository aP0_CacheRepository ,
                           ref SdtSessionSDT aP1_Session )
		{
			this.AV8CacheRepository = aP0_CacheRepository;
			this.AV9Session = aP1_Session;
			initialize();
			executePrivate();
			aP1_Session=this.AV9Session;
		}

		public SdtSessionSDT executeUdp( SdtCacheRepository aP0_CacheRepository )
		{
			// The aP1_Session field only serves as the ref argument; the updated session is
			// returned from AV9Session.
			execute(aP0_CacheRepository, ref aP1_Session);
			return AV9Session ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
                                 ref SdtSessionSDT aP1_Session )
		{
			gamupdateexternaltokennewluw objgamupdateexternaltokennewluw;
			objgamupdateexternaltokennewluw = new gamupdateexternaltokennewluw();
			objgamupdateexternaltokennewluw.AV8CacheRepository = aP0_CacheRepository;
			objgamupdateexternaltokennewluw.AV9Session = aP1_Session;
			objgamupdateexternaltokennewluw.context.SetSubmitInitialConfig(context);
			objgamupdateexternaltokennewluw.initialize();
			// The caller's ref session is reassigned from this instance's field rather than the
			// worker's, and this happens before the queued work runs.
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamupdateexternaltokennewluw);
			aP1_Session=this.AV9Session;
		}

		void executePrivateCatch( object stateInfo )
		{
			try
			{
				((gamupdateexternaltokennewluw)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus 17 U6 - Trunk", e);
			}
		}

		void executePrivate( )
		{
			// The session is passed by ref, so the procedure below can replace it.
			new gamupdateexternaltoken(context ).execute(  AV8CacheRepository, ref  AV9Session) ;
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
			context.Gx_err = 0;
		}

		private SdtSessionSDT aP1_Session ;
		private SdtCacheRepository AV8CacheRepository ;
		private SdtSessionSDT AV9Session ;
	}

}
