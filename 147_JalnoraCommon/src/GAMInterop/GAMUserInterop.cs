using System;
using System.Collections.Generic;
using GAM.API;
using GeneXus.Utils;

namespace Jalnora.Common.GAMInterop 
{
	/// <summary>
	/// Holds no fields and only static members, so any state shared between calls lives in
	/// GAMInterop.
	/// </summary>
	public class GAMUserInterop
	{
		/// <summary>
		/// Fetches every non-deleted user of any authentication type. The filter's only criteria
		/// are an empty authentication type name and Isdeleted=false.
		/// </summary>
		public static List<GAMUser> GetAllUser()
		{

			GAMInterop.PreConfig();
			IGxCollection gamusers;
			List<GAMUser> result = new List<GAMUser>()	;

			SdtUserFilterSDT p1gam_sdt_input_userfilter = new SdtUserFilterSDT();
			p1gam_sdt_input_userfilter.gxTpr_Authenticationtypename="";
			p1gam_sdt_input_userfilter.gxTpr_Isdeleted=false;

			SdtErrorSDT p2gam_sdt_error= new SdtErrorSDT();
			GAM.API.getallusers getall= new GAM.API.getallusers();
            getall.execute(p1gam_sdt_input_userfilter, out gamusers, out p2gam_sdt_error);
			// The GAM collection is 1-based, so the loop runs from 1 to Count inclusive: with 3
			// users it reads items 1, 2 and 3.
			for(int i=1;i<=gamusers.Count;i++)
			{
				SdtUserSDT itemSDT = ((SdtUserSDT)gamusers.Item(i));
				GAMUser gamUser = SDTToUser(itemSDT);
				// Users whose name is blank after trimming, such as "   ", are skipped, so the
				// list can be shorter than gamusers.Count.
				if (gamUser.UserName.Trim().Length>0) result.Add(gamUser);
			}
			GAMInterop.PostConfig();
			return result;
		}

		/// <summary>
		/// Builds the full list through GetAllUser and counts it. The count therefore excludes
		/// blank-named users, and every call pays for a full fetch and mapping.
		/// </summary>
		public static int GetUsersCount()
		{
			return GetAllUser().Count;
		}

		/// <summary>
		/// Same as GetAllUser, but the filter's Name is also set. Name matching is left entirely to
		/// getallusers, with no exact-match check here, unlike GetUserByName2.
		/// </summary>
		public static List<GAMUser> GetAllUserByName(string UserName)
		{

			GAMInterop.PreConfig();
			IGxCollection gamusers;
			List<GAMUser> result = new List<GAMUser>()	;

			SdtUserFilterSDT p1gam_sdt_input_userfilter = new SdtUserFilterSDT();
			p1gam_sdt_input_userfilter.gxTpr_Authenticationtypename="";
			p1gam_sdt_input_userfilter.gxTpr_Name=UserName;
			p1gam_sdt_input_userfilter.gxTpr_Isdeleted=false;

			SdtErrorSDT p2gam_sdt_error= new SdtErrorSDT();
			GAM.API.getallusers getall= new GAM.API.getallusers();
            getall.execute(p1gam_sdt_input_userfilter, out gamusers, out p2gam_sdt_error);
			for(int i=1;i<=gamusers.Count;i++)
			{
				SdtUserSDT itemSDT = ((SdtUserSDT)gamusers.Item(i));
				GAMUser gamUser = SDTToUser(itemSDT);
				if (gamUser.UserName.Trim().Length>0) result.Add(gamUser);
			}
			GAMInterop.PostConfig();
			
			return result;
		}

