/*
 * Returns, as a new collection, every role grant of a permission name in the connected repository.
 * execute resolves the repository through gamgetrepositoryconnection. Only on error code 0 does it
 * call initialize, run the join of getallrolesbypermissionname__default and copy each row from the
 * one-element buffers into a fresh SDT, in role id order. cleanup runs on every path.
 */
using System;
using GeneXus.Application;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Procedure;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The roles of the connected repository that hold the permission of the given name on
	/// an application type, with the kind of grant (A allow, D deny).
	/// </summary>
	public class getallrolesbypermissionname : GXProcedure
	{
		public getallrolesbypermissionname( )
		{
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		/// <summary>
		/// Shares the caller's context; with IsMain false, cleanup leaves its connections open.
		/// </summary>
		public getallrolesbypermissionname( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( string aP0_PermissionName ,
		                     out IGxCollection aP1_Prms ,
		                     out SdtErrorSDT aP2_Error )
		{
			// The collection is created before the connection check, so a failed connection still
			// yields an empty, non-null collection.
			aP1_Prms = new GxObjectCollection( context, "RoleAppTypePrmSDT", "GAM", "SdtRoleAppTypePrmSDT", "GAM.API");
			SdtCacheRepository repository;
			SdtCacheConnectionCli connection;
			new gamgetrepositoryconnection(context ).execute( out repository, out connection, out aP2_Error) ;
			if ( aP2_Error.gxTpr_Code == 0 )
			{
				initialize();
				// Only the repository and the name are filtered, so a name used by several
				// application types gives one row per grant across all of them. The name must
				// match exactly.
				pr_default.execute(0, new Object[] {repository.gxTpr_Id, aP0_PermissionName});
				while ( pr_default.getStatus(0) != 101 )
				{
					SdtRoleAppTypePrmSDT prm = new SdtRoleAppTypePrmSDT(context);
					prm.gxTpr_Roleid = P_RoleId[0];
					prm.gxTpr_Applicaiontypeid = P_AppTypeId[0];
					prm.gxTpr_Permissionid = P_AppTypePrmId[0];
					prm.gxTpr_Permissionname = P_AppTypePrmName[0];
					prm.gxTpr_Permissiontype = P_Type[0];
					aP1_Prms.Add(prm, 0);
					pr_default.readNext(0);
				}
				pr_default.close(0);
			}
			cleanup();
		}

		public override void cleanup( )
		{
			if ( IsMain )
			{
				context.CloseConnections();
			}
			exitApplication();
		}

		public override void initialize( )
		{
			P_RoleId = new long[1];
			P_AppTypeId = new long[1];
			P_AppTypePrmId = new long[1];
			P_AppTypePrmName = new string[] {""};
			P_Type = new string[] {""};
			pr_default = new DataStoreProvider(context, new getallrolesbypermissionname__default(),
				new Object[][] {
					new Object[] {P_RoleId, P_AppTypeId, P_AppTypePrmId, P_AppTypePrmName, P_Type}
				}
			);
		}

		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P_RoleId ;
		private long[] P_AppTypeId ;
		private long[] P_AppTypePrmId ;
		private string[] P_AppTypePrmName ;
		private string[] P_Type ;
	}
}
