/*
 * Rebuilds this user object from an XML string. XmlSerializer first creates a separate instance of
 * the same runtime type, and the method then copies that instance's values onto the current
 * object. The copy runs in three groups: the plain properties together with Mode and Initialized,
 * then the _Z properties, then the _N properties. Nothing is merged: each listed property is
 * overwritten with whatever the new instance holds, including defaults left for elements the XML
 * lacked. Empty or whitespace-only input returns early and leaves the object as it was.
 */
using System;
using GeneXus.Data;
using GeneXus.Utils;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Data.OleDb;
using Jalnora.Security.API.MySQL;
using GeneXus.Security;
using GeneXus.Application;
using System.Xml.Serialization;
using GeneXus.XMLSerialization;
using GeneXus.Programs;
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// The name argument plays no part in the body shown. s must not be null, because s.Trim()
		/// would throw a NullReferenceException before any check.
		/// </summary>
		public override void FromXml(string s, string name)
		{
			// Input such as "  \r\n" trims to length 0 and returns before a serializer is built,
			// so every property keeps its previous value.
			if ( s.Trim().Length == 0)
				return;
			// obj is only read from. Its values end up on this instance, which is the one the
			// caller keeps.
			SdtUser obj ;
			// The serializer uses the runtime type and takes "jalnora.security" as its default
			// namespace. Unless the type's own XML attributes say otherwise, elements are expected
			// in that namespace. Elements in another namespace do not bind and leave the new
			// object's defaults in place.
			XmlSerializer serializer = new XmlSerializer(this.GetType(), "jalnora.security");
			using( System.IO.StringReader reader = new System.IO.StringReader(s) )
			{
				// Malformed XML, or a root element that does not match the type, makes Deserialize
				// throw InvalidOperationException. No assignment has happened yet at that point,
				// so this object stays unchanged. The cast holds because the serializer was built
				// from this.GetType(), so the result is always that runtime type or a type derived
				// from SdtUser.
				obj = (SdtUser)serializer.Deserialize(reader);
				reader.Close();
			}

			// The first group copies the base values in the order the type lists them, starting
			// with the GUID. A property left out of all three groups is not touched here and keeps
			// the value it had before the call, so a new property must be added to each group it
			// belongs to.
			this.gxTpr_Userguid = obj.gxTpr_Userguid;
			this.gxTpr_Usernamespace = obj.gxTpr_Usernamespace;
			this.gxTpr_Userauttypename = obj.gxTpr_Userauttypename;
			this.gxTpr_Username = obj.gxTpr_Username;
			this.gxTpr_Userlogin = obj.gxTpr_Userlogin;
			this.gxTpr_Userextid = obj.gxTpr_Userextid;
			this.gxTpr_Useremail = obj.gxTpr_Useremail;
			this.gxTpr_Userpwd = obj.gxTpr_Userpwd;
			this.gxTpr_Userfirstname = obj.gxTpr_Userfirstname;
			this.gxTpr_Userlastname = obj.gxTpr_Userlastname;
			this.gxTpr_Userbirthday = obj.gxTpr_Userbirthday;
			this.gxTpr_Usergender = obj.gxTpr_Usergender;
			this.gxTpr_Userphoto = obj.gxTpr_Userphoto;
			this.gxTpr_Userurlimage = obj.gxTpr_Userurlimage;
			this.gxTpr_Userurlprof = obj.gxTpr_Userurlprof;
			this.gxTpr_Userphone = obj.gxTpr_Userphone;
			this.gxTpr_Useraddress = obj.gxTpr_Useraddress;
			this.gxTpr_Useraddress2 = obj.gxTpr_Useraddress2;
			this.gxTpr_Usercity = obj.gxTpr_Usercity;
			this.gxTpr_Userstate = obj.gxTpr_Userstate;
			this.gxTpr_Countryid = obj.gxTpr_Countryid;
			this.gxTpr_Userpostcode = obj.gxTpr_Userpostcode;
			this.gxTpr_Userlng = obj.gxTpr_Userlng;
			this.gxTpr_Usertimezone = obj.gxTpr_Usertimezone;
			this.gxTpr_Usernotrcvinf = obj.gxTpr_Usernotrcvinf;
			this.gxTpr_Userisblk = obj.gxTpr_Userisblk;
			this.gxTpr_Userblklastdate = obj.gxTpr_Userblklastdate;
			this.gxTpr_Userisact = obj.gxTpr_Userisact;
			this.gxTpr_Useractkey = obj.gxTpr_Useractkey;
			this.gxTpr_Useractdate = obj.gxTpr_Useractdate;
			this.gxTpr_Usernotchgpwd = obj.gxTpr_Usernotchgpwd;
			this.gxTpr_Userchgpwdnexlog = obj.gxTpr_Userchgpwdnexlog;
			this.gxTpr_Userpwdnevexp = obj.gxTpr_Userpwdnevexp;
			this.gxTpr_Userrecpwdkey = obj.gxTpr_Userrecpwdkey;
			this.gxTpr_Userrecpwdkeyexp = obj.gxTpr_Userrecpwdkeyexp;
			this.gxTpr_Userdatelastchgpwd = obj.gxTpr_Userdatelastchgpwd;
			this.gxTpr_Userdatelastauth = obj.gxTpr_Userdatelastauth;
			this.gxTpr_Userdatareqcomplete = obj.gxTpr_Userdatareqcomplete;
			this.gxTpr_Userdatareqcompletekey = obj.gxTpr_Userdatareqcompletekey;
			this.gxTpr_Userisdevice = obj.gxTpr_Userisdevice;
			this.gxTpr_Userisdlt = obj.gxTpr_Userisdlt;
			// Attribute appears only in this first group. It has no _Z or _N counterpart in this
			// method.
			this.gxTpr_Attribute = obj.gxTpr_Attribute;
			this.gxTpr_Usercredate = obj.gxTpr_Usercredate;
			this.gxTpr_Usercreuser = obj.gxTpr_Usercreuser;
			this.gxTpr_Userupddate = obj.gxTpr_Userupddate;
			this.gxTpr_Userupduser = obj.gxTpr_Userupduser;
			// Mode and Initialized are taken from the XML like any data value, so after the call
			// the input decides them too. If the XML lacks these elements, they fall back to the
			// new instance's defaults.
			this.gxTpr_Mode = obj.gxTpr_Mode;
			this.gxTpr_Initialized = obj.gxTpr_Initialized;
			// The second group covers the _Z properties. It pairs with the first group except for
			// Userphoto, Attribute, Mode and Initialized, none of which has a _Z copy here.
			this.gxTpr_Userguid_Z = obj.gxTpr_Userguid_Z;
			this.gxTpr_Usernamespace_Z = obj.gxTpr_Usernamespace_Z;
			this.gxTpr_Userauttypename_Z = obj.gxTpr_Userauttypename_Z;
			this.gxTpr_Username_Z = obj.gxTpr_Username_Z;
			this.gxTpr_Userlogin_Z = obj.gxTpr_Userlogin_Z;
			this.gxTpr_Userextid_Z = obj.gxTpr_Userextid_Z;
			this.gxTpr_Useremail_Z = obj.gxTpr_Useremail_Z;
			this.gxTpr_Userpwd_Z = obj.gxTpr_Userpwd_Z;
			this.gxTpr_Userfirstname_Z = obj.gxTpr_Userfirstname_Z;
			this.gxTpr_Userlastname_Z = obj.gxTpr_Userlastname_Z;
			this.gxTpr_Userbirthday_Z = obj.gxTpr_Userbirthday_Z;
			this.gxTpr_Usergender_Z = obj.gxTpr_Usergender_Z;
			this.gxTpr_Userurlimage_Z = obj.gxTpr_Userurlimage_Z;
			this.gxTpr_Userurlprof_Z = obj.gxTpr_Userurlprof_Z;
			this.gxTpr_Userphone_Z = obj.gxTpr_Userphone_Z;
			this.gxTpr_Useraddress_Z = obj.gxTpr_Useraddress_Z;
			this.gxTpr_Useraddress2_Z = obj.gxTpr_Useraddress2_Z;
			this.gxTpr_Usercity_Z = obj.gxTpr_Usercity_Z;
			this.gxTpr_Userstate_Z = obj.gxTpr_Userstate_Z;
			this.gxTpr_Countryid_Z = obj.gxTpr_Countryid_Z;
			this.gxTpr_Userpostcode_Z = obj.gxTpr_Userpostcode_Z;
			this.gxTpr_Userlng_Z = obj.gxTpr_Userlng_Z;
			this.gxTpr_Usertimezone_Z = obj.gxTpr_Usertimezone_Z;
			this.gxTpr_Usernotrcvinf_Z = obj.gxTpr_Usernotrcvinf_Z;
			this.gxTpr_Userisblk_Z = obj.gxTpr_Userisblk_Z;
			this.gxTpr_Userblklastdate_Z = obj.gxTpr_Userblklastdate_Z;
			this.gxTpr_Userisact_Z = obj.gxTpr_Userisact_Z;
			this.gxTpr_Useractkey_Z = obj.gxTpr_Useractkey_Z;
			this.gxTpr_Useractdate_Z = obj.gxTpr_Useractdate_Z;
			this.gxTpr_Usernotchgpwd_Z = obj.gxTpr_Usernotchgpwd_Z;
			this.gxTpr_Userchgpwdnexlog_Z = obj.gxTpr_Userchgpwdnexlog_Z;
			this.gxTpr_Userpwdnevexp_Z = obj.gxTpr_Userpwdnevexp_Z;
			this.gxTpr_Userrecpwdkey_Z = obj.gxTpr_Userrecpwdkey_Z;
			this.gxTpr_Userrecpwdkeyexp_Z = obj.gxTpr_Userrecpwdkeyexp_Z;
			this.gxTpr_Userdatelastchgpwd_Z = obj.gxTpr_Userdatelastchgpwd_Z;
			this.gxTpr_Userdatelastauth_Z = obj.gxTpr_Userdatelastauth_Z;
			this.gxTpr_Userdatareqcomplete_Z = obj.gxTpr_Userdatareqcomplete_Z;
			this.gxTpr_Userdatareqcompletekey_Z = obj.gxTpr_Userdatareqcompletekey_Z;
			this.gxTpr_Userisdevice_Z = obj.gxTpr_Userisdevice_Z;
			this.gxTpr_Userisdlt_Z = obj.gxTpr_Userisdlt_Z;
			this.gxTpr_Usercredate_Z = obj.gxTpr_Usercredate_Z;
			this.gxTpr_Usercreuser_Z = obj.gxTpr_Usercreuser_Z;
			this.gxTpr_Userupddate_Z = obj.gxTpr_Userupddate_Z;
			this.gxTpr_Userupduser_Z = obj.gxTpr_Userupduser_Z;
			// The third group copies only a subset of _N properties. Userguid, Username,
			// Useremail, Userpwd and the boolean-looking flags such as Userisblk have none. Every
			// property in this group has a base counterpart in the first group.
			this.gxTpr_Userextid_N = obj.gxTpr_Userextid_N;
			this.gxTpr_Userfirstname_N = obj.gxTpr_Userfirstname_N;
			this.gxTpr_Userlastname_N = obj.gxTpr_Userlastname_N;
			this.gxTpr_Userbirthday_N = obj.gxTpr_Userbirthday_N;
			this.gxTpr_Userphoto_N = obj.gxTpr_Userphoto_N;
			this.gxTpr_Userurlimage_N = obj.gxTpr_Userurlimage_N;
			this.gxTpr_Userurlprof_N = obj.gxTpr_Userurlprof_N;
			this.gxTpr_Userphone_N = obj.gxTpr_Userphone_N;
			this.gxTpr_Useraddress_N = obj.gxTpr_Useraddress_N;
			this.gxTpr_Useraddress2_N = obj.gxTpr_Useraddress2_N;
			this.gxTpr_Usercity_N = obj.gxTpr_Usercity_N;
			this.gxTpr_Userstate_N = obj.gxTpr_Userstate_N;
			this.gxTpr_Countryid_N = obj.gxTpr_Countryid_N;
			this.gxTpr_Userpostcode_N = obj.gxTpr_Userpostcode_N;
			this.gxTpr_Userlng_N = obj.gxTpr_Userlng_N;
			this.gxTpr_Usertimezone_N = obj.gxTpr_Usertimezone_N;
			this.gxTpr_Userblklastdate_N = obj.gxTpr_Userblklastdate_N;
			this.gxTpr_Useractkey_N = obj.gxTpr_Useractkey_N;
			this.gxTpr_Useractdate_N = obj.gxTpr_Useractdate_N;
			this.gxTpr_Userrecpwdkey_N = obj.gxTpr_Userrecpwdkey_N;
			this.gxTpr_Userrecpwdkeyexp_N = obj.gxTpr_Userrecpwdkeyexp_N;
			this.gxTpr_Userdatelastchgpwd_N = obj.gxTpr_Userdatelastchgpwd_N;
			this.gxTpr_Userdatelastauth_N = obj.gxTpr_Userdatelastauth_N;
			this.gxTpr_Userdatareqcompletekey_N = obj.gxTpr_Userdatareqcompletekey_N;
			this.gxTpr_Usercredate_N = obj.gxTpr_Usercredate_N;
			this.gxTpr_Usercreuser_N = obj.gxTpr_Usercreuser_N;
			this.gxTpr_Userupddate_N = obj.gxTpr_Userupddate_N;
			// This is the last _N copy. Once it runs, the deserialized instance is no longer
			// referenced, and all of its values are carried by this object.
			this.gxTpr_Userupduser_N = obj.gxTpr_Userupduser_N;
		}
	}
}