        /// <summary>
        /// Asks GAM for users filtered by name, then returns the first one whose trimmed,
        /// lower-cased name equals the trimmed, lower-cased argument, or null if none does. For
        /// example, " Ana " matches a stored "ana", while "anabel" returned by the filter is
        /// skipped.
        /// </summary>
        public static GAMUser GetUserByName2(string UserName)
        {
            GAMInterop.PreConfig();
            List<GAMUser> result = new List<GAMUser>();
            IGxCollection gamusers;

            SdtUserFilterSDT p1gam_sdt_input_userfilter = new SdtUserFilterSDT();
            p1gam_sdt_input_userfilter.gxTpr_Authenticationtypename = "";
            p1gam_sdt_input_userfilter.gxTpr_Name = UserName;
            p1gam_sdt_input_userfilter.gxTpr_Isdeleted = false;

            SdtErrorSDT p2gam_sdt_error = new SdtErrorSDT();
            GAM.API.getallusers getall = new GAM.API.getallusers();
            getall.execute(p1gam_sdt_input_userfilter, out gamusers, out p2gam_sdt_error);
            for (int i = 1; i <= gamusers.Count; i++)
            {
                SdtUserSDT itemSDT = ((SdtUserSDT)gamusers.Item(i));
                GAMUser gamUser = SDTToUser(itemSDT);
                // The length check keeps a blank stored name from matching a blank argument.
                // PostConfig runs before this early return, so both exits restore the
                // configuration.
                if ((gamUser.UserName.Trim().ToLower().Length > 0) && (gamUser.UserName.Trim().ToLower().Equals(UserName.Trim().ToLower())))
                {
					GAMInterop.PostConfig();
					return gamUser;
				}
            }
            GAMInterop.PostConfig();
            return null;
        }

		/// <summary>
		/// The returned GAMUser is never null, even when GAM finds no user. Callers learn whether
		/// the load worked from TrnIsSuccess and TrnMessages, not from a null check.
		/// </summary>
		public static GAMUser LoadUser (long userid)
		{
			GAMInterop.PreConfig();
			SdtUserSDT gamUserSDT = new SdtUserSDT();
			userapi  api = new userapi();
			SdtErrorSDT resultSDT = new SdtErrorSDT();
			gamUserSDT.gxTpr_Id=userid;
			// userapi fills gamUserSDT in place through ref, which is why the id is written into
			// it first.
			api.execute(GAMInterop.ApiDisplayMode, ref gamUserSDT, out resultSDT);
			GAMUser user = SDTToUser(gamUserSDT);
			SetResult(user, resultSDT);
			GAMInterop.PostConfig();
			return user;
		}
		

		/// <summary>
		/// Inserts the user and copies the id GAM leaves in the SDT back into user.UserId, whatever
		/// the error code. ReturnSuccess then records the outcome and runs PostConfig.
		/// </summary>
		public static bool InsertUser (GAMUser user)
		{
			GAMInterop.PreConfig();
			SdtUserSDT gamUserSDT = new SdtUserSDT();
			userapi api = new userapi();
			SdtErrorSDT resultSDT = new SdtErrorSDT();
			gamUserSDT= UserToSDT(user, gamUserSDT);
			api.execute(GAMInterop.ApiInsertMode, ref gamUserSDT, out resultSDT);
			user.UserId = gamUserSDT.gxTpr_Id;
			return ReturnSuccess(user, gamUserSDT, resultSDT);
		}

		/// <summary>
		/// Loads the stored user first, then overlays the mapped fields and updates. Any SDT fields
		/// that GAMUser does not carry therefore keep their stored values.
		/// </summary>
		public static bool SaveUser(GAMUser user)
		{
			GAMInterop.PreConfig();
			SdtUserSDT gamUserSDT = new SdtUserSDT();
			userapi  api = new userapi();
			SdtErrorSDT resultSDT = new SdtErrorSDT();

			gamUserSDT.gxTpr_Id= user.UserId;
			api.execute(GAMInterop.ApiDisplayMode, ref gamUserSDT, out resultSDT);
			// If the display step fails, for example because UserId is unknown, no update is
			// attempted and ReturnSuccess reports the display error.
			if (resultSDT.gxTpr_Code==0)
			{
				api = new userapi();
				gamUserSDT= UserToSDT(user, gamUserSDT);
				api.execute(GAMInterop.ApiUpdateMode, ref gamUserSDT, out resultSDT);
			}
			return ReturnSuccess(user, gamUserSDT, resultSDT);
		}

