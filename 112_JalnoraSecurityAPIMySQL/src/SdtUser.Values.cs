/*
 * Exposes the fields of a user record held by SdtUser as properties that XML and SOAP
 * serialization can reach, each backed by a gxTv_SdtUser_* field. Many fields also carry a numeric
 * _N flag: the property setter writes 0 to it, the matching SetNull writes 1 and empties the
 * value, and IsNull reads it back. Date fields come in pairs, a DateTime property that
 * serialization ignores and a string property that serializes, with DateTime.MinValue standing for
 * an absent date. Changing UserGUID switches the record and its Attribute rows to mode "INS" and
 * resets the _Z companions of the fields the setter names.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Web.SessionState;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Data.NTier;
using GeneXus.Http.Server;
using System.Xml;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Serialization;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtUser : GxSilentTrnSdt, IRequiresSessionState
	{
		/// <summary>
		/// Serialized as the UserGUID element; unlike the other setters here, a changed value also
		/// alters the record's mode and its child rows before the new value is stored.
		/// </summary>
		[SoapElement(ElementName="UserGUID" )]
		[XmlElement(ElementName="UserGUID"   )]
		public   string gxTpr_Userguid
		{
			get {
				return gxTv_SdtUser_Userguid ;
			}

			set {
				// Only a value that StringUtil.StrCmp reports as different takes this branch, so
				// assigning the current GUID again leaves the mode, the _Z companions and the
				// Attribute rows untouched.
				if ( StringUtil.StrCmp(gxTv_SdtUser_Userguid, value) != 0 )
				{
					// A new key means the object no longer matches the row it was loaded from, so
					// the mode is forced to "INS" whatever it was before.
					gxTv_SdtUser_Mode = "INS";
					// Each call below empties one _Z companion through its own _Z_SetNull method;
					// Userphoto is the one field in this file without a call here, so its
					// companion keeps its value.
					this.gxTv_SdtUser_Userguid_Z_SetNull( );
					this.gxTv_SdtUser_Usernamespace_Z_SetNull( );
					this.gxTv_SdtUser_Userauttypename_Z_SetNull( );
					this.gxTv_SdtUser_Username_Z_SetNull( );
					this.gxTv_SdtUser_Userlogin_Z_SetNull( );
					this.gxTv_SdtUser_Userextid_Z_SetNull( );
					this.gxTv_SdtUser_Useremail_Z_SetNull( );
					this.gxTv_SdtUser_Userpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userfirstname_Z_SetNull( );
					this.gxTv_SdtUser_Userlastname_Z_SetNull( );
					this.gxTv_SdtUser_Userbirthday_Z_SetNull( );
					this.gxTv_SdtUser_Usergender_Z_SetNull( );
					this.gxTv_SdtUser_Userurlimage_Z_SetNull( );
					this.gxTv_SdtUser_Userurlprof_Z_SetNull( );
					this.gxTv_SdtUser_Userphone_Z_SetNull( );
					this.gxTv_SdtUser_Useraddress_Z_SetNull( );
					this.gxTv_SdtUser_Useraddress2_Z_SetNull( );
					this.gxTv_SdtUser_Usercity_Z_SetNull( );
					this.gxTv_SdtUser_Userstate_Z_SetNull( );
					this.gxTv_SdtUser_Countryid_Z_SetNull( );
					this.gxTv_SdtUser_Userpostcode_Z_SetNull( );
					this.gxTv_SdtUser_Userlng_Z_SetNull( );
					this.gxTv_SdtUser_Usertimezone_Z_SetNull( );
					this.gxTv_SdtUser_Usernotrcvinf_Z_SetNull( );
					this.gxTv_SdtUser_Userisblk_Z_SetNull( );
					this.gxTv_SdtUser_Userblklastdate_Z_SetNull( );
					this.gxTv_SdtUser_Userisact_Z_SetNull( );
					this.gxTv_SdtUser_Useractkey_Z_SetNull( );
					this.gxTv_SdtUser_Useractdate_Z_SetNull( );
					this.gxTv_SdtUser_Usernotchgpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userchgpwdnexlog_Z_SetNull( );
					this.gxTv_SdtUser_Userpwdnevexp_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdkey_Z_SetNull( );
					this.gxTv_SdtUser_Userrecpwdkeyexp_Z_SetNull( );
					this.gxTv_SdtUser_Userdatelastchgpwd_Z_SetNull( );
					this.gxTv_SdtUser_Userdatelastauth_Z_SetNull( );
					this.gxTv_SdtUser_Userdatareqcomplete_Z_SetNull( );
					this.gxTv_SdtUser_Userdatareqcompletekey_Z_SetNull( );
					this.gxTv_SdtUser_Userisdevice_Z_SetNull( );
					this.gxTv_SdtUser_Userisdlt_Z_SetNull( );
					this.gxTv_SdtUser_Usercredate_Z_SetNull( );
					this.gxTv_SdtUser_Usercreuser_Z_SetNull( );
					this.gxTv_SdtUser_Userupddate_Z_SetNull( );
					this.gxTv_SdtUser_Userupduser_Z_SetNull( );
					// With no Attribute collection loaded, the loop is skipped and only the record
					// itself is switched to insert mode.
					if ( gxTv_SdtUser_Attribute != null )
					{
						GxSilentTrnGridCollection collection = gxTv_SdtUser_Attribute ;
						SdtUser_Attribute currItem ;
						// The collection is read with 1-based indexes through Item, so the loop
						// runs from 1 up to and including Count; with three rows idx takes 1, 2
						// and 3 and stops when it reaches 4.
						short idx = 1 ;
						while ( idx <= collection.Count )
						{
							currItem = (SdtUser_Attribute)((SdtUser_Attribute)collection.Item(idx));
							// Each child row follows its parent into insert mode and is flagged as
							// modified with 1, so the rows are written again under the new GUID.
							currItem.gxTpr_Mode = "INS";
							currItem.gxTpr_Modified = 1;
							idx = (short)(idx+1);
						}
					}
				}
				// The assignment runs on both paths, so the new value is stored whether or not it
				// differed.
				gxTv_SdtUser_Userguid = value;
			}

		}

		/// <summary>
		/// Plain string field with no null flag; the setter stores the value as given, and the same
		/// holds for UserAutTypeName, UserName, UserEMail, UserPwd and UserGender.
		/// </summary>
		[SoapElement(ElementName="UserNameSpace" )]
		[XmlElement(ElementName="UserNameSpace"   )]
		public   string gxTpr_Usernamespace
		{
			get {
				return gxTv_SdtUser_Usernamespace ;
			}

			set {
				gxTv_SdtUser_Usernamespace = value;
			}

		}

		[SoapElement(ElementName="UserAutTypeName" )]
		[XmlElement(ElementName="UserAutTypeName"   )]
		public   string gxTpr_Userauttypename
		{
			get {
				return gxTv_SdtUser_Userauttypename ;
			}

			set {
				gxTv_SdtUser_Userauttypename = value;
			}

		}

		[SoapElement(ElementName="UserName" )]
		[XmlElement(ElementName="UserName"   )]
		public   string gxTpr_Username
		{
			get {
				return gxTv_SdtUser_Username ;
			}

			set {
				gxTv_SdtUser_Username = value;
			}

		}

		/// <summary>
		/// Serialized as UserLogin; this field has no _N flag, so it can be emptied but never
		/// reported as null.
		/// </summary>
		[SoapElement(ElementName="UserLogin" )]
		[XmlElement(ElementName="UserLogin"   )]
		public   string gxTpr_Userlogin
		{
			get {
				return gxTv_SdtUser_Userlogin ;
			}

			set {
				gxTv_SdtUser_Userlogin = value;
			}

		}

		/// <summary>
		/// Only empties the value; no flag is written, so a later IsNull still cannot tell this
		/// apart from an assigned empty string.
		/// </summary>
		public void gxTv_SdtUser_Userlogin_SetNull()
		{
			gxTv_SdtUser_Userlogin = "";
			return  ;
		}

		/// <summary>
		/// Returns a constant false because Userlogin keeps no null flag to consult.
		/// </summary>
		public bool gxTv_SdtUser_Userlogin_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Nullable string field: assigning through this property clears the null flag, so any
		/// assignment, including an empty string, makes IsNull return false.
		/// </summary>
		[SoapElement(ElementName="UserExtId" )]
		[XmlElement(ElementName="UserExtId"   )]
		public   string gxTpr_Userextid
		{
			get {
				return gxTv_SdtUser_Userextid ;
			}

			set {
				gxTv_SdtUser_Userextid_N = 0;
				gxTv_SdtUser_Userextid = value;
			}
		}

		/// <summary>
		/// Marks the field null by setting the flag to 1 and storing an empty string, so readers of
		/// gxTpr_Userextid see "" while IsNull reports true.
		/// </summary>
		public void gxTv_SdtUser_Userextid_SetNull()
		{
			gxTv_SdtUser_Userextid_N = 1;
			gxTv_SdtUser_Userextid = "";
			return  ;
		}

		/// <summary>
		/// The answer comes from the flag alone, not from the stored text, so an empty string
		/// assigned through the setter still reads as not null.
		/// </summary>
		public bool gxTv_SdtUser_Userextid_IsNull()
		{
			return (gxTv_SdtUser_Userextid_N==1) ;
		}

		[SoapElement(ElementName="UserEMail" )]
		[XmlElement(ElementName="UserEMail"   )]
		public   string gxTpr_Useremail
		{
			get {
				return gxTv_SdtUser_Useremail ;
			}

			set {
				gxTv_SdtUser_Useremail = value;
			}

		}

		/// <summary>
		/// The setter stores the password value exactly as given; nothing in this property
		/// transforms it.
		/// </summary>
		[SoapElement(ElementName="UserPwd" )]
		[XmlElement(ElementName="UserPwd"   )]
		public   string gxTpr_Userpwd
		{
			get {
				return gxTv_SdtUser_Userpwd ;
			}

			set {
				gxTv_SdtUser_Userpwd = value;
			}

		}

		/// <summary>
		/// Same flag rule as UserExtId: set clears _N to 0, SetNull raises it to 1 and blanks the
		/// text, and IsNull compares the flag with 1.
		/// </summary>
		[SoapElement(ElementName="UserFirstName" )]
		[XmlElement(ElementName="UserFirstName"   )]
		public   string gxTpr_Userfirstname
		{
			get {
				return gxTv_SdtUser_Userfirstname ;
			}

			set {
				gxTv_SdtUser_Userfirstname_N = 0;
				gxTv_SdtUser_Userfirstname = value;
			}
		}

		public void gxTv_SdtUser_Userfirstname_SetNull()
		{
			gxTv_SdtUser_Userfirstname_N = 1;
			gxTv_SdtUser_Userfirstname = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userfirstname_IsNull()
		{
			return (gxTv_SdtUser_Userfirstname_N==1) ;
		}

		[SoapElement(ElementName="UserLastName" )]
		[XmlElement(ElementName="UserLastName"   )]
		public   string gxTpr_Userlastname
		{
			get {
				return gxTv_SdtUser_Userlastname ;
			}

			set {
				gxTv_SdtUser_Userlastname_N = 0;
				gxTv_SdtUser_Userlastname = value;
			}
		}

		public void gxTv_SdtUser_Userlastname_SetNull()
		{
			gxTv_SdtUser_Userlastname_N = 1;
			gxTv_SdtUser_Userlastname = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userlastname_IsNull()
		{
			return (gxTv_SdtUser_Userlastname_N==1) ;
		}

		/// <summary>
		/// Serialized form of UserBirthday as a date-only string, built with GxDateString rather
		/// than the date-time string type used for the other dates in this file; IsNullable lets an
		/// absent date appear as a null element.
		/// </summary>
		[SoapElement(ElementName="UserBirthday" )]
		[XmlElement(ElementName="UserBirthday" , IsNullable=true )]
		public string gxTpr_Userbirthday_Nullable
		{
			get {
				// DateTime.MinValue is the absent-date sentinel, so it is emitted as null instead
				// of being formatted.
				if ( gxTv_SdtUser_Userbirthday == DateTime.MinValue)
				{
					return null;
				}
				return new GxDateString(gxTv_SdtUser_Userbirthday).value ;
			}

			set {
				// The flag is cleared even when the incoming value is null; after setting null the
				// field holds MinValue, the getter returns null, yet IsNull reports false because
				// _N is 0.
				gxTv_SdtUser_Userbirthday_N = 0;
				// Null or GxDateString.NullValue both map to MinValue; any other text goes through
				// DateTime.Parse, which reads it with the current culture and throws
				// FormatException on text it cannot parse.
				if (value == null || value == GxDateString.NullValue )
					gxTv_SdtUser_Userbirthday = DateTime.MinValue;
				else
					gxTv_SdtUser_Userbirthday = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Typed access to the birthday, hidden from XML and SOAP so only the string form is
		/// serialized; assigning MinValue here clears the flag but still serializes as null through
		/// the string property.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userbirthday
		{
			get {
				return gxTv_SdtUser_Userbirthday ;
			}

			set {
				gxTv_SdtUser_Userbirthday_N = 0;
				gxTv_SdtUser_Userbirthday = value;
			}
		}

		/// <summary>
		/// Raises the flag and resets the date to the MinValue sentinel, which the string getter
		/// turns into null.
		/// </summary>
		public void gxTv_SdtUser_Userbirthday_SetNull()
		{
			gxTv_SdtUser_Userbirthday_N = 1;
			gxTv_SdtUser_Userbirthday = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Userbirthday_IsNull()
		{
			return (gxTv_SdtUser_Userbirthday_N==1) ;
		}

		[SoapElement(ElementName="UserGender" )]
		[XmlElement(ElementName="UserGender"   )]
		public   string gxTpr_Usergender
		{
			get {
				return gxTv_SdtUser_Usergender ;
			}

			set {
				gxTv_SdtUser_Usergender = value;
			}

		}

		/// <summary>
		/// Serializes the photo as its bytes; the field itself holds what the context's file
		/// helpers return, and the bytes are read from or written through that on each access.
		/// </summary>
		[GxUpload()]
		[SoapElement(ElementName="UserPhoto" )]
		[XmlElement(ElementName="UserPhoto"   )]
		public byte[] gxTpr_Userphoto_Blob
		{
			get {
				SdtUser obj = this;
				// Without an attached context a fresh GxContext is built on each access just to
				// run the file conversion.
				IGxContext ctx = obj.context == null ? new GxContext() : obj.context;
				return ctx.FileToByteArray(gxTv_SdtUser_Userphoto) ;
			}

			set {
				gxTv_SdtUser_Userphoto_N = 0;
				SdtUser obj = this;
				IGxContext ctx = obj.context == null ? new GxContext() : obj.context;
				// The field keeps the result of FileFromByteArray, not the bytes, and the flag is
				// cleared before the write.
				gxTv_SdtUser_Userphoto = ctx.FileFromByteArray(value);
			}

		}

		/// <summary>
		/// Direct access to the stored photo value without any file conversion, kept out of
		/// serialization so only the byte form is sent.
		/// </summary>
		[GxUpload()]
		[SoapIgnore]
		[XmlIgnore]
		public string gxTpr_Userphoto
		{
			get {
				return gxTv_SdtUser_Userphoto ;
			}

			set {
				gxTv_SdtUser_Userphoto_N = 0;
				gxTv_SdtUser_Userphoto = value;
			}
		}

		/// <summary>
		/// Stores the blob value only; fileName and fileType are not used, and the null flag is
		/// left as it was.
		/// </summary>
		public void gxTv_SdtUser_Userphoto_SetBlob( String blob ,
													String fileName ,
													String fileType )
		{
			gxTv_SdtUser_Userphoto = blob;
			return  ;
		}

		/// <summary>
		/// Raises the photo's null flag and empties the stored value, so the byte getter then
		/// converts an empty value.
		/// </summary>
		public void gxTv_SdtUser_Userphoto_SetNull()
		{
			gxTv_SdtUser_Userphoto_N = 1;
			gxTv_SdtUser_Userphoto = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userphoto_IsNull()
		{
			return (gxTv_SdtUser_Userphoto_N==1) ;
		}

		/// <summary>
		/// Nullable string fields from here through UserTimeZone all follow one rule: set writes 0
		/// to the field's _N flag, SetNull writes 1 and stores "", IsNull checks for 1.
		/// </summary>
		[SoapElement(ElementName="UserURLImage" )]
		[XmlElement(ElementName="UserURLImage"   )]
		public   string gxTpr_Userurlimage
		{
			get {
				return gxTv_SdtUser_Userurlimage ;
			}

			set {
				gxTv_SdtUser_Userurlimage_N = 0;
				gxTv_SdtUser_Userurlimage = value;
			}
		}

		public void gxTv_SdtUser_Userurlimage_SetNull()
		{
			gxTv_SdtUser_Userurlimage_N = 1;
			gxTv_SdtUser_Userurlimage = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userurlimage_IsNull()
		{
			return (gxTv_SdtUser_Userurlimage_N==1) ;
		}

		[SoapElement(ElementName="UserURLProf" )]
		[XmlElement(ElementName="UserURLProf"   )]
		public   string gxTpr_Userurlprof
		{
			get {
				return gxTv_SdtUser_Userurlprof ;
			}

			set {
				gxTv_SdtUser_Userurlprof_N = 0;
				gxTv_SdtUser_Userurlprof = value;
			}
		}

		public void gxTv_SdtUser_Userurlprof_SetNull()
		{
			gxTv_SdtUser_Userurlprof_N = 1;
			gxTv_SdtUser_Userurlprof = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userurlprof_IsNull()
		{
			return (gxTv_SdtUser_Userurlprof_N==1) ;
		}

		[SoapElement(ElementName="UserPhone" )]
		[XmlElement(ElementName="UserPhone"   )]
		public   string gxTpr_Userphone
		{
			get {
				return gxTv_SdtUser_Userphone ;
			}

			set {
				gxTv_SdtUser_Userphone_N = 0;
				gxTv_SdtUser_Userphone = value;
			}
		}

		public void gxTv_SdtUser_Userphone_SetNull()
		{
			gxTv_SdtUser_Userphone_N = 1;
			gxTv_SdtUser_Userphone = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userphone_IsNull()
		{
			return (gxTv_SdtUser_Userphone_N==1) ;
		}

		[SoapElement(ElementName="UserAddress" )]
		[XmlElement(ElementName="UserAddress"   )]
		public   string gxTpr_Useraddress
		{
			get {
				return gxTv_SdtUser_Useraddress ;
			}

			set {
				gxTv_SdtUser_Useraddress_N = 0;
				gxTv_SdtUser_Useraddress = value;
			}
		}

		public void gxTv_SdtUser_Useraddress_SetNull()
		{
			gxTv_SdtUser_Useraddress_N = 1;
			gxTv_SdtUser_Useraddress = "";
			return  ;
		}

		public bool gxTv_SdtUser_Useraddress_IsNull()
		{
			return (gxTv_SdtUser_Useraddress_N==1) ;
		}

		[SoapElement(ElementName="UserAddress2" )]
		[XmlElement(ElementName="UserAddress2"   )]
		public   string gxTpr_Useraddress2
		{
			get {
				return gxTv_SdtUser_Useraddress2 ;
			}

			set {
				gxTv_SdtUser_Useraddress2_N = 0;
				gxTv_SdtUser_Useraddress2 = value;
			}
		}

		public void gxTv_SdtUser_Useraddress2_SetNull()
		{
			gxTv_SdtUser_Useraddress2_N = 1;
			gxTv_SdtUser_Useraddress2 = "";
			return  ;
		}

		public bool gxTv_SdtUser_Useraddress2_IsNull()
		{
			return (gxTv_SdtUser_Useraddress2_N==1) ;
		}

		[SoapElement(ElementName="UserCity" )]
		[XmlElement(ElementName="UserCity"   )]
		public   string gxTpr_Usercity
		{
			get {
				return gxTv_SdtUser_Usercity ;
			}

			set {
				gxTv_SdtUser_Usercity_N = 0;
				gxTv_SdtUser_Usercity = value;
			}
		}

		public void gxTv_SdtUser_Usercity_SetNull()
		{
			gxTv_SdtUser_Usercity_N = 1;
			gxTv_SdtUser_Usercity = "";
			return  ;
		}

		public bool gxTv_SdtUser_Usercity_IsNull()
		{
			return (gxTv_SdtUser_Usercity_N==1) ;
		}

		[SoapElement(ElementName="UserState" )]
		[XmlElement(ElementName="UserState"   )]
		public   string gxTpr_Userstate
		{
			get {
				return gxTv_SdtUser_Userstate ;
			}

			set {
				gxTv_SdtUser_Userstate_N = 0;
				gxTv_SdtUser_Userstate = value;
			}
		}

		public void gxTv_SdtUser_Userstate_SetNull()
		{
			gxTv_SdtUser_Userstate_N = 1;
			gxTv_SdtUser_Userstate = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userstate_IsNull()
		{
			return (gxTv_SdtUser_Userstate_N==1) ;
		}

		/// <summary>
		/// CountryId follows the same flag rule as the address fields around it; the setter stores
		/// the text without checking it against any country list.
		/// </summary>
		[SoapElement(ElementName="CountryId" )]
		[XmlElement(ElementName="CountryId"   )]
		public   string gxTpr_Countryid
		{
			get {
				return gxTv_SdtUser_Countryid ;
			}

			set {
				gxTv_SdtUser_Countryid_N = 0;
				gxTv_SdtUser_Countryid = value;
			}
		}

		public void gxTv_SdtUser_Countryid_SetNull()
		{
			gxTv_SdtUser_Countryid_N = 1;
			gxTv_SdtUser_Countryid = "";
			return  ;
		}

		public bool gxTv_SdtUser_Countryid_IsNull()
		{
			return (gxTv_SdtUser_Countryid_N==1) ;
		}

		[SoapElement(ElementName="UserPostCode" )]
		[XmlElement(ElementName="UserPostCode"   )]
		public   string gxTpr_Userpostcode
		{
			get {
				return gxTv_SdtUser_Userpostcode ;
			}

			set {
				gxTv_SdtUser_Userpostcode_N = 0;
				gxTv_SdtUser_Userpostcode = value;
			}
		}

		public void gxTv_SdtUser_Userpostcode_SetNull()
		{
			gxTv_SdtUser_Userpostcode_N = 1;
			gxTv_SdtUser_Userpostcode = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userpostcode_IsNull()
		{
			return (gxTv_SdtUser_Userpostcode_N==1) ;
		}

		[SoapElement(ElementName="UserLng" )]
		[XmlElement(ElementName="UserLng"   )]
		public   string gxTpr_Userlng
		{
			get {
				return gxTv_SdtUser_Userlng ;
			}

			set {
				gxTv_SdtUser_Userlng_N = 0;
				gxTv_SdtUser_Userlng = value;
			}
		}

		public void gxTv_SdtUser_Userlng_SetNull()
		{
			gxTv_SdtUser_Userlng_N = 1;
			gxTv_SdtUser_Userlng = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userlng_IsNull()
		{
			return (gxTv_SdtUser_Userlng_N==1) ;
		}

		[SoapElement(ElementName="UserTimeZone" )]
		[XmlElement(ElementName="UserTimeZone"   )]
		public   string gxTpr_Usertimezone
		{
			get {
				return gxTv_SdtUser_Usertimezone ;
			}

			set {
				gxTv_SdtUser_Usertimezone_N = 0;
				gxTv_SdtUser_Usertimezone = value;
			}
		}

		public void gxTv_SdtUser_Usertimezone_SetNull()
		{
			gxTv_SdtUser_Usertimezone_N = 1;
			gxTv_SdtUser_Usertimezone = "";
			return  ;
		}

		public bool gxTv_SdtUser_Usertimezone_IsNull()
		{
			return (gxTv_SdtUser_Usertimezone_N==1) ;
		}

		/// <summary>
		/// Boolean fields such as this one keep no null flag and have no SetNull or IsNull, so they
		/// always hold true or false.
		/// </summary>
		[SoapElement(ElementName="UserNotRcvInf" )]
		[XmlElement(ElementName="UserNotRcvInf"   )]
		public  bool gxTpr_Usernotrcvinf
		{
			get {
				return gxTv_SdtUser_Usernotrcvinf ;
			}

			set {
				gxTv_SdtUser_Usernotrcvinf = value;
			}

		}

		[SoapElement(ElementName="UserIsBlk" )]
		[XmlElement(ElementName="UserIsBlk"   )]
		public  bool gxTpr_Userisblk
		{
			get {
				return gxTv_SdtUser_Userisblk ;
			}

			set {
				gxTv_SdtUser_Userisblk = value;
			}

		}

		/// <summary>
		/// Serialized as a date-time string through GxDatetimeString; MinValue is written as a null
		/// element.
		/// </summary>
		[SoapElement(ElementName="UserBlkLastDate" )]
		[XmlElement(ElementName="UserBlkLastDate" , IsNullable=true )]
		public string gxTpr_Userblklastdate_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userblklastdate == DateTime.MinValue)
				{
					return null;
				}
				return new GxDatetimeString(gxTv_SdtUser_Userblklastdate).value ;
			}

			set {
				gxTv_SdtUser_Userblklastdate_N = 0;
				// Null or GxDatetimeString.NullValue become MinValue; other text is parsed with
				// DateTime.Parse, so unparsable input throws and leaves the previous date in place
				// after the flag has already been cleared.
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUser_Userblklastdate = DateTime.MinValue;
				else
					gxTv_SdtUser_Userblklastdate = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userblklastdate
		{
			get {
				return gxTv_SdtUser_Userblklastdate ;
			}

			set {
				gxTv_SdtUser_Userblklastdate_N = 0;
				gxTv_SdtUser_Userblklastdate = value;
			}
		}

		/// <summary>
		/// Resetting to MinValue is what makes the serialized form come out null.
		/// </summary>
		public void gxTv_SdtUser_Userblklastdate_SetNull()
		{
			gxTv_SdtUser_Userblklastdate_N = 1;
			gxTv_SdtUser_Userblklastdate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Userblklastdate_IsNull()
		{
			return (gxTv_SdtUser_Userblklastdate_N==1) ;
		}

		/// <summary>
		/// Plain boolean with no null flag, stored as given.
		/// </summary>
		[SoapElement(ElementName="UserIsAct" )]
		[XmlElement(ElementName="UserIsAct"   )]
		public  bool gxTpr_Userisact
		{
			get {
				return gxTv_SdtUser_Userisact ;
			}

			set {
				gxTv_SdtUser_Userisact = value;
			}

		}

		/// <summary>
		/// Nullable string: assignment clears its flag, SetNull raises it and blanks the key.
		/// </summary>
		[SoapElement(ElementName="UserActKey" )]
		[XmlElement(ElementName="UserActKey"   )]
		public   string gxTpr_Useractkey
		{
			get {
				return gxTv_SdtUser_Useractkey ;
			}

			set {
				gxTv_SdtUser_Useractkey_N = 0;
				gxTv_SdtUser_Useractkey = value;
			}
		}

		public void gxTv_SdtUser_Useractkey_SetNull()
		{
			gxTv_SdtUser_Useractkey_N = 1;
			gxTv_SdtUser_Useractkey = "";
			return  ;
		}

		public bool gxTv_SdtUser_Useractkey_IsNull()
		{
			return (gxTv_SdtUser_Useractkey_N==1) ;
		}

		/// <summary>
		/// Same null handling as UserBlkLastDate: null or NullValue in, MinValue stored, null out.
		/// </summary>
		[SoapElement(ElementName="UserActDate" )]
		[XmlElement(ElementName="UserActDate" , IsNullable=true )]
		public string gxTpr_Useractdate_Nullable
		{
			get {
				if ( gxTv_SdtUser_Useractdate == DateTime.MinValue)
				{
					return null;
				}
				return new GxDatetimeString(gxTv_SdtUser_Useractdate).value ;
			}

			set {
				gxTv_SdtUser_Useractdate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUser_Useractdate = DateTime.MinValue;
				else
					gxTv_SdtUser_Useractdate = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Useractdate
		{
			get {
				return gxTv_SdtUser_Useractdate ;
			}

			set {
				gxTv_SdtUser_Useractdate_N = 0;
				gxTv_SdtUser_Useractdate = value;
			}
		}

		public void gxTv_SdtUser_Useractdate_SetNull()
		{
			gxTv_SdtUser_Useractdate_N = 1;
			gxTv_SdtUser_Useractdate = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Useractdate_IsNull()
		{
			return (gxTv_SdtUser_Useractdate_N==1) ;
		}

		[SoapElement(ElementName="UserNotChgPwd" )]
		[XmlElement(ElementName="UserNotChgPwd"   )]
		public  bool gxTpr_Usernotchgpwd
		{
			get {
				return gxTv_SdtUser_Usernotchgpwd ;
			}

			set {
				gxTv_SdtUser_Usernotchgpwd = value;
			}

		}

		[SoapElement(ElementName="UserChgPwdNexLog" )]
		[XmlElement(ElementName="UserChgPwdNexLog"   )]
		public  bool gxTpr_Userchgpwdnexlog
		{
			get {
				return gxTv_SdtUser_Userchgpwdnexlog ;
			}

			set {
				gxTv_SdtUser_Userchgpwdnexlog = value;
			}

		}

		[SoapElement(ElementName="UserPwdNevExp" )]
		[XmlElement(ElementName="UserPwdNevExp"   )]
		public  bool gxTpr_Userpwdnevexp
		{
			get {
				return gxTv_SdtUser_Userpwdnevexp ;
			}

			set {
				gxTv_SdtUser_Userpwdnevexp = value;
			}

		}

		/// <summary>
		/// Nullable string whose flag follows the shared rule; the setter stores the key text
		/// unchanged.
		/// </summary>
		[SoapElement(ElementName="UserRecPwdKey" )]
		[XmlElement(ElementName="UserRecPwdKey"   )]
		public   string gxTpr_Userrecpwdkey
		{
			get {
				return gxTv_SdtUser_Userrecpwdkey ;
			}

			set {
				gxTv_SdtUser_Userrecpwdkey_N = 0;
				gxTv_SdtUser_Userrecpwdkey = value;
			}
		}

		public void gxTv_SdtUser_Userrecpwdkey_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkey_N = 1;
			gxTv_SdtUser_Userrecpwdkey = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userrecpwdkey_IsNull()
		{
			return (gxTv_SdtUser_Userrecpwdkey_N==1) ;
		}

		/// <summary>
		/// Date-time string form of the key expiry; an unset expiry is MinValue and is serialized
		/// as null.
		/// </summary>
		[SoapElement(ElementName="UserRecPwdKeyExp" )]
		[XmlElement(ElementName="UserRecPwdKeyExp" , IsNullable=true )]
		public string gxTpr_Userrecpwdkeyexp_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userrecpwdkeyexp == DateTime.MinValue)
				{
					return null;
				}
				return new GxDatetimeString(gxTv_SdtUser_Userrecpwdkeyexp).value ;
			}

			set {
				gxTv_SdtUser_Userrecpwdkeyexp_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUser_Userrecpwdkeyexp = DateTime.MinValue;
				else
					gxTv_SdtUser_Userrecpwdkeyexp = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userrecpwdkeyexp
		{
			get {
				return gxTv_SdtUser_Userrecpwdkeyexp ;
			}

			set {
				gxTv_SdtUser_Userrecpwdkeyexp_N = 0;
				gxTv_SdtUser_Userrecpwdkeyexp = value;
			}
		}

		public void gxTv_SdtUser_Userrecpwdkeyexp_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkeyexp_N = 1;
			gxTv_SdtUser_Userrecpwdkeyexp = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Userrecpwdkeyexp_IsNull()
		{
			return (gxTv_SdtUser_Userrecpwdkeyexp_N==1) ;
		}

		/// <summary>
		/// Same pattern as the other date-time pairs: string form for serialization, DateTime form
		/// for code, MinValue as the absent value.
		/// </summary>
		[SoapElement(ElementName="UserDateLastChgPwd" )]
		[XmlElement(ElementName="UserDateLastChgPwd" , IsNullable=true )]
		public string gxTpr_Userdatelastchgpwd_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userdatelastchgpwd == DateTime.MinValue)
				{
					return null;
				}
				return new GxDatetimeString(gxTv_SdtUser_Userdatelastchgpwd).value ;
			}

			set {
				gxTv_SdtUser_Userdatelastchgpwd_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUser_Userdatelastchgpwd = DateTime.MinValue;
				else
					gxTv_SdtUser_Userdatelastchgpwd = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userdatelastchgpwd
		{
			get {
				return gxTv_SdtUser_Userdatelastchgpwd ;
			}

			set {
				gxTv_SdtUser_Userdatelastchgpwd_N = 0;
				gxTv_SdtUser_Userdatelastchgpwd = value;
			}
		}

		public void gxTv_SdtUser_Userdatelastchgpwd_SetNull()
		{
			gxTv_SdtUser_Userdatelastchgpwd_N = 1;
			gxTv_SdtUser_Userdatelastchgpwd = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastchgpwd_IsNull()
		{
			return (gxTv_SdtUser_Userdatelastchgpwd_N==1) ;
		}

		/// <summary>
		/// Assigning null here stores MinValue with the flag at 0, so only the SetNull path makes
		/// IsNull return true.
		/// </summary>
		[SoapElement(ElementName="UserDateLastAuth" )]
		[XmlElement(ElementName="UserDateLastAuth" , IsNullable=true )]
		public string gxTpr_Userdatelastauth_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userdatelastauth == DateTime.MinValue)
				{
					return null;
				}
				return new GxDatetimeString(gxTv_SdtUser_Userdatelastauth).value ;
			}

			set {
				gxTv_SdtUser_Userdatelastauth_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtUser_Userdatelastauth = DateTime.MinValue;
				else
					gxTv_SdtUser_Userdatelastauth = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userdatelastauth
		{
			get {
				return gxTv_SdtUser_Userdatelastauth ;
			}

			set {
				gxTv_SdtUser_Userdatelastauth_N = 0;
				gxTv_SdtUser_Userdatelastauth = value;
			}
		}

		public void gxTv_SdtUser_Userdatelastauth_SetNull()
		{
			gxTv_SdtUser_Userdatelastauth_N = 1;
			gxTv_SdtUser_Userdatelastauth = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastauth_IsNull()
		{
			return (gxTv_SdtUser_Userdatelastauth_N==1) ;
		}

		/// <summary>
		/// Plain boolean with no null flag.
		/// </summary>
		[SoapElement(ElementName="UserDataReqComplete" )]
		[XmlElement(ElementName="UserDataReqComplete"   )]
		public  bool gxTpr_Userdatareqcomplete
		{
			get {
				return gxTv_SdtUser_Userdatareqcomplete ;
			}

			set {
				gxTv_SdtUser_Userdatareqcomplete = value;
			}

		}

		/// <summary>
		/// Nullable string: the setter writes 0 to the key's _N flag before storing the value,
		/// matching the other flagged string fields.
		/// </summary>
		[SoapElement(ElementName="UserDataReqCompleteKey" )]
		[XmlElement(ElementName="UserDataReqCompleteKey"   )]
		public   string gxTpr_Userdatareqcompletekey
		{
			get {
				return gxTv_SdtUser_Userdatareqcompletekey ;
			}

			set {
				gxTv_SdtUser_Userdatareqcompletekey_N = 0;
				gxTv_SdtUser_Userdatareqcompletekey = value;
			}
		}

	}
}
