/*
 * Resets every attribute of the user record to an empty value and then attaches a transaction
 * object that is looked up by class name. The fields are cleared first, then the transaction is
 * created, initialized, linked back to this record, registered with it, and put into insert mode.
 * Each attribute from GUID through Userupduser has a matching _Z field that is reset here too,
 * except Userphoto.
 */
using System;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.Resources;
using Jalnora.Security.API.MySQL;
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
      /// <summary>
      /// Strings become "", dates become DateTime.MinValue, and booleans become false, with the two
      /// exceptions noted below.
      /// </summary>
      public void initialize( )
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
         // DateTime.MinValue stands for an empty date in all eleven date fields and their _Z
         // copies.
         gxTv_SdtUser_Userbirthday = DateTime.MinValue;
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
         // The _Z fields hold a second copy of each attribute above. They get the same empty
         // values, so a fresh record shows no difference between the pairs except for gender.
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
         // Userdatareqcomplete is the only flag that starts true; the other seven flags start
         // false.
         gxTv_SdtUser_Userdatareqcomplete = true;
         gxTv_SdtUser_Userisdevice = false;
         // These helper strings and datetime_STZ are reset together with the attributes.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = DateTime.MinValue;
         IGxSilentTrn obj;
         // The class is found by its fully qualified name and built with the current context as
         // the only constructor argument. The cast requires the result to implement IGxSilentTrn.
         // If the lookup gives null, the call on the next line throws NullReferenceException.
         obj = (IGxSilentTrn)ClassLoader.FindInstance( "user", "Jalnora.Security.API.MySQL.user_bc", new Object[] {context}, constructorCallingAssembly );
         obj.initialize();
         // This runs after obj.initialize(), so the transaction links to a record whose fields are
         // already cleared.
         obj.SetSDT(this, 1);
         setTransaction( obj);
         // Insert mode is set last, so a newly initialized record is treated as a new user until
         // its mode is changed.
         obj.SetMode("INS");
      }

      /// <summary>
      ///This class allows to convert <c>SdtUser</c> properties to conform with rules imposed
      /// on WSDL identifiers.
      /// </summary>
      public class gxTv_SdtUser_Attribute_SdtUser_Attribute_80compatibility : SdtUser_Attribute
      {
      }
   }
}