		/// <summary>
		/// Shared tail of InsertUser, SaveUser and DeleteUser. It copies the GAM error code and
		/// message onto the user and calls PostConfig, so those three methods end their
		/// configuration here.
		/// </summary>
		private static bool ReturnSuccess(GAMUser user, SdtUserSDT sdtUser, SdtErrorSDT error)
		{
			user.TrnIsSuccess = error.gxTpr_Code==0;
			user.TrnMessages = error.gxTpr_Message;
			GAMInterop.PostConfig();
			return user.TrnIsSuccess;
		}


		/// <summary>
		/// The whole mapped user, including its id, is sent to GAM in delete mode.
		/// </summary>
		public static bool DeleteUser(GAMUser user)
		{
			GAMInterop.PreConfig();
			SdtUserSDT gamUserSDT = new SdtUserSDT();
			userapi api = new userapi();
			SdtErrorSDT resultSDT = new SdtErrorSDT();
			gamUserSDT= UserToSDT(user, gamUserSDT);
			api.execute(GAMInterop.ApiDeleteMode, ref gamUserSDT, out resultSDT);
			return ReturnSuccess(user, gamUserSDT, resultSDT);
		}

		/// <summary>
		/// Returns the user's roles in the named application, each converted with
		/// GAMRoleInterop.SDTToRole. A non-zero error code yields an empty list, so an empty result
		/// does not tell the caller whether an error occurred.
		/// </summary>
		public static List<GAMRole> UserGetAppRoles (long userid, string AppName)
		{
			List<GAMRole> result = new List<GAMRole>();
			GAMInterop.PreConfig();
			IGxCollection gmroles;
			SdtErrorSDT result_error;
			usergetapprolesbyname usergetapps= new usergetapprolesbyname();
			usergetapps.execute(userid,AppName, out gmroles, out result_error);
			if (result_error.gxTpr_Code!=0)return result;

			for (int i=1; i<=gmroles.Count; i++)
			{
				SdtRoleSDT gmrole = (SdtRoleSDT) gmroles.Item(i);
				result.Add(GAMRoleInterop.SDTToRole(gmrole));
			}

			GAMInterop.PostConfig();
			return result;
		} 

        /// <summary>
        /// Looks up only the user id through getuserbyname, whereas GetUserByName2 returns the
        /// whole mapped user.
        /// </summary>
        public static long GetUserByName(string username){
            GAMInterop.PreConfig();
            getuserbyname getusername = new getuserbyname();
            long id =0;
            getusername.execute(username, out id);
            GAMInterop.PostConfig();
            return id;
        }


		/// <summary>
		/// Same as UserGetAppRoles, but across all applications through usergetallroles.
		/// </summary>
		public static List<GAMRole> UserGetAllRoles (long userid)
		{
			List<GAMRole> result = new List<GAMRole>();
			GAMInterop.PreConfig();
			IGxCollection gmroles;
			SdtErrorSDT result_error;
			usergetallroles userroles= new usergetallroles();
			userroles.execute(userid, out gmroles, out result_error);

			if (result_error.gxTpr_Code!=0)return result;
			for (int i=1; i<=gmroles.Count; i++)
			{
				SdtRoleSDT gmrole = (SdtRoleSDT) gmroles.Item(i);
				result.Add(GAMRoleInterop.SDTToRole(gmrole));
			}
			GAMInterop.PostConfig();
			return result;

		}
		/// <summary>
		/// Loads the role by id, maps it to an SDT and passes it with addRole to
		/// usersetapplicationrole. Returns GAM's error message on failure and an empty string on
		/// success, so callers test for "".
		/// </summary>
		public static string UserSetAppRole (long userid, string AppName, long roleId, bool addRole)
		{
			GAMInterop.PreConfig();
			SdtErrorSDT result_error;
			SdtRoleSDT gmrole = new SdtRoleSDT();
			GAMRole role = GAMRoleInterop.LoadRole(roleId);
			gmrole= GAMRoleInterop.RoleToSDT(role, gmrole);
			usersetapplicationrole userapprole = new usersetapplicationrole();
			userapprole.execute(userid, AppName,gmrole, addRole, out result_error);
			if (result_error.gxTpr_Code != 0) return result_error.gxTpr_Message;
			GAMInterop.PostConfig();
			return "";
		}

