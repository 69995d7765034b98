/*
 * Reads and writes role permissions on application types, and in one method on a single
 * application, through GAM.API procedures. It copies between the GAM SDTs and the plain
 * GAMPermissionAppTypeRole class. Public calls bracket their work with GAMInterop.PreConfig and
 * PostConfig. In InsertPrm, SavePrm and DeletePrm, the PostConfig happens inside ReturnSuccess,
 * which also copies the GAM error code and message into TrnIsSuccess and TrnMessages. Updates
 * first load the record in Display mode, then send the modified SDT in Update mode with a fresh
 * API object. The permission type is set to "A" when access is granted and "D" otherwise.
 */
namespace Jalnora.Common.GAMInterop
{
	using System;
	using System.Collections.Generic;
	using GAM.API;
	using GeneXus.Utils;
	
	/// <summary>
	/// Plain copy of one role/application-type permission. RepId is not filled by the conversions
	/// below, and the Trn fields hold the outcome of the last GAM write or load made with the
	/// object.
	/// </summary>
	public class GAMPermissionAppTypeRole
	{
		public int RepId { get; set; }
		public Int64 RoleId { get; set; }
		public Int64 AppTypeId { get; set; }
		public Int64 AppTypePrmId { get; set; }
		public string AppTypePrmName { get; set; }
		public string RoleAppTypePrmType { get; set; }
		public string TrnMessages { get; set; }
		public bool TrnIsSuccess { get; set; }
	}

	public class GAMPermissionAppTypeRoleInterop
	{
		/// <summary>
		/// Lists the permissions matched by a default-constructed filter; the error output is
		/// ignored.
		/// </summary>
		public static System.Collections.Generic.List<GAMPermissionAppTypeRole> GetAllPermissionAppType()
		{
			GAMInterop.PreConfig();

			IGxCollection gxColRoleAppTypePrm;
			List<GAMPermissionAppTypeRole> ret = new List<GAMPermissionAppTypeRole>();

			SdtRoleAppTypePrmFilterSDT filter = new SdtRoleAppTypePrmFilterSDT();
			SdtErrorSDT error = new SdtErrorSDT();
			getallroleapptypeprm proc = new getallroleapptypeprm();
			proc.execute(filter, out gxColRoleAppTypePrm, out error);
			// GAM collections start at index 1.
			for (int i = 1; i <= gxColRoleAppTypePrm.Count; i++)
			{
				GAMPermissionAppTypeRole newRoleAppTypePrm = SDTToPrm((SdtRoleAppTypePrmSDT)gxColRoleAppTypePrm.Item(i));
				ret.Add(newRoleAppTypePrm);
			}

			GAMInterop.PostConfig();
			return ret;
		}

		/// <summary>
		/// Looks up one permission by role, application type and permission id in Display mode. A
		/// failed lookup still returns an object, with TrnIsSuccess false and the GAM message.
		/// SetPermissionAppTypeRole uses this to choose between insert and update.
		/// </summary>
		public static GAMPermissionAppTypeRole LoadPrm(long RoleId, long appTypeId, long appTypePrmId)
		{
			GAMInterop.PreConfig();

			SdtRoleAppTypePrmSDT sdtRoleAppTypePrm = new SdtRoleAppTypePrmSDT();
			roleapptypeprmapi roleApi = new roleapptypeprmapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRoleAppTypePrm.gxTpr_Roleid = RoleId;
			sdtRoleAppTypePrm.gxTpr_Applicaiontypeid = appTypeId;
			sdtRoleAppTypePrm.gxTpr_Permissionid= appTypePrmId;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRoleAppTypePrm, out error);
			GAMPermissionAppTypeRole roleAppTypePrm = SDTToPrm(sdtRoleAppTypePrm);
			SetResult(roleAppTypePrm, error);

			GAMInterop.PostConfig();

			return roleAppTypePrm;
		}

		/// <summary>
		/// Inserts the permission as given and writes the result and message back onto prm.
		/// </summary>
		public static bool InsertPrm(GAMPermissionAppTypeRole prm)
		{
			GAMInterop.PreConfig();
			SdtRoleAppTypePrmSDT sdtRoleAppTypePrm = new SdtRoleAppTypePrmSDT();
			roleapptypeprmapi roleApi = new roleapptypeprmapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRoleAppTypePrm = PrmToSDT(prm, sdtRoleAppTypePrm);
			roleApi.execute(GAMInterop.ApiInsertMode, ref sdtRoleAppTypePrm, out error);
			return ReturnSuccess(prm, sdtRoleAppTypePrm, error);
		}

