/*
 * Returns a collection holding at most the repository's default role, looked up by repository id
 * and role id. A default role id of 0 skips the read and leaves the collection empty, and an id
 * with no matching role also gives an empty collection. The error output is always a new, empty
 * SdtErrorSDT.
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
	/// The roles a user holds when none is given to him: the repository's default role, read from
	/// the repository's roles (none when the repository names no default role).
	/// </summary>
	public class gamreturndefaultrepositoryroles : GXProcedure
	{
		public gamreturndefaultrepositoryroles( )
		{
			// Owning the context sets IsMain, which makes cleanup close the connections.
			context = new GxContext( );
			DataStoreUtil.LoadDataStores( context);
			dsDefault = context.GetDataStore("Default");
			IsMain = true;
		}

		public gamreturndefaultrepositoryroles( IGxContext context )
		{
			this.context = context;
			IsMain = false;
			dsDefault = context.GetDataStore("Default");
		}

		public void execute( int aP0_RepId ,
		                     long aP1_DefaultRoleId ,
		                     out IGxCollection aP2_Roles ,
		                     out SdtErrorSDT aP3_Error )
		{
			aP2_Roles = new GxObjectCollection( context, "RoleSDT", "", "SdtRoleSDT", "GAM.API");
			aP3_Error = new SdtErrorSDT(context);
			initialize();
			// A default role id of 0 means there is no default, so no query is run.
			if ( aP1_DefaultRoleId != 0 )
			{
				pr_default.execute(0, new Object[] {aP0_RepId, aP1_DefaultRoleId});
				if ( pr_default.getStatus(0) != 101 )
				{
					// The role is built from the single-row buffers; Name and Description both
					// take RoleDsc.
					SdtRoleSDT role = new SdtRoleSDT(context);
					role.gxTpr_Id = P_RoleId[0];
					role.gxTpr_Guid = P_RoleGUID[0];
					role.gxTpr_Externalid = P_RoleExtId[0];
					role.gxTpr_Name = P_RoleDsc[0];
					role.gxTpr_Description = P_RoleDsc[0];
					role.gxTpr_Securitypolicyid = P_RoleSecPolId[0];
					aP2_Roles.Add(role, 0);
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
			// The buffers follow the column order of the statement in
			// gamreturndefaultrepositoryroles__default.
			P_RoleId = new long[1];
			P_RoleGUID = new string[] {""};
			P_RoleExtId = new string[] {""};
			P_RoleDsc = new string[] {""};
			P_RoleSecPolId = new int[1];
			pr_default = new DataStoreProvider(context, new gamreturndefaultrepositoryroles__default(),
				new Object[][] {
					new Object[] {P_RoleId, P_RoleGUID, P_RoleExtId, P_RoleDsc, P_RoleSecPolId}
				}
			);
		}

		private IGxDataStore dsDefault ;
		private IDataStoreProvider pr_default ;
		private long[] P_RoleId ;
		private string[] P_RoleGUID ;
		private string[] P_RoleExtId ;
		private string[] P_RoleDsc ;
		private int[] P_RoleSecPolId ;
	}
}