		/// <summary>
		/// Boolean shortcut over UserChangePasswordVerbose that discards the message.
		/// </summary>
		public static bool UserChangePassword (string userLogin, string oldPassword, string newPassword)
		{
            return UserChangePasswordVerbose(userLogin, oldPassword, newPassword).IsSuccess;
		}

        public static GAMResult UserChangePasswordVerbose(string userLogin, string oldPassword, string newPassword)
        {
            // For example, "local\ana" splits into "local" and "ana", used as authentication type
            // and user name. Parts after a second backslash are ignored. A login without a
            // backslash gives one part and fails with "Invalid User Login" without calling GAM.
            string[] baseString = (userLogin).Split(new char[] { '\\' });
            if (baseString.Length > 1) return UserChangePasswordVerbose(baseString[0], baseString[1], oldPassword, newPassword);

            GAMResult result = new GAMResult();
            result.Messages = "Invalid User Login";
            result.IsSuccess = false;
            return result;
        }

        /// <summary>
        /// Success means a zero GAM error code, and GAM's message is returned unchanged.
        /// </summary>
        public static GAMResult  UserChangePasswordVerbose(string authType, string userName, string oldPassword, string newPassword)
        {

            GAMResult result = new GAMResult();
            GAMInterop.PreConfig();
            GAM.API.userchangepassword userchangepassword = new GAM.API.userchangepassword();
            SdtErrorSDT result_error;
            userchangepassword.execute(authType, userName, oldPassword, newPassword, out result_error);
            GAMInterop.PostConfig();
            result.Messages = result_error.gxTpr_Message;
            result.IsSuccess = result_error.gxTpr_Code == 0;
            return result;
        }
        /// <summary>
        /// Sets a new password without the old one through userchangepasswordadmin. Login splitting
        /// and the invalid-login result match UserChangePasswordVerbose.
        /// </summary>
        public static GAMResult UserChangePasswordAdmin(string userLogin, string newPassword)
        {
            string[] baseString = (userLogin).Split(new char[] { '\\' });
            if (baseString.Length > 1)
            {
                GAMResult result = new GAMResult();
                GAMInterop.PreConfig();
                GAM.API.userchangepasswordadmin userchangepassword = new GAM.API.userchangepasswordadmin();
                SdtErrorSDT result_error;
                userchangepassword.execute(baseString[0], baseString[1], newPassword, out result_error);
                GAMInterop.PostConfig();
                result.Messages = result_error.gxTpr_Message;
                result.IsSuccess = result_error.gxTpr_Code == 0;
                return result;
            }

            GAMResult invalidLoginResult = new GAMResult();
            invalidLoginResult.Messages = "Invalid User Login";
            invalidLoginResult.IsSuccess = false;
            return invalidLoginResult;
        }

		/// <summary>
		/// A login without a backslash is used as both the authentication type and the user name,
		/// so "ana" becomes ("ana", "ana"). Unlike the password methods, this overload never
		/// rejects a login.
		/// </summary>
		public static bool UserHasPermission (string userLogin, string appName, string permissionName)
		{
			string[] baseString = (userLogin).Split(new char[] {'\\' });
			if (baseString.Length>1)return UserHasPermission(baseString[0], baseString[1],  appName, permissionName);
			else return UserHasPermission(userLogin, userLogin, appName, permissionName);
		}

