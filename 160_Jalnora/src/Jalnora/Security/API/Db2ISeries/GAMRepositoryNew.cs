/*
 * Creates a new repository by passing a RepositoryCreate SDT to gamrepositorynewinternal with both
 * boolean arguments set to true. It returns the new repository SDT, an OK flag and a collection of
 * ErrorSDT items. The execute, executeUdp and executeSubmit entry points each set default outputs:
 * an empty RepositoryNew, isOK false and an empty error collection. The internal call's out
 * arguments then overwrite those defaults. executeUdp returns the error collection directly, and
 * executeSubmit runs the work on a thread-pool thread.
 */
#pragma warning disable 219
namespace Jalnora.Security.API.Db2ISeries
{
	using System;
	using GeneXus.Application;
	using GeneXus.Data;
	using GeneXus.Data.NTier;
	using GeneXus.Data.NTier.ADO;
	using GeneXus.Procedure;
	using GeneXus.Reorg;
	using GeneXus.Resources;
	using GeneXus.Search;
	using System.Threading;
	using GeneXus.Utils;
	using GeneXus.Web.Security;
	using IBM.Data.DB2.iSeries;
	public class gamrepositorynew : GXProcedure
	{
		public gamrepositorynew( )
		{
			context = new GeneXus.Application.GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the given context as is rather than cloning it, so this procedure shares its
		/// caller's connections and state.
		/// </summary>
		public gamrepositorynew( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
							 out SdtRepositoryCreateNewSDT aP1_RepositoryNew ,
							 out bool aP2_isOK ,
							 out IGxCollection aP3_Errors )
		{
			this.AV46RepositoryCreate = aP0_RepositoryCreate;
			this.AV47RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
			this.AV62isOK = false ;
			this.AV61Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_RepositoryNew=this.AV47RepositoryNew;
			aP2_isOK=this.AV62isOK;
			aP3_Errors=this.AV61Errors;
		}

		public IGxCollection executeUdp( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
										 out SdtRepositoryCreateNewSDT aP1_RepositoryNew ,
										 out bool aP2_isOK )
		{
			this.AV46RepositoryCreate = aP0_RepositoryCreate;
			this.AV47RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
			this.AV62isOK = false ;
			this.AV61Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			initialize();
			executePrivate();
			aP1_RepositoryNew=this.AV47RepositoryNew;
			aP2_isOK=this.AV62isOK;
			aP3_Errors=this.AV61Errors;
			return AV61Errors ;
		}

		/// <summary>
		/// The out values here come from this instance's fields, not from the queued worker, so the
		/// worker's results never reach this caller.
		/// </summary>
		public void executeSubmit( SdtRepositoryCreateSDT aP0_RepositoryCreate ,
								   out SdtRepositoryCreateNewSDT aP1_RepositoryNew ,
								   out bool aP2_isOK ,
								   out IGxCollection aP3_Errors )
		{
			gamrepositorynew objgamrepositorynew;
			objgamrepositorynew = new gamrepositorynew();
			objgamrepositorynew.AV46RepositoryCreate = aP0_RepositoryCreate;
			objgamrepositorynew.AV47RepositoryNew = new SdtRepositoryCreateNewSDT(context) ;
			objgamrepositorynew.AV62isOK = false ;
			objgamrepositorynew.AV61Errors = new GxObjectCollection( context, "ErrorSDT", "jalnora.security", "SdtErrorSDT", "Jalnora.Security.API.Db2ISeries") ;
			objgamrepositorynew.context.SetSubmitInitialConfig(context);
			objgamrepositorynew.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objgamrepositorynew);
			aP1_RepositoryNew=this.AV47RepositoryNew;
			aP2_isOK=this.AV62isOK;
			aP3_Errors=this.AV61Errors;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamrepositorynew)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			// The out arguments replace the default RepositoryNew, flag and error collection
			// prepared by the entry point.
			new gamrepositorynewinternal(context ).execute( AV46RepositoryCreate, true, true, out  AV47RepositoryNew, out  AV62isOK, out  AV61Errors) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Connections are closed only when this procedure created its own context.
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
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private bool AV62isOK ;
		private SdtRepositoryCreateNewSDT aP1_RepositoryNew ;
		private bool aP2_isOK ;
		private IGxCollection aP3_Errors ;
		[ObjectCollection(ItemType=typeof( SdtErrorSDT ))]
		private IGxCollection AV61Errors ;
		private SdtRepositoryCreateSDT AV46RepositoryCreate ;
		private SdtRepositoryCreateNewSDT AV47RepositoryNew ;
	}

}
