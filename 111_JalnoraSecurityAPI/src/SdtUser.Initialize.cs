/*
 * Resets a user record object to its default values and attaches a freshly built transaction
 * component to it. The initialize method clears the string and date fields and their _Z
 * counterparts and sets the boolean flags. It then loads the component by name through
 * ClassLoader, binds this object to it, registers it as the transaction and leaves it in insert
 * mode.
 */
using System;
using GeneXus.Utils;
using GeneXus.Metadata;

namespace Jalnora.Security.API {
	public partial class SdtUser : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		public  void initialize( )
		{
			gxTv_SdtUser_Userguid = "";
			gxTv_SdtUser_Usernamespace = "";
			gxTv_SdtUser_Userauttypename = "";
			gxTv_SdtUser_Username = "";
			gxTv_SdtUser_Userlogin = "";
			gxTv_SdtUser_Userextid = "";
			gxTv_SdtUser_Useremail = "";
			gxTv_SdtUser_Userpwd = "";
			gxTv_SdtUser_Userfirstname = "";
			gxTv_SdtUser_Userlastname = "";
			gxTv_SdtUser_Userbirthday = DateTime.MinValue;
			// Gender defaults to "N" rather than empty, while its _Z counterpart below starts as
			// an empty string, so the two differ on a new object.
			gxTv_SdtUser_Usergender = "N";
			gxTv_SdtUser_Userphoto = "";
			gxTv_SdtUser_Userurlimage = "";
			gxTv_SdtUser_Userurlprof = "";
			gxTv_SdtUser_Userphone = "";
			gxTv_SdtUser_Useraddress = "";
			gxTv_SdtUser_Useraddress2 = "";
			gxTv_SdtUser_Usercity = "";
			gxTv_SdtUser_Userstate = "";
			gxTv_SdtUser_Countryid = "";
			gxTv_SdtUser_Userpostcode = "";
			gxTv_SdtUser_Userlng = "";
			gxTv_SdtUser_Usertimezone = "";
			gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
			gxTv_SdtUser_Useractkey = "";
			gxTv_SdtUser_Useractdate = DateTime.MinValue;
			gxTv_SdtUser_Userrecpwdkey = "";
			gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
			gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
			gxTv_SdtUser_Userdatelastauth = DateTime.MinValue;
			gxTv_SdtUser_Userdatareqcompletekey = "";
			gxTv_SdtUser_Usercredate = DateTime.MinValue;
			gxTv_SdtUser_Usercreuser = "";
			gxTv_SdtUser_Userupddate = DateTime.MinValue;
			gxTv_SdtUser_Userupduser = "";
			gxTv_SdtUser_Mode = "";
			gxTv_SdtUser_Userguid_Z = "";
			gxTv_SdtUser_Usernamespace_Z = "";
			gxTv_SdtUser_Userauttypename_Z = "";
			gxTv_SdtUser_Username_Z = "";
			gxTv_SdtUser_Userlogin_Z = "";
			gxTv_SdtUser_Userextid_Z = "";
			gxTv_SdtUser_Useremail_Z = "";
			gxTv_SdtUser_Userpwd_Z = "";
			gxTv_SdtUser_Userfirstname_Z = "";
			gxTv_SdtUser_Userlastname_Z = "";
			gxTv_SdtUser_Userbirthday_Z = DateTime.MinValue;
			gxTv_SdtUser_Usergender_Z = "";
			gxTv_SdtUser_Userurlimage_Z = "";
			gxTv_SdtUser_Userurlprof_Z = "";
			gxTv_SdtUser_Userphone_Z = "";
			gxTv_SdtUser_Useraddress_Z = "";
			gxTv_SdtUser_Useraddress2_Z = "";
			gxTv_SdtUser_Usercity_Z = "";
			gxTv_SdtUser_Userstate_Z = "";
			gxTv_SdtUser_Countryid_Z = "";
			gxTv_SdtUser_Userpostcode_Z = "";
			gxTv_SdtUser_Userlng_Z = "";
			gxTv_SdtUser_Usertimezone_Z = "";
			gxTv_SdtUser_Userblklastdate_Z = DateTime.MinValue;
			gxTv_SdtUser_Useractkey_Z = "";
			gxTv_SdtUser_Useractdate_Z = DateTime.MinValue;
			gxTv_SdtUser_Userrecpwdkey_Z = "";
			gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
			gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
			gxTv_SdtUser_Userdatelastauth_Z = DateTime.MinValue;
			gxTv_SdtUser_Userdatareqcompletekey_Z = "";
			gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
			gxTv_SdtUser_Usercreuser_Z = "";
			gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
			gxTv_SdtUser_Userupduser_Z = "";
			gxTv_SdtUser_Usernotrcvinf = false;
			gxTv_SdtUser_Userisblk = false;
			gxTv_SdtUser_Userisact = false;
			gxTv_SdtUser_Usernotchgpwd = false;
			gxTv_SdtUser_Userchgpwdnexlog = false;
			gxTv_SdtUser_Userpwdnevexp = false;
			// Userdatareqcomplete is the only flag here that starts true; the other seven start
			// false.
			gxTv_SdtUser_Userdatareqcomplete = true;
			gxTv_SdtUser_Userisdevice = false;
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = DateTime.MinValue;

			IGxSilentTrn obj ;
			// The component is found by the name "user" and its full class name, with the current
			// context passed to its constructor. A null result makes the next line throw
			// NullReferenceException, and a wrong type makes this cast throw InvalidCastException.
			obj = (IGxSilentTrn)(ClassLoader.FindInstance( "user","Jalnora.Security.API.user_bc", new Object[] {context}, constructorCallingAssembly));

			obj.initialize();
			obj.SetSDT(this,1);
			setTransaction( obj );
			// Insert mode is set last, after the component is initialized, bound to this object
			// and registered, so a new object starts in "INS" mode.
			obj.SetMode("INS");
		}

		/// <summary>
		/// Derives from SdtUser_Attribute and adds only an empty parameterless constructor, so it
		/// behaves the same as its base class.
		/// </summary>
		public class gxTv_SdtUser_Attribute_SdtUser_Attribute_80compatibility : SdtUser_Attribute
		{
			public gxTv_SdtUser_Attribute_SdtUser_Attribute_80compatibility( )
			{
			}
		}
	}
}