		/// <summary>
		/// Loads the stored record first and, only when that succeeds, overlays every field of prm
		/// onto it and updates. If the load fails, the load error is what ends up in prm.
		/// </summary>
		public static bool SavePrm(GAMPermissionAppTypeRole prm)
		{
			GAMInterop.PreConfig();

			SdtRoleAppTypePrmSDT sdtRoleAppTypePrm = new SdtRoleAppTypePrmSDT();
			roleapptypeprmapi roleApi = new roleapptypeprmapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRoleAppTypePrm.gxTpr_Roleid = prm.RoleId;
			sdtRoleAppTypePrm.gxTpr_Applicaiontypeid= prm.AppTypeId;
			sdtRoleAppTypePrm.gxTpr_Permissionid = prm.AppTypePrmId;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRoleAppTypePrm, out error);
			if (error.gxTpr_Code == 0)
			{
				// A new API object is used for the second call.
				roleApi = new roleapptypeprmapi();
				sdtRoleAppTypePrm = PrmToSDT(prm, sdtRoleAppTypePrm);
				roleApi.execute(GAMInterop.ApiUpdateMode, ref sdtRoleAppTypePrm, out error);
			}
			return ReturnSuccess(prm, sdtRoleAppTypePrm, error);
		}

		/// <summary>
		/// Shared tail of the write methods: records success (code 0) and the message on prm, and
		/// runs the PostConfig that closes the caller's PreConfig. Removing it would leave the
		/// working directory unrestored.
		/// </summary>
		private static bool ReturnSuccess(GAMPermissionAppTypeRole prm, SdtRoleAppTypePrmSDT sdtPrm, SdtErrorSDT error)
		{
			prm.TrnIsSuccess = error.gxTpr_Code == 0;
			prm.TrnMessages = error.gxTpr_Message;
			GAMInterop.PostConfig();

			return prm.TrnIsSuccess;
		}

		public static bool DeletePrm(GAMPermissionAppTypeRole prm)
		{
			GAMInterop.PreConfig();
			SdtRoleAppTypePrmSDT sdtRoleAppTypePrm = new SdtRoleAppTypePrmSDT();
			roleapptypeprmapi roleApi = new roleapptypeprmapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRoleAppTypePrm = PrmToSDT(prm, sdtRoleAppTypePrm);
			roleApi.execute(GAMInterop.ApiDeleteMode, ref sdtRoleAppTypePrm, out error);
			return ReturnSuccess(prm, sdtRoleAppTypePrm, error);

		}

		/// <summary>
		/// Lists a role's application-type permissions, filtered by role id and application name.
		/// </summary>
		public static System.Collections.Generic.List<GAMPermissionAppTypeRole> GetAllPermissionAppTypeByRoleAppType(long RoleId, string AppName)
		{
			GAMInterop.PreConfig();

			IGxCollection gxColRoleAppTypePrm;
			List<GAMPermissionAppTypeRole> ret = new List<GAMPermissionAppTypeRole>();

			SdtErrorSDT error = new SdtErrorSDT();
			getallroleapptypeprmbyappname proc = new getallroleapptypeprmbyappname();
			proc.execute((Int64)RoleId, AppName, out gxColRoleAppTypePrm, out error);
			for (int i = 1; i <= gxColRoleAppTypePrm.Count; i++)
			{
				GAMPermissionAppTypeRole newRoleAppTypePrm = SDTToPrm((SdtRoleAppTypePrmSDT)gxColRoleAppTypePrm.Item(i));
				ret.Add(newRoleAppTypePrm);
			}

			GAMInterop.PostConfig();
			return ret;
		}

		/// <summary>
		/// Same listing, filtered by role id and application type id.
		/// </summary>
		public static System.Collections.Generic.List<GAMPermissionAppTypeRole> GetAllPermissionAppTypeByRoleAppTypeId(long RoleId, long AppTypeId)
		{
			GAMInterop.PreConfig();

			IGxCollection gxColRoleAppTypePrm;
			List<GAMPermissionAppTypeRole> ret = new List<GAMPermissionAppTypeRole>();

			SdtErrorSDT error = new SdtErrorSDT();
			getallroleapptypeprmbyapptypeid proc = new getallroleapptypeprmbyapptypeid();
			proc.execute((Int64)RoleId, AppTypeId, out gxColRoleAppTypePrm, out error);
			for (int i = 1; i <= gxColRoleAppTypePrm.Count; i++)
			{
				GAMPermissionAppTypeRole newRoleAppTypePrm = SDTToPrm((SdtRoleAppTypePrmSDT)gxColRoleAppTypePrm.Item(i));
				ret.Add(newRoleAppTypePrm);
			}

			GAMInterop.PostConfig();
			return ret;
		}

		/// <summary>
		/// Grants ("A") or denies ("D") one permission. When no record loads, granting inserts one
		/// with the given ids, while denying writes nothing and returns an empty message. When a
		/// record exists, it is saved with the new type. Example: role 5, type 2, permission 9,
		/// access false and no record returns "" and changes nothing.
		/// </summary>
		public static String SetPermissionAppTypeRole(long RoleId, long appTypeId, long appTypePrmId, bool access)
		{
			GAMInterop.PreConfig();
			GAMPermissionAppTypeRole roleAppTypePrm = LoadPrm(RoleId, appTypeId, appTypePrmId);
			if (access)
				roleAppTypePrm.RoleAppTypePrmType = "A";
			else
				roleAppTypePrm.RoleAppTypePrmType = "D";
			if(!roleAppTypePrm.TrnIsSuccess)
			{
				if (access)
				{
					roleAppTypePrm.RoleId = RoleId;
					roleAppTypePrm.AppTypeId = appTypeId;
					roleAppTypePrm.AppTypePrmId = appTypePrmId;
					InsertPrm(roleAppTypePrm);
				}
				else
				{
					// Clearing the not-found message makes a deny with no record return an empty
					// message.
					roleAppTypePrm.TrnMessages = "";
				}
			}
			else
				SavePrm(roleAppTypePrm);
			GAMInterop.PostConfig();
			return roleAppTypePrm.TrnMessages;
		}

		/// <summary>
		/// Same grant or deny for a permission tied to one application id. A successful Display
		/// load is updated with the new type; otherwise a new record is inserted. Unlike the
		/// type-level method, denying an absent permission here inserts a "D" record.
		/// </summary>
		public static String SetPermissionAppSpecificRole(long RoleId, long appId, long appTypePrmId, bool access)
		{
			GAMInterop.PreConfig();
			SdtRoleAppPrmSDT sdtRoleAppPrm = new SdtRoleAppPrmSDT();
			roleappprmapi roleApi = new roleappprmapi();
			SdtErrorSDT error = new SdtErrorSDT();
			sdtRoleAppPrm.gxTpr_Roleid = RoleId;
			sdtRoleAppPrm.gxTpr_Applicaionid = appId;
			sdtRoleAppPrm.gxTpr_Permissionid = appTypePrmId;
			roleApi.execute(GAMInterop.ApiDisplayMode, ref sdtRoleAppPrm, out error);
			if (error.gxTpr_Code == 0)
				{
				if (access)
					sdtRoleAppPrm.gxTpr_Permissiontype = "A";
				else
					sdtRoleAppPrm.gxTpr_Permissiontype = "D";
				roleApi = new roleappprmapi();
				roleApi.execute(GAMInterop.ApiUpdateMode, ref sdtRoleAppPrm, out error);
			}
			else
			{
				// Drops the load error so only the insert's result is returned.
				error = new SdtErrorSDT();
				if (access)
					sdtRoleAppPrm.gxTpr_Permissiontype = "A";
				else
					sdtRoleAppPrm.gxTpr_Permissiontype = "D";
				roleApi = new roleappprmapi();
				roleApi.execute(GAMInterop.ApiInsertMode, ref sdtRoleAppPrm, out error);
			}
			GAMInterop.PostConfig();
			return error.gxTpr_Message;
		}

		#region Transform functions between GAM interop styles
		/// <summary>
		/// RepId and the Trn fields are left at their defaults.
		/// </summary>
		private static GAMPermissionAppTypeRole SDTToPrm(SdtRoleAppTypePrmSDT sdtPrm)
		{
			GAMPermissionAppTypeRole prm = new GAMPermissionAppTypeRole();
			prm.RoleId = sdtPrm.gxTpr_Roleid;
			prm.AppTypeId = sdtPrm.gxTpr_Applicaiontypeid;
			prm.AppTypePrmId = sdtPrm.gxTpr_Permissionid;
			prm.AppTypePrmName = sdtPrm.gxTpr_Permissionname;
			prm.RoleAppTypePrmType = sdtPrm.gxTpr_Permissiontype;
			return prm;
		}

		private static void SetResult(GAMPermissionAppTypeRole prm, SdtErrorSDT error)
		{
			prm.TrnIsSuccess = error.gxTpr_Code == 0;
			prm.TrnMessages = error.gxTpr_Message;
		}

		/// <summary>
		/// Writes into and returns the given SDT instance. In SavePrm this overlays fields onto the
		/// loaded record.
		/// </summary>
		private static SdtRoleAppTypePrmSDT PrmToSDT(GAMPermissionAppTypeRole prm, SdtRoleAppTypePrmSDT sdtPrm)
		{
			sdtPrm.gxTpr_Roleid = prm.RoleId;
			sdtPrm.gxTpr_Applicaiontypeid = prm.AppTypeId;
			sdtPrm.gxTpr_Permissionid = prm.AppTypePrmId;
			sdtPrm.gxTpr_Permissionname = prm.AppTypePrmName;
			sdtPrm.gxTpr_Permissiontype = prm.RoleAppTypePrmType;
			return sdtPrm;
		}
		#endregion
	}
}
