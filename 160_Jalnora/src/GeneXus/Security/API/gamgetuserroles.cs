/*
 * Looks up the roles for a user in a cache repository. Auto-registered users get the roles of the
 * repository's anonymous user GUID, and other users get the roles for their own GUID. Both lookups
 * go through gamusergivenidgetroles, and gamconcaterrors merges their errors into one list. If the
 * lookup returns no roles and no errors, the repository's default roles are loaded instead.
 * execute runs the work on the calling thread, executeSubmit queues it on the thread pool, and
 * when tracing is enabled the inputs and results are written out as status messages.
 */
using GeneXus.Procedure;
using GeneXus.Application;
using GeneXus.Utils;
using System;
namespace GeneXus.Security.API {
	public class gamgetuserroles : GXProcedure {
		/// <summary>
		/// Standalone use: the procedure creates its own context and loads the data stores, and
		/// IsMain makes cleanup close connections.
		/// </summary>
		public gamgetuserroles( ) {
			context = new GeneXus.Application.GxContext( );
			GeneXus.Data.NTier.DataStoreUtil.LoadDataStores(context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Called from another procedure: the caller's context is shared, and IsMain is false so
		/// cleanup leaves the caller's connections open.
		/// </summary>
		public gamgetuserroles(IGxContext context) {
			this.context = context;
			IsMain = false;
		}

		public void release( ) {
		}
		public void execute(   SdtCacheRepository aP0_CacheRepository ,
							SdtUserSDT aP1_User ,
							out GeneXus.Utils.GXBaseCollection<SdtRoleSDT> aP2_Roles )
		{
			this.AV12CacheRepository = aP0_CacheRepository;
			this.AV10User = aP1_User;
			// initialize creates a fresh roles collection straight after this, so the one set here
			// is replaced before executePrivate runs.
			this.AV11Roles = new GeneXus.Utils.GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
			initialize();
			executePrivate();
			aP2_Roles=this.AV11Roles;
		}

		public GeneXus.Utils.GXBaseCollection<SdtRoleSDT> executeUdp( SdtCacheRepository aP0_CacheRepository ,
															SdtUserSDT aP1_User )
		{
			// The out argument lands in the private aP2_Roles field, and the value returned is
			// AV11Roles, which execute has just filled.
			execute(aP0_CacheRepository, aP1_User, out aP2_Roles);
			return AV11Roles ;
		}

		public void executeSubmit( SdtCacheRepository aP0_CacheRepository ,
									SdtUserSDT aP1_User ,
									out GeneXus.Utils.GXBaseCollection<SdtRoleSDT> aP2_Roles )
		{
			gamgetuserroles objgamgetuserroles;
			objgamgetuserroles = new gamgetuserroles();
			objgamgetuserroles.AV12CacheRepository = aP0_CacheRepository;
			objgamgetuserroles.AV10User = aP1_User;
			objgamgetuserroles.AV11Roles = new GeneXus.Utils.GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
			objgamgetuserroles.context.SetSubmitInitialConfig(context);
			objgamgetuserroles.initialize();
			// The lookup runs on a separate instance on a pool thread, and the out value is read
			// from this instance without waiting for that work.
			System.Threading.ThreadPool.QueueUserWorkItem( PropagateCulture(new System.Threading.WaitCallback(executePrivateCatch)),objgamgetuserroles);
			aP2_Roles=this.AV11Roles;
		}

		private void executePrivateCatch( Object stateInfo )
		{
			try
			{
				((gamgetuserroles)stateInfo).executePrivate();
			}
			catch (Exception e)
			{
				GeneXus.Utils.GXUtil.SaveToEventLog("GeneXus 17 U6 - Trunk", e);
				// The exception is logged and not rethrown on the pool thread.
			}
		}

		void executePrivate( )
		{
			// Any positive tracing level enables every trace message in this method.
			if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-==+++GAMGetUserRoles ====== START ---") ;
				context.StatusMessage( "GAMTrace-Parm1:"+AV12CacheRepository.gxTpr_Id) ;
				context.StatusMessage( "GAMTrace-Parm2:"+AV10User.gxTpr_Guid+"   IsAutoRegisteredUser:"+StringUtil.BoolToStr( AV10User.gxTpr_Isautoregistereduser)) ;
			}
			if ( AV10User.gxTpr_Isautoregistereduser )
			{
				new gamusergivenidgetroles(context ).execute(  AV12CacheRepository,  AV12CacheRepository.gxTpr_Anonymoususerguid,  true, out  AV11Roles, out  AV9Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
			}
			else
			{
				new gamusergivenidgetroles(context ).execute(  AV12CacheRepository,  AV10User.gxTpr_Guid,  true, out  AV11Roles, out  AV9Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
			}
			// The fallback needs both counts to be zero. A user with 0 roles and 0 errors gets the
			// default roles, while 0 roles and 1 error leaves the result empty.
			if ( (0==AV8Errors.Count) && (0==AV11Roles.Count) )
			{
				if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
				{
					context.StatusMessage( "GAMTrace- Load Default Role.") ;
				}
				new gamreturndefaultrepositoryroles(context ).execute(  AV12CacheRepository.gxTpr_Id,  AV12CacheRepository.gxTpr_Defaultroleid, out  AV11Roles, out  AV9Errors2) ;
				new gamconcaterrors(context ).execute( ref  AV8Errors,  AV9Errors2) ;
			}
			if ( AV12CacheRepository.gxTpr_Enabletracing > 0 )
			{
				context.StatusMessage( "GAMTrace-&Roles:"+AV11Roles.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-&Errors..:"+AV8Errors.ToJSonString(false)) ;
				context.StatusMessage( "GAMTrace-==++-GAMGetUserRoles ====== END ---") ;
			}
			// cleanup closes connections only when this instance owns its context, then calls
			// ExitApp.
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
		/// <summary>
		/// Resets the result and both error lists so that each run starts with empty collections.
		/// </summary>
		public override void initialize( )
		{
			AV11Roles = new GeneXus.Utils.GXBaseCollection<SdtRoleSDT>( context, "RoleSDT", "") ;
			AV9Errors2 = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			AV8Errors = new GeneXus.Utils.GXBaseCollection<SdtErrorSDT>( context, "ErrorSDT", "genexus.security") ;
			context.Gx_err = 0;
		}

		private GeneXus.Utils.GXBaseCollection<SdtRoleSDT> aP2_Roles ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV9Errors2 ;
		private GeneXus.Utils.GXBaseCollection<SdtErrorSDT> AV8Errors ;
		private GeneXus.Utils.GXBaseCollection<SdtRoleSDT> AV11Roles ;
		private SdtUserSDT AV10User ;
		private SdtCacheRepository AV12CacheRepository ;
	}

}
