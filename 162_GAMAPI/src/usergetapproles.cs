/*
 * Returns the roles a user holds, including roles for a given application, and falls back to the
 * repository's default roles when none are found. executePrivate first gets the cached repository
 * and client connection, then chains the role lookups. It checks the error code after each step,
 * so a nonzero code stops further lookups and goes back to the caller. execute and executeUdp run
 * synchronously; executeSubmit queues a separate instance on the thread pool.
 */
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using System;
using System.Threading;
using System.Security;
namespace GAM.API
{
	public class usergetapproles : GXProcedure
	{
		public usergetapproles( )
		{
			 context = new GxContext();
			 DataStoreUtil.LoadDataStores( context);
			 IsMain = true;
			 context.SetDefaultTheme("Modern");
		}

		public usergetapproles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
		}

		public void release( )
		{
		}

		public void execute( long aP0_UserId ,
							 long aP1_AppId ,
							out IGxCollection aP2_Roles ,
							out SdtErrorSDT aP3_Error )
		{
			this.AV14UserId = aP0_UserId;
			this.AV17AppId = aP1_AppId;
			this.AV13Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
			this.AV11Error = new SdtErrorSDT(context) ;
			initialize();
			executePrivate();
			aP2_Roles=this.AV13Roles;
			aP3_Error=this.AV11Error;
		}

		/// <summary>
		/// Returns the error object and hands the roles back through the out parameter.
		/// </summary>
		public SdtErrorSDT executeUdp( long aP0_UserId ,
									   long aP1_AppId ,
									  out IGxCollection aP2_Roles )
		{
			execute(aP0_UserId, aP1_AppId, out aP2_Roles, out aP3_Error);
			return AV11Error ;
		}

		public void executeSubmit( long aP0_UserId ,
								   long aP1_AppId ,
								   out IGxCollection aP2_Roles ,
								   out SdtErrorSDT aP3_Error )
		{
			usergetapproles objusergetapproles;
			objusergetapproles = new usergetapproles();
			objusergetapproles.AV14UserId = aP0_UserId;
			objusergetapproles.AV17AppId = aP1_AppId;
			objusergetapproles.AV13Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
			objusergetapproles.AV11Error = new SdtErrorSDT(context) ;
			objusergetapproles.context.SetSubmitInitialConfig(context);
			objusergetapproles.initialize();
			ThreadPool.QueueUserWorkItem( PropagateCulture(new WaitCallback( executePrivateCatch )),objusergetapproles);
			aP2_Roles=this.AV13Roles;
			aP3_Error=this.AV11Error;
		}

		private void executePrivateCatch( object stateInfo )
		{
			try
			{
				((usergetapproles)stateInfo).executePrivate();
			}
			catch ( Exception e )
			{
				GXUtil.SaveToEventLog( "GeneXus X Evolution 3 U15 - Tr", e);
			}
		}

		private void executePrivate( )
		{
			new gamgetrepositoryconnection(context ).execute( out  AV10CacheRepository, out  AV9CacheConnectionCli, out  AV11Error) ;
			// An error code of 0 means success; any other code skips all lookups and returns the
			// roles collection still empty.
			if ( (0==AV11Error.gxTpr_Code) )
			{
				// A user id of 0 skips the user lookups, so the roles stay empty and the default
				// repository roles are returned below.
				if ( ! (0==AV14UserId) )
				{
					new gamusergivenidgetroles(context ).execute( AV10CacheRepository, AV9CacheConnectionCli, AV14UserId, out  AV13Roles, out  AV11Error) ;
					if ( (0==AV11Error.gxTpr_Code) )
					{
						// Roles is passed by ref, so this call receives the user's roles and can
						// extend or replace the collection.
						new gamusergivenidgetapproles(context ).execute( AV10CacheRepository, AV9CacheConnectionCli, AV14UserId, AV17AppId, ref AV13Roles, out  AV11Error) ;
					}
				}
				if ( (0==AV11Error.gxTpr_Code) )
				{
					// Defaults apply when the lookups found no role or when the user id was 0;
					// they are read by the repository id and its default role id.
					if ( AV13Roles.Count == 0 )
					{
						new gamreturndefaultrepositoryroles(context ).execute( AV10CacheRepository.gxTpr_Id, AV10CacheRepository.gxTpr_Defaultroleid, out  AV13Roles, out  AV11Error) ;
					}
				}
			}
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
			AV10CacheRepository = new SdtCacheRepository(context);
			AV9CacheConnectionCli = new SdtCacheConnectionCli(context);
			context.Gx_err = 0;
		}

		private long AV14UserId ;
		private long AV17AppId ;
		private IGxCollection aP2_Roles ;
		private SdtErrorSDT aP3_Error ;
		[ObjectCollection(ItemType=typeof( SdtRoleSDT ))]
		private IGxCollection AV13Roles ;
		private SdtCacheRepository AV10CacheRepository ;
		private SdtCacheConnectionCli AV9CacheConnectionCli ;
		private SdtErrorSDT AV11Error ;
	}

}