		public static bool UserHasPermission (string authType,string userName, string appName, string permissionName)
		{
			// When GAMInterop.IsSecureServer is false, every permission check returns true without
			// calling PreConfig or GAM.
			if(GAMInterop.IsSecureServer)
			{

				GAMInterop.PreConfig();
				GAM.API.userhaspermissionbyname userhaspermission = new GAM.API.userhaspermissionbyname();
				bool has_permission=false;
                SdtErrorSDT result_error;

				userhaspermission.execute( authType,  userName,  appName,  permissionName, out has_permission, out result_error);
				GAMInterop.PostConfig();
				return has_permission;
			}
			else
			{
				return true;
			}
		}


		/// <summary>
		/// Copies the GAM SDT fields into a new GAMUser. UserToSDT writes the same fields back, so
		/// a field added to one mapping needs adding to the other to keep SaveUser round trips
		/// complete.
		/// </summary>
		private static GAMUser SDTToUser(SdtUserSDT sdtUser)
		{
			GAMUser gmUser=new GAMUser();
			gmUser.UserId = sdtUser.gxTpr_Id;
            gmUser.UserName = sdtUser.gxTpr_Name;
			gmUser.UserEmail = sdtUser.gxTpr_Email;
			gmUser.UserFirstName = sdtUser.gxTpr_Firstname;
			gmUser.UserLastName = sdtUser.gxTpr_Lastname;
			gmUser.UserIsBlk = sdtUser.gxTpr_Isblocked;
			gmUser.UserIsAct = sdtUser.gxTpr_Isactive;
			gmUser.UserPwd = sdtUser.gxTpr_Password;
			gmUser.UserDataLastChgPwd = sdtUser.gxTpr_Datelastchangepassword;
			gmUser.UserAutTypeName = sdtUser.gxTpr_Authenticationtypename;
			gmUser.UserGuid = sdtUser.gxTpr_Guid;
			gmUser.UserNamespace = sdtUser.gxTpr_Namespace;
			gmUser.UserIsDelete = sdtUser.gxTpr_Isdeleted;
			return gmUser;
		}
		
		/// <summary>
		/// Used by LoadUser. Unlike ReturnSuccess, it does not call PostConfig, which LoadUser
		/// calls itself.
		/// </summary>
		private static void SetResult(GAMUser user, SdtErrorSDT error)
		{
			user.TrnIsSuccess = error.gxTpr_Code==0;
			user.TrnMessages= error.gxTpr_Message;
		}
		/// <summary>
		/// Writes into and returns the SDT it is given rather than creating a new one. This lets
		/// SaveUser overlay changes on the SDT it has just loaded.
		/// </summary>
		private static SdtUserSDT UserToSDT (GAMUser user, SdtUserSDT sdtUser)
		{
			sdtUser.gxTpr_Id= user.UserId;
			sdtUser.gxTpr_Name= user.UserName;
			sdtUser.gxTpr_Email= user.UserEmail;
			sdtUser.gxTpr_Firstname=user.UserFirstName;
			sdtUser.gxTpr_Lastname=user.UserLastName;
			sdtUser.gxTpr_Isblocked=user.UserIsBlk;
			sdtUser.gxTpr_Isactive=user.UserIsAct;
			sdtUser.gxTpr_Password=user.UserPwd;
			sdtUser.gxTpr_Datelastchangepassword=user.UserDataLastChgPwd;
			sdtUser.gxTpr_Authenticationtypename=user.UserAutTypeName;
			sdtUser.gxTpr_Guid=user.UserGuid;
			sdtUser.gxTpr_Namespace=user.UserNamespace;
			sdtUser.gxTpr_Isdeleted=user.UserIsDelete;
			return sdtUser;
		}	
		
