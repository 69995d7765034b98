/*
 * Looks up the roles a user holds in an application that is identified by name, and returns them
 * together with an error object. executePrivate runs three steps in order: get a cache repository
 * and connection, resolve the application name to an id, then read the user's roles for that id. A
 * nonzero error code from either of the first two steps ends the chain early. execute stores the
 * inputs, calls initialize, runs the steps, then copies the roles and error to its out parameters.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.WebControls;
using GeneXus.Http.Client;
using GeneXus.Localization;
namespace GAM.API{
	public class usergetapprolesbyname : GXProcedure
	{
		/// <summary>
		/// Creates its own context and data stores, and sets IsMain so that cleanup closes the
		/// connections.
		/// </summary>
		public usergetapprolesbyname( )
		{
			context = new GxContext( ) ;
			DataStoreUtil.LoadDataStores( context);
			IsMain = true;
			context.SetDefaultTheme("Modern");
		}

		/// <summary>
		/// Uses the caller's context, so cleanup leaves the caller's connections open.
		/// </summary>
		public usergetapprolesbyname( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}
		public void execute( long aP0_UserId ,
                          string aP1_AppName ,
                          out IGxCollection aP2_Roles ,
                          out SdtErrorSDT aP3_Error )
		{
			this.AV16UserId = aP0_UserId;
			this.AV8AppName = aP1_AppName;
			// Roles and error start as new empty objects, so a caller still receives them when an
			// early step fails.
			this.AV15Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
			this.AV13Error = new SdtErrorSDT(context) ;
			// initialize must run before executePrivate, because it creates the repository object
			// that the first step fills.
			initialize();
			executePrivate();
			aP2_Roles=this.AV15Roles;
			aP3_Error=this.AV13Error;
		}
		public SdtErrorSDT executeUdp( long aP0_UserId ,
                                    string aP1_AppName ,
                                    out IGxCollection aP2_Roles )
		{
			// Returns the same error object that execute also writes to the out parameter.
			execute(aP0_UserId, aP1_AppName, out aP2_Roles, out aP3_Error);
			return AV13Error;
		}

		public void executeSubmit( long aP0_UserId ,
                                 string aP1_AppName ,
                                 out IGxCollection aP2_Roles ,
                                 out SdtErrorSDT aP3_Error )
		{
			usergetapprolesbyname objusergetapprolesbyname;
			objusergetapprolesbyname = new usergetapprolesbyname();
			objusergetapprolesbyname.AV16UserId = aP0_UserId;
			objusergetapprolesbyname.AV8AppName = aP1_AppName;
			objusergetapprolesbyname.AV15Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
			objusergetapprolesbyname.AV13Error = new SdtErrorSDT(context) ;
			objusergetapprolesbyname.context.SetSubmitInitialConfig(context);
			objusergetapprolesbyname.initialize();
			// Runs the steps on a thread-pool worker, and executePrivateCatch logs any exception
			// instead of passing it to the caller.
			System.Threading.ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(executePrivateCatch), objusergetapprolesbyname);
			aP2_Roles=this.AV15Roles;
			aP3_Error=this.AV13Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((usergetapprolesbyname)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog("GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			/* GET CACHE CONNECTION */
			new gamgetrepositoryconnection(context ).execute( out  AV12CacheRepository, out  AV11CacheConnectionCli, out  AV13Error) ;
			// Code 0 means success; any other value returns that error along with the still-empty
			// role list.
			if ( ! ( AV13Error.gxTpr_Code == 0 ) )
			{
				cleanup();
				if (true) return;
			}
			/* READ APP PER NAME */
			new gamappgivennamegetid(context ).execute(  AV12CacheRepository, AV8AppName, out  AV9AppId, out  AV20AppTypeId, out  AV13Error) ;
			if ( ! ( AV13Error.gxTpr_Code == 0 ) )
			{
				cleanup();
				if (true) return;
			}
			/* READ USER ROLES */
			new usergetapproles(context ).execute(  AV16UserId,  AV9AppId, out  AV15Roles, out  AV13Error) ;
			cleanup();
		}

		public override void cleanup( )
		{
			CloseOpenCursors();
			// Only an instance created with its own context closes the connections.
			if ( IsMain )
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
			AV12CacheRepository = new SdtCacheRepository(context);
			AV11CacheConnectionCli = new SdtCacheConnectionCli(context);
			/* GeneXus formulas. */
			context.Gx_err = 0;
		}

		private long AV16UserId ;
		private long AV9AppId ;
		private long AV20AppTypeId ;
		private string AV8AppName ;
		private IGxCollection aP2_Roles ;
		private SdtErrorSDT aP3_Error ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		private IGxCollection AV15Roles ;
		private SdtCacheRepository AV12CacheRepository ;
		private SdtCacheConnectionCli AV11CacheConnectionCli ;
		private SdtErrorSDT AV13Error ;
	}

}
