/*
 * Manages GAM roles through GAM.API: listing, loading, inserting, updating, deleting, permission
 * checks and the repository default role. It converts between SdtRoleSDT and GAMRole using only id
 * and description. Calls are bracketed by GAMInterop.PreConfig and PostConfig; the write methods
 * close the pair in ReturnSuccess, which also copies the GAM error into TrnIsSuccess and
 * TrnMessages. Updates load the role in Display mode first, then send it in Update mode.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using System.Collections.Generic;
	using GAM.API;
	using GeneXus.Utils;
	
	public class GAMRoleInterop
	{
		/// <summary>
		/// Lists the roles matched by a default-constructed filter; the error output is ignored.
		/// </summary>
		public static System.Collections.Generic.List<GAMRole> GetAllRoles()
		{
			GAMInterop.PreConfig();

			IGxCollection gxColRole;
			List<GAMRole> ret = new List<GAMRole>();

			SdtRoleFilterSDT filter = new SdtRoleFilterSDT();
			SdtErrorSDT error = new SdtErrorSDT();
			getallroles proc = new getallroles();
			proc.execute(filter, out gxColRole, out error);
			for (int i = 1; i <= gxColRole.Count; i++)
			{
				GAMRole newRole = SDTToRole((SdtRoleSDT)gxColRole.Item(i));
				ret.Add(newRole);
			}

			GAMInterop.PostConfig();
			return ret;
		}

		/// <summary>
		/// The GAM error is not copied onto the result, so a failed load still returns a GAMRole
		/// with TrnIsSuccess at its default false.
		/// </summary>
		public static GAMRole LoadRole(long roleid)
		{
			GAMInterop.PreConfig();

			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleapi roleApi = new roleapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRole.gxTpr_Id = roleid;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRole, out error);
			GAMRole role = SDTToRole(sdtRole);
			GAMInterop.PostConfig();

			return  role;
		}

		public static bool InsertRole(GAMRole role)
		{
			GAMInterop.PreConfig();
			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleapi roleApi = new roleapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRole = RoleToSDT(role, sdtRole);
			roleApi.execute(GAMInterop.ApiInsertMode, ref sdtRole, out error);
			return ReturnSuccess(role, sdtRole, error);
		}

		/// <summary>
		/// Loads the role, overlays RoleId and RoleName, then updates. A failed load skips the
		/// update, and the load error is what gets reported.
		/// </summary>
		public static bool SaveRole(GAMRole role)
		{
			GAMInterop.PreConfig();
			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleapi roleApi = new roleapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRole.gxTpr_Id = role.RoleId;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRole, out error);
			if (error.gxTpr_Code == 0)
			{
				roleApi = new roleapi();
				sdtRole = RoleToSDT(role, sdtRole);
				roleApi.execute(GAMInterop.ApiUpdateMode, ref sdtRole, out error);
			}
			return ReturnSuccess(role, sdtRole, error);
		}

		/// <summary>
		/// Records the GAM outcome on role and runs the PostConfig for the caller's PreConfig.
		/// </summary>
		private static bool ReturnSuccess(GAMRole role, SdtRoleSDT sdtRole, SdtErrorSDT error)
		{
			role.TrnIsSuccess = error.gxTpr_Code == 0;
			role.TrnMessages = error.gxTpr_Message;
			GAMInterop.PostConfig();

			return role.TrnIsSuccess;
		}

		public static bool DeleteRole(GAMRole role)
		{
			GAMInterop.PreConfig();
			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleapi roleApi = new roleapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRole = RoleToSDT(role, sdtRole);
			roleApi.execute(GAMInterop.ApiDeleteMode, ref sdtRole, out error);
			return ReturnSuccess(role, sdtRole, error);
		}

		public static  System.Collections.Generic.List<string> RolGetUsers(string rolName)
		{
			return null;
		}

		/// <summary>
		/// Loads the role first, then asks GAM whether a one-role collection holds the named
		/// permission in the named application. An unknown role id gives false without the
		/// permission check.
		/// </summary>
		public static bool RolHasPermission(Int64 roleId, string appName, string permissionName)
		{
			GAMInterop.PreConfig();

			IGxCollection gxColRole = new GxObjectCollection();
			bool ret = false;

			roleshaspermissionbyname proc = new roleshaspermissionbyname();
			SdtErrorSDT error = new SdtErrorSDT();
			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleapi roleApi = new roleapi();
			sdtRole.gxTpr_Id = roleId;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRole, out error);
			if (error.gxTpr_Code == 0)
			{
				gxColRole.Add(sdtRole);
				proc.execute(gxColRole, appName, permissionName, out ret, out error);
			}
			GAMInterop.PostConfig();
			return ret;
		}

		public static GAMRole GetDefaultRole()
		{
			GAMInterop.PreConfig();

			repositorygetdefaultrole roleProc = new repositorygetdefaultrole();
			SdtErrorSDT error = new SdtErrorSDT();
			SdtRoleSDT sdtRole = new SdtRoleSDT();
			roleProc.execute(out sdtRole, out error);
			GAMRole role = SDTToRole(sdtRole);
			GAMInterop.PostConfig();

			return role;
		}

		/// <summary>
		/// Returns the GAM message, the only sign of failure the caller gets.
		/// </summary>
		public static string SetDefaultRole(long roleId)
		{
			GAMInterop.PreConfig();

			repositorysetdefaultrole roleProc = new repositorysetdefaultrole();
			SdtErrorSDT error = new SdtErrorSDT();
			roleProc.execute(roleId, out error);
			GAMInterop.PostConfig();

			return error.gxTpr_Message;
		}

		/// <summary>
		/// The role name comes from the SDT's description field.
		/// </summary>
		internal static GAMRole SDTToRole(SdtRoleSDT sdtRole)
		{
			GAMRole role = new GAMRole();
			role.RoleName = sdtRole.gxTpr_Description;
			role.RoleId = sdtRole.gxTpr_Id;
			return role;
		}

		private static void SetResult(GAMRole user, SdtErrorSDT error)
		{
			user.TrnIsSuccess = error.gxTpr_Code == 0;
			user.TrnMessages = error.gxTpr_Message;
		}

		internal static SdtRoleSDT RoleToSDT(GAMRole role, SdtRoleSDT sdtRole)
		{
			sdtRole.gxTpr_Id = role.RoleId;
			sdtRole.gxTpr_Description = role.RoleName;
			return sdtRole;
		}
	}
}