        /// <summary>
        /// Boolean variant that hands path to GAMInterop.PreConfig. The GAMResult built here only
        /// carries the flag out.
        /// </summary>
        public static bool UserChangePassword (string path, string userLogin, string oldPassword, string newPassword)
        {
            string[] baseString = (userLogin).Split(new char[] { '\\' });
            if (baseString.Length > 1)
            {
                GAMResult result = new GAMResult();
                GAMInterop.PreConfig(path);
                GAM.API.userchangepassword userchangepassword = new GAM.API.userchangepassword();
                SdtErrorSDT result_error;
                userchangepassword.execute(baseString[0], baseString[1], oldPassword, newPassword, out result_error);
                GAMInterop.PostConfig();
                result.Messages = result_error.gxTpr_Message;
                result.IsSuccess = result_error.gxTpr_Code == 0;
                return result.IsSuccess;
            }

            GAMResult invalidLoginResult = new GAMResult();
            invalidLoginResult.Messages = "Invalid User Login";
            invalidLoginResult.IsSuccess = false;
            return invalidLoginResult.IsSuccess;
        }

		/// <summary>
		/// Lists the users holding permissionName under roleId through getalluserbypermission. The
		/// loop is 0-based and reads Item(i+1), covering the same items 1..Count as the other
		/// loops. Blank names are not filtered out here.
		/// </summary>
		public static List<GAMUser> GetAllUsersByPrm(long roleId,string permissionName)
		{
			GAMInterop.PreConfig();
			GAM.API.getalluserbypermission tGetAllUserByPrm= new GAM.API.getalluserbypermission();

			IGxCollection gmUsers;
			List<GAMUser> result = new List<GAMUser>()	;

			SdtErrorSDT p2gam_sdt_error;
			tGetAllUserByPrm.execute(permissionName,roleId,out gmUsers,out p2gam_sdt_error);
			for(int i=0;i<gmUsers.Count;i++)
			{
				SdtUserSDT itemSDT = ((SdtUserSDT)gmUsers.Item(i+1));
				result.Add(SDTToUser(itemSDT));
			}
			GAMInterop.PostConfig();
			return result;
		}

		/// <summary>
		/// Same as GetAllUsersByPrm, but keyed by a user id through getalluserbypermissionuser.
		/// </summary>
		public static List<GAMUser> GetAllUsersByPrmUser(long userId, string permissionName)
		{
			GAMInterop.PreConfig();
			GAM.API.getalluserbypermissionuser tGetAllUserByPrmUser = new GAM.API.getalluserbypermissionuser();

			IGxCollection gmUsers;
			List<GAMUser> result = new List<GAMUser>()	;

			SdtErrorSDT p2gam_sdt_error;
			tGetAllUserByPrmUser.execute(permissionName,userId,out gmUsers,out p2gam_sdt_error);
			for(int i=0; i<gmUsers.Count; i++)
			{
				SdtUserSDT itemSDT = ((SdtUserSDT)gmUsers.Item(i+1));
				result.Add(SDTToUser(itemSDT));
			}
			GAMInterop.PostConfig();
			return result;
		}

		/// <summary>
		/// Admin password change using the configuration at path. The message is prefixed with the
		/// authentication type and user name, so "local\ana" yields "local ana " followed by GAM's
		/// message.
		/// </summary>
		public static GAMResult UserChangePasswordBackOffice (string path, string userLogin, string newPassword)
		{
			string[] baseString = (userLogin).Split(new char[] { '\\' });
			if (baseString.Length>1)
			{
				GAMResult result = new GAMResult();
				GAMInterop.PreConfig(path);
				result.Messages = baseString[0] + " " + baseString[1]  + " ";
				GAM.API.userchangepasswordadmin userchangepassword = new GAM.API.userchangepasswordadmin();
				SdtErrorSDT result_error;
				userchangepassword.execute(baseString[0],baseString[1],newPassword, out result_error);
				GAMInterop.PostConfig();
				result.Messages = result.Messages + result_error.gxTpr_Message;
				result.IsSuccess = result_error.gxTpr_Code==0;
				return result;
			}
			GAMResult invalidLoginResult = new GAMResult();
			invalidLoginResult.Messages = "Invalid User Login";
			invalidLoginResult.IsSuccess = false;
			return invalidLoginResult;
		}
	}
}
