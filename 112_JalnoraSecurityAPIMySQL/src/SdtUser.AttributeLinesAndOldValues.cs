/*
 * Maps each user field to a SOAP and XML element through paired properties, and tracks which
 * fields are null. Fields with a companion _N counter use it as their null marker: SetNull writes
 * 1 and a default value, IsNull tests for 1, and the typed setters write 0 again. The _Z fields,
 * Mode and Initialized have no such counter, so their SetNull only restores a default and their
 * IsNull always answers false. Each DateTime field is exposed twice: once as a DateTime hidden
 * from serialization, and once as a nullable string in which DateTime.MinValue stands for null.
 * The Attribute grid collection is created lazily by its getters, so those getters never return
 * null.
 */
using System;
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Utils;
using System.Web.SessionState;
namespace Jalnora.Security.API.MySQL
{
	#region Metadados

	public partial class SdtUser : GxSilentTrnSdt, IRequiresSessionState
	{
		
		/// <summary>
		/// Marks the field null by setting its _N counter to 1 and also blanks the value, so a
		/// reader that ignores the flag sees an empty string rather than stale text.
		/// </summary>
		public void gxTv_SdtUser_Userdatareqcompletekey_SetNull( ) 
		{
			gxTv_SdtUser_Userdatareqcompletekey_N = 1;
			gxTv_SdtUser_Userdatareqcompletekey = (string)(@"");
		}
		/// <summary>
		/// Only the counter decides the answer; an empty string stored through another path still
		/// reports not null unless _N is 1.
		/// </summary>
		public bool gxTv_SdtUser_Userdatareqcompletekey_IsNull( )
		{
			return (gxTv_SdtUser_Userdatareqcompletekey_N==1) ;
		}

		/// <summary>
		/// Plain bool with no null counter, so false is both its default and its only notion of
		/// unset.
		/// </summary>
		[SoapElement( ElementName = "UserIsDevice" )]
		[XmlElement( ElementName = "UserIsDevice"   )]
		public bool gxTpr_Userisdevice
		{
			get {
				return gxTv_SdtUser_Userisdevice ;
			}

			set {
				gxTv_SdtUser_Userisdevice = value;
			}
		}

		[SoapElement( ElementName = "UserIsDlt" )]
		[XmlElement( ElementName = "UserIsDlt"   )]
		public bool gxTpr_Userisdlt
		{
			get {
				return gxTv_SdtUser_Userisdlt ;
			}

			set {
				gxTv_SdtUser_Userisdlt = value;
			}
		}

		/// <summary>
		/// Serialized view of the Attribute rows: each item is written as a User.Attribute element
		/// of type SdtUser_Attribute, and null items are not allowed in the array.
		/// </summary>
		[SoapElement( ElementName = "Attribute" )]
		[XmlArray( ElementName = "Attribute"  )]
		[XmlArrayItemAttribute( Type= typeof( SdtUser_Attribute ), ElementName= "User.Attribute"  , IsNullable=false)]
		public GxSilentTrnGridCollection gxTpr_Attribute_GxSilentTrnGridCollection
		{
			get {
				// Lazy creation means reading this property during serialization of a fresh object
				// yields an empty collection, never null, and leaves the field non-null
				// afterwards.
				if ( gxTv_SdtUser_Attribute == null )
				{
					gxTv_SdtUser_Attribute = new GxSilentTrnGridCollection( context, "User.Attribute", "jalnora.security", "SdtUser_Attribute", "Jalnora.Security.API.MySQL") ;
				}
				return gxTv_SdtUser_Attribute ;
			}

			// After this setter runs, the field holds whatever was passed in, including null; the
			// collection built just before is replaced.
			set {
				if ( gxTv_SdtUser_Attribute == null )
				{
					gxTv_SdtUser_Attribute = new GxSilentTrnGridCollection( context, "User.Attribute", "jalnora.security", "SdtUser_Attribute", "Jalnora.Security.API.MySQL") ;
				}
				gxTv_SdtUser_Attribute = value;
			}
		}

		/// <summary>
		/// Same backing field as the serialized property, hidden from SOAP and XML so the
		/// collection is written only once.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public GxSilentTrnGridCollection gxTpr_Attribute
		{
			get {
				if ( gxTv_SdtUser_Attribute == null )
				{
					gxTv_SdtUser_Attribute = new GxSilentTrnGridCollection( context, "User.Attribute", "jalnora.security", "SdtUser_Attribute", "Jalnora.Security.API.MySQL") ;
				}
				return gxTv_SdtUser_Attribute ;
			}

			set {
				gxTv_SdtUser_Attribute = value;
			}
		}

		/// <summary>
		/// Dropping the reference is the only way to make IsNull answer true; the next getter call
		/// builds a new, empty collection in its place.
		/// </summary>
		public void gxTv_SdtUser_Attribute_SetNull()
		{
			gxTv_SdtUser_Attribute = null;
		}

		/// <summary>
		/// This returns true after SetNull. It returns false again as soon as either getter has run.
		/// </summary>
		public bool gxTv_SdtUser_Attribute_IsNull()
		{
			if ( gxTv_SdtUser_Attribute == null )
			{
				return true ;
			}
			return false ;
		}

		/// <summary>
		/// String form used for serialization. Example: after SetNull the field is
		/// DateTime.MinValue, so this getter returns null and, with IsNullable=true, the element is
		/// written as nil rather than omitted.
		/// </summary>
		[SoapElement( ElementName = "UserCreDate" )]
		[XmlElement( ElementName = "UserCreDate" , IsNullable=true )]
		public string gxTpr_Usercredate_Nullable
		{
			get {
				if ( gxTv_SdtUser_Usercredate == DateTime.MinValue)
					return null;
				// Any other value is formatted by GxDatetimeString, which keeps both date and time
				// parts.
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Usercredate).value ;
			}

			set {
				// The counter is cleared even when the incoming text is null, so after
				// deserializing a nil element IsNull reports false while the value is still the
				// MinValue sentinel.
				gxTv_SdtUser_Usercredate_N = 0;
				if (value == null || value==GeneXus.Utils.GxDatetimeString.NullValue)
					gxTv_SdtUser_Usercredate = (DateTime)(DateTime.MinValue);
				else
					gxTv_SdtUser_Usercredate = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Typed access for code; any assignment, even DateTime.MinValue, counts as a real value
		/// and clears the null counter.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Usercredate
		{
			get {
				return gxTv_SdtUser_Usercredate ;
			}

			set {
				gxTv_SdtUser_Usercredate_N = 0;
				gxTv_SdtUser_Usercredate = value;
			}
		}

		/// <summary>
		/// Trace: SetNull sets _N to 1 and the value to MinValue, IsNull returns true; a later
		/// gxTpr_Usercredate assignment sets _N to 0 and IsNull returns false.
		/// </summary>
		public void gxTv_SdtUser_Usercredate_SetNull()
		{
			gxTv_SdtUser_Usercredate_N = 1;
			gxTv_SdtUser_Usercredate = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtUser_Usercredate_IsNull()
		{
			return (gxTv_SdtUser_Usercredate_N==1) ;
		}



		/// <summary>
		/// Setting any string, including an empty one, clears the null counter; only SetNull marks
		/// it null.
		/// </summary>
		[SoapElement( ElementName = "UserCreUser" )]
		[XmlElement( ElementName = "UserCreUser"   )]
		public string gxTpr_Usercreuser
		{
			get {
				return gxTv_SdtUser_Usercreuser ;
			}

			set {
				gxTv_SdtUser_Usercreuser_N = 0;
				gxTv_SdtUser_Usercreuser = value;
			}
		}

		/// <summary>
		/// Resets to the empty string alongside the flag so the stored value and the flag agree.
		/// </summary>
		public void gxTv_SdtUser_Usercreuser_SetNull()
		{
			gxTv_SdtUser_Usercreuser_N = 1;
			gxTv_SdtUser_Usercreuser = (string)(@"");
		}

		public bool gxTv_SdtUser_Usercreuser_IsNull()
		{
			return (gxTv_SdtUser_Usercreuser_N==1) ;
		}

		/// <summary>
		/// Same nullable string pattern as UserCreDate: MinValue reads as null, and null or
		/// GxDatetimeString.NullValue writes MinValue.
		/// </summary>
		[SoapElement( ElementName = "UserUpdDate" )]
		[XmlElement( ElementName = "UserUpdDate" , IsNullable=true )]
		public string gxTpr_Userupddate_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userupddate == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userupddate).value ;
			}

			set {
				// As with UserCreDate, the counter drops to 0 before the text is checked, so a
				// null input still leaves IsNull false.
				gxTv_SdtUser_Userupddate_N = 0;
				if (value == null || value==GeneXus.Utils.GxDatetimeString.NullValue)
					gxTv_SdtUser_Userupddate = (DateTime)(DateTime.MinValue);
				else
					gxTv_SdtUser_Userupddate = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userupddate
		{
			get {
				return gxTv_SdtUser_Userupddate ;
			}

			// Assigning through the typed property is what clears a previous SetNull.
			set {
				gxTv_SdtUser_Userupddate_N = 0;
				gxTv_SdtUser_Userupddate = value;
			}
		}

		public void gxTv_SdtUser_Userupddate_SetNull()
		{
			gxTv_SdtUser_Userupddate_N = 1;
			gxTv_SdtUser_Userupddate = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtUser_Userupddate_IsNull()
		{
			return (gxTv_SdtUser_Userupddate_N==1) ;
		}



		/// <summary>
		/// Setter clears the null counter exactly as UserCreUser does.
		/// </summary>
		[SoapElement( ElementName = "UserUpdUser" )]
		[XmlElement( ElementName = "UserUpdUser"   )]
		public string gxTpr_Userupduser
		{
			get {
				return gxTv_SdtUser_Userupduser ;
			}

			set {
				gxTv_SdtUser_Userupduser_N = 0;
				gxTv_SdtUser_Userupduser = value;
			}
		}

		/// <summary>
		/// Paired with IsNull below through the _N counter; the empty string alone does not mean
		/// null.
		/// </summary>
		public void gxTv_SdtUser_Userupduser_SetNull()
		{
			gxTv_SdtUser_Userupduser_N = 1;
			gxTv_SdtUser_Userupduser = (string)(@"");
		}

		public bool gxTv_SdtUser_Userupduser_IsNull()
		{
			return (gxTv_SdtUser_Userupduser_N==1) ;
		}

		/// <summary>
		/// Serialized string with no null counter; SetNull stores an empty string and IsNull is
		/// fixed at false.
		/// </summary>
		[SoapElement( ElementName = "Mode" )]
		[XmlElement( ElementName = "Mode"   )]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtUser_Mode ;
			}

			set {
				gxTv_SdtUser_Mode = value;
			}
		}

		public void gxTv_SdtUser_Mode_SetNull()
		{
			gxTv_SdtUser_Mode = (string)(@"");
		}

		public bool gxTv_SdtUser_Mode_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Serialized short with no null counter; SetNull restores 0 and IsNull is fixed at false.
		/// </summary>
		[SoapElement( ElementName = "Initialized" )]
		[XmlElement( ElementName = "Initialized"   )]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtUser_Initialized ;
			}

			set {
				gxTv_SdtUser_Initialized = value;
			}
		}

		public void gxTv_SdtUser_Initialized_SetNull()
		{
			gxTv_SdtUser_Initialized = (short)(0);
		}

		public bool gxTv_SdtUser_Initialized_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// First of the _Z properties. Each one is simple storage: its setter touches no counter,
		/// its SetNull restores the type default, and its IsNull always returns false.
		/// </summary>
		[SoapElement( ElementName = "UserGUID_Z" )]
		[XmlElement( ElementName = "UserGUID_Z"   )]
		public string gxTpr_Userguid_Z
		{
			get {
				return gxTv_SdtUser_Userguid_Z ;
			}

			set {
				gxTv_SdtUser_Userguid_Z = value;
			}
		}

		public void gxTv_SdtUser_Userguid_Z_SetNull()
		{
			// An empty string written here cannot be told apart from a null request afterwards,
			// because no flag records which one happened.
			gxTv_SdtUser_Userguid_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userguid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserNameSpace_Z" )]
		[XmlElement( ElementName = "UserNameSpace_Z"   )]
		public string gxTpr_Usernamespace_Z
		{
			get {
				return gxTv_SdtUser_Usernamespace_Z ;
			}

			set {
				gxTv_SdtUser_Usernamespace_Z = value;
			}
		}

		public void gxTv_SdtUser_Usernamespace_Z_SetNull()
		{
			gxTv_SdtUser_Usernamespace_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Usernamespace_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same _Z pattern as UserGUID_Z; the element name is the only difference.
		/// </summary>
		[SoapElement( ElementName = "UserAutTypeName_Z" )]
		[XmlElement( ElementName = "UserAutTypeName_Z"   )]
		public string gxTpr_Userauttypename_Z
		{
			get {
				return gxTv_SdtUser_Userauttypename_Z ;
			}

			set {
				gxTv_SdtUser_Userauttypename_Z = value;
			}
		}

		public void gxTv_SdtUser_Userauttypename_Z_SetNull()
		{
			gxTv_SdtUser_Userauttypename_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userauttypename_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserName_Z" )]
		[XmlElement( ElementName = "UserName_Z"   )]
		public string gxTpr_Username_Z
		{
			get {
				return gxTv_SdtUser_Username_Z ;
			}

			set {
				gxTv_SdtUser_Username_Z = value;
			}
		}

		public void gxTv_SdtUser_Username_Z_SetNull()
		{
			gxTv_SdtUser_Username_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Username_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserLogin_Z" )]
		[XmlElement( ElementName = "UserLogin_Z"   )]
		public string gxTpr_Userlogin_Z
		{
			get {
				return gxTv_SdtUser_Userlogin_Z ;
			}

			set {
				gxTv_SdtUser_Userlogin_Z = value;
			}
		}

		public void gxTv_SdtUser_Userlogin_Z_SetNull()
		{
			gxTv_SdtUser_Userlogin_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userlogin_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserExtId_Z" )]
		[XmlElement( ElementName = "UserExtId_Z"   )]
		public string gxTpr_Userextid_Z
		{
			get {
				return gxTv_SdtUser_Userextid_Z ;
			}

			set {
				gxTv_SdtUser_Userextid_Z = value;
			}
		}

		public void gxTv_SdtUser_Userextid_Z_SetNull()
		{
			gxTv_SdtUser_Userextid_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userextid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserEMail_Z" )]
		[XmlElement( ElementName = "UserEMail_Z"   )]
		public string gxTpr_Useremail_Z
		{
			get {
				return gxTv_SdtUser_Useremail_Z ;
			}

			set {
				gxTv_SdtUser_Useremail_Z = value;
			}
		}

		public void gxTv_SdtUser_Useremail_Z_SetNull()
		{
			gxTv_SdtUser_Useremail_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Useremail_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same _Z string pattern; the value is read and written as given, with no transformation
		/// in either direction.
		/// </summary>
		[SoapElement( ElementName = "UserPwd_Z" )]
		[XmlElement( ElementName = "UserPwd_Z"   )]
		public string gxTpr_Userpwd_Z
		{
			get {
				return gxTv_SdtUser_Userpwd_Z ;
			}

			set {
				gxTv_SdtUser_Userpwd_Z = value;
			}
		}

		public void gxTv_SdtUser_Userpwd_Z_SetNull()
		{
			gxTv_SdtUser_Userpwd_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userpwd_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserFirstName_Z" )]
		[XmlElement( ElementName = "UserFirstName_Z"   )]
		public string gxTpr_Userfirstname_Z
		{
			get {
				return gxTv_SdtUser_Userfirstname_Z ;
			}

			set {
				gxTv_SdtUser_Userfirstname_Z = value;
			}
		}

		public void gxTv_SdtUser_Userfirstname_Z_SetNull()
		{
			gxTv_SdtUser_Userfirstname_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userfirstname_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserLastName_Z" )]
		[XmlElement( ElementName = "UserLastName_Z"   )]
		public string gxTpr_Userlastname_Z
		{
			get {
				return gxTv_SdtUser_Userlastname_Z ;
			}

			set {
				gxTv_SdtUser_Userlastname_Z = value;
			}
		}

		public void gxTv_SdtUser_Userlastname_Z_SetNull()
		{
			gxTv_SdtUser_Userlastname_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userlastname_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Date-only counterpart of the nullable pattern. MinValue reads as null, otherwise the
		/// value goes through GxDateString before the cast, so it is formatted as a date without a
		/// time part.
		/// </summary>
		[SoapElement( ElementName = "UserBirthday_Z" )]
		[XmlElement( ElementName = "UserBirthday_Z" , IsNullable=true )]
		public string gxTpr_Userbirthday_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userbirthday_Z == DateTime.MinValue)
					return null;
				return ((GeneXus.Utils.GxDatetimeString)(new GeneXus.Utils.GxDateString(gxTv_SdtUser_Userbirthday_Z))).value ;
			}

			set {
				// Checks GxDateString.NullValue rather than the datetime constant used by the
				// other date fields, and no null counter is touched, since the _Z fields have
				// none.
				if (value == null || value==GeneXus.Utils.GxDateString.NullValue)
					gxTv_SdtUser_Userbirthday_Z = (DateTime)(DateTime.MinValue);
				else
					gxTv_SdtUser_Userbirthday_Z = DateTime.Parse( value);
			}
		}

		/// <summary>
		/// Typed access to the same field, hidden from serialization so the element appears only
		/// once.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userbirthday_Z
		{
			get {
				return gxTv_SdtUser_Userbirthday_Z ;
			}

			set {
				gxTv_SdtUser_Userbirthday_Z = value;
			}
		}

		/// <summary>
		/// Writes the MinValue sentinel, which the string property then reads back as null, even
		/// though IsNull below still says false.
		/// </summary>
		public void gxTv_SdtUser_Userbirthday_Z_SetNull()
		{
			gxTv_SdtUser_Userbirthday_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtUser_Userbirthday_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserGender_Z" )]
		[XmlElement( ElementName = "UserGender_Z"   )]
		public string gxTpr_Usergender_Z
		{
			get {
				return gxTv_SdtUser_Usergender_Z ;
			}

			set {
				gxTv_SdtUser_Usergender_Z = value;
			}
		}

		public void gxTv_SdtUser_Usergender_Z_SetNull()
		{
			gxTv_SdtUser_Usergender_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Usergender_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserURLImage_Z" )]
		[XmlElement( ElementName = "UserURLImage_Z"   )]
		public string gxTpr_Userurlimage_Z
		{
			get {
				return gxTv_SdtUser_Userurlimage_Z ;
			}

			set {
				gxTv_SdtUser_Userurlimage_Z = value;
			}
		}

		public void gxTv_SdtUser_Userurlimage_Z_SetNull()
		{
			gxTv_SdtUser_Userurlimage_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userurlimage_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserURLProf_Z" )]
		[XmlElement( ElementName = "UserURLProf_Z"   )]
		public string gxTpr_Userurlprof_Z
		{
			get {
				return gxTv_SdtUser_Userurlprof_Z ;
			}

			set {
				gxTv_SdtUser_Userurlprof_Z = value;
			}
		}

		public void gxTv_SdtUser_Userurlprof_Z_SetNull()
		{
			gxTv_SdtUser_Userurlprof_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userurlprof_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserPhone_Z" )]
		[XmlElement( ElementName = "UserPhone_Z"   )]
		public string gxTpr_Userphone_Z
		{
			get {
				return gxTv_SdtUser_Userphone_Z ;
			}

			set {
				gxTv_SdtUser_Userphone_Z = value;
			}
		}

		public void gxTv_SdtUser_Userphone_Z_SetNull()
		{
			gxTv_SdtUser_Userphone_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userphone_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserAddress_Z" )]
		[XmlElement( ElementName = "UserAddress_Z"   )]
		public string gxTpr_Useraddress_Z
		{
			get {
				return gxTv_SdtUser_Useraddress_Z ;
			}

			set {
				gxTv_SdtUser_Useraddress_Z = value;
			}
		}

		public void gxTv_SdtUser_Useraddress_Z_SetNull()
		{
			gxTv_SdtUser_Useraddress_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Useraddress_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserAddress2_Z" )]
		[XmlElement( ElementName = "UserAddress2_Z"   )]
		public string gxTpr_Useraddress2_Z
		{
			get {
				return gxTv_SdtUser_Useraddress2_Z ;
			}

			set {
				gxTv_SdtUser_Useraddress2_Z = value;
			}
		}

		public void gxTv_SdtUser_Useraddress2_Z_SetNull()
		{
			gxTv_SdtUser_Useraddress2_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Useraddress2_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserCity_Z" )]
		[XmlElement( ElementName = "UserCity_Z"   )]
		public string gxTpr_Usercity_Z
		{
			get {
				return gxTv_SdtUser_Usercity_Z ;
			}

			set {
				gxTv_SdtUser_Usercity_Z = value;
			}
		}

		public void gxTv_SdtUser_Usercity_Z_SetNull()
		{
			gxTv_SdtUser_Usercity_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Usercity_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserState_Z" )]
		[XmlElement( ElementName = "UserState_Z"   )]
		public string gxTpr_Userstate_Z
		{
			get {
				return gxTv_SdtUser_Userstate_Z ;
			}

			set {
				gxTv_SdtUser_Userstate_Z = value;
			}
		}

		public void gxTv_SdtUser_Userstate_Z_SetNull()
		{
			gxTv_SdtUser_Userstate_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userstate_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "CountryId_Z" )]
		[XmlElement( ElementName = "CountryId_Z"   )]
		public string gxTpr_Countryid_Z
		{
			get {
				return gxTv_SdtUser_Countryid_Z ;
			}

			set {
				gxTv_SdtUser_Countryid_Z = value;
			}
		}

		public void gxTv_SdtUser_Countryid_Z_SetNull()
		{
			gxTv_SdtUser_Countryid_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Countryid_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserPostCode_Z" )]
		[XmlElement( ElementName = "UserPostCode_Z"   )]
		public string gxTpr_Userpostcode_Z
		{
			get {
				return gxTv_SdtUser_Userpostcode_Z ;
			}

			set {
				gxTv_SdtUser_Userpostcode_Z = value;
			}
		}

		public void gxTv_SdtUser_Userpostcode_Z_SetNull()
		{
			gxTv_SdtUser_Userpostcode_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userpostcode_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserLng_Z" )]
		[XmlElement( ElementName = "UserLng_Z"   )]
		public string gxTpr_Userlng_Z
		{
			get {
				return gxTv_SdtUser_Userlng_Z ;
			}

			set {
				gxTv_SdtUser_Userlng_Z = value;
			}
		}

		public void gxTv_SdtUser_Userlng_Z_SetNull()
		{
			gxTv_SdtUser_Userlng_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userlng_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserTimeZone_Z" )]
		[XmlElement( ElementName = "UserTimeZone_Z"   )]
		public string gxTpr_Usertimezone_Z
		{
			get {
				return gxTv_SdtUser_Usertimezone_Z ;
			}

			set {
				gxTv_SdtUser_Usertimezone_Z = value;
			}
		}

		public void gxTv_SdtUser_Usertimezone_Z_SetNull()
		{
			gxTv_SdtUser_Usertimezone_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Usertimezone_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// First bool _Z property; false is its default, so a value cleared by SetNull and a stored
		/// false are indistinguishable.
		/// </summary>
		[SoapElement( ElementName = "UserNotRcvInf_Z" )]
		[XmlElement( ElementName = "UserNotRcvInf_Z"   )]
		public bool gxTpr_Usernotrcvinf_Z
		{
			get {
				return gxTv_SdtUser_Usernotrcvinf_Z ;
			}

			set {
				gxTv_SdtUser_Usernotrcvinf_Z = value;
			}
		}

		/// <summary>
		/// Resets to false; there is no separate flag to show that a reset happened.
		/// </summary>
		public void gxTv_SdtUser_Usernotrcvinf_Z_SetNull()
		{
			gxTv_SdtUser_Usernotrcvinf_Z = false;
		}

		public bool gxTv_SdtUser_Usernotrcvinf_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserIsBlk_Z" )]
		[XmlElement( ElementName = "UserIsBlk_Z"   )]
		public bool gxTpr_Userisblk_Z
		{
			get {
				return gxTv_SdtUser_Userisblk_Z ;
			}

			set {
				gxTv_SdtUser_Userisblk_Z = value;
			}
		}

		public void gxTv_SdtUser_Userisblk_Z_SetNull()
		{
			gxTv_SdtUser_Userisblk_Z = false;
		}

		public bool gxTv_SdtUser_Userisblk_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Datetime _Z field using the full GxDatetimeString format; MinValue reads back as null.
		/// </summary>
		[SoapElement( ElementName = "UserBlkLastDate_Z" )]
		[XmlElement( ElementName = "UserBlkLastDate_Z" , IsNullable=true )]
		public string gxTpr_Userblklastdate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userblklastdate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Userblklastdate_Z).value ;
			}

			set {
				// A null input or GxDatetimeString.NullValue both map to the MinValue sentinel;
				// any other text must be readable by DateTime.Parse or an exception escapes.
				if (value == null || value==GeneXus.Utils.GxDatetimeString.NullValue)
					gxTv_SdtUser_Userblklastdate_Z = (DateTime)(DateTime.MinValue);
				else
					gxTv_SdtUser_Userblklastdate_Z = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userblklastdate_Z
		{
			get {
				return gxTv_SdtUser_Userblklastdate_Z ;
			}

			set {
				gxTv_SdtUser_Userblklastdate_Z = value;
			}
		}

		/// <summary>
		/// Leaves the field at MinValue, so the nullable string getter above returns null.
		/// </summary>
		public void gxTv_SdtUser_Userblklastdate_Z_SetNull()
		{
			gxTv_SdtUser_Userblklastdate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtUser_Userblklastdate_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserIsAct_Z" )]
		[XmlElement( ElementName = "UserIsAct_Z"   )]
		public bool gxTpr_Userisact_Z
		{
			get {
				return gxTv_SdtUser_Userisact_Z ;
			}

			set {
				gxTv_SdtUser_Userisact_Z = value;
			}
		}

		public void gxTv_SdtUser_Userisact_Z_SetNull()
		{
			gxTv_SdtUser_Userisact_Z = false;
		}

		public bool gxTv_SdtUser_Userisact_Z_IsNull()
		{
			return false ;
		}

		[SoapElement( ElementName = "UserActKey_Z" )]
		[XmlElement( ElementName = "UserActKey_Z"   )]
		public string gxTpr_Useractkey_Z
		{
			get {
				return gxTv_SdtUser_Useractkey_Z ;
			}

			set {
				gxTv_SdtUser_Useractkey_Z = value;
			}
		}

		public void gxTv_SdtUser_Useractkey_Z_SetNull()
		{
			gxTv_SdtUser_Useractkey_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Useractkey_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same datetime _Z pattern as UserBlkLastDate_Z, with null and MinValue treated as the
		/// same state.
		/// </summary>
		[SoapElement( ElementName = "UserActDate_Z" )]
		[XmlElement( ElementName = "UserActDate_Z" , IsNullable=true )]
		public string gxTpr_Useractdate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Useractdate_Z == DateTime.MinValue)
					return null;
				return new GeneXus.Utils.GxDatetimeString(gxTv_SdtUser_Useractdate_Z).value ;
			}

			set {
				// Null input and NullValue both collapse to MinValue; the string form can
				// therefore carry null while the DateTime form never does.
				if (value == null || value==GeneXus.Utils.GxDatetimeString.NullValue)
					gxTv_SdtUser_Useractdate_Z = (DateTime)(DateTime.MinValue);
				else
					gxTv_SdtUser_Useractdate_Z = DateTime.Parse( value);
			}
		}

		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Useractdate_Z
		{
			get {
				return gxTv_SdtUser_Useractdate_Z ;
			}

			set {
				gxTv_SdtUser_Useractdate_Z = value;
			}
		}

		/// <summary>
		/// Restores MinValue only; IsNull below still answers false because no counter is kept.
		/// </summary>
		public void gxTv_SdtUser_Useractdate_Z_SetNull()
		{
			gxTv_SdtUser_Useractdate_Z = (DateTime)(DateTime.MinValue);
		}

		public bool gxTv_SdtUser_Useractdate_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Bool _Z storage, same rules as UserNotRcvInf_Z.
		/// </summary>
		[SoapElement( ElementName = "UserNotChgPwd_Z" )]
		[XmlElement( ElementName = "UserNotChgPwd_Z"   )]
		public bool gxTpr_Usernotchgpwd_Z
		{
			get {
				return gxTv_SdtUser_Usernotchgpwd_Z ;
			}

			set {
				gxTv_SdtUser_Usernotchgpwd_Z = value;
			}
		}

		public void gxTv_SdtUser_Usernotchgpwd_Z_SetNull()
		{
			gxTv_SdtUser_Usernotchgpwd_Z = false;
		}

		public bool gxTv_SdtUser_Usernotchgpwd_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Bool _Z storage; a reset and an explicit false give the same stored state.
		/// </summary>
		[SoapElement( ElementName = "UserChgPwdNexLog_Z" )]
		[XmlElement( ElementName = "UserChgPwdNexLog_Z"   )]
		public bool gxTpr_Userchgpwdnexlog_Z
		{
			get {
				return gxTv_SdtUser_Userchgpwdnexlog_Z ;
			}

			set {
				gxTv_SdtUser_Userchgpwdnexlog_Z = value;
			}
		}

		public void gxTv_SdtUser_Userchgpwdnexlog_Z_SetNull()
		{
			gxTv_SdtUser_Userchgpwdnexlog_Z = false;
		}

		public bool gxTv_SdtUser_Userchgpwdnexlog_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Bool _Z storage, reset to false by SetNull.
		/// </summary>
		[SoapElement( ElementName = "UserPwdNevExp_Z" )]
		[XmlElement( ElementName = "UserPwdNevExp_Z"   )]
		public bool gxTpr_Userpwdnevexp_Z
		{
			get {
				return gxTv_SdtUser_Userpwdnevexp_Z ;
			}

			set {
				gxTv_SdtUser_Userpwdnevexp_Z = value;
			}
		}

		public void gxTv_SdtUser_Userpwdnevexp_Z_SetNull()
		{
			gxTv_SdtUser_Userpwdnevexp_Z = false;
		}

		public bool gxTv_SdtUser_Userpwdnevexp_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Final _Z string property: the setter stores the value unchanged, SetNull stores an empty
		/// string, and IsNull is fixed at false.
		/// </summary>
		[SoapElement( ElementName = "UserRecPwdKey_Z" )]
		[XmlElement( ElementName = "UserRecPwdKey_Z"   )]
		public string gxTpr_Userrecpwdkey_Z
		{
			get {
				return gxTv_SdtUser_Userrecpwdkey_Z ;
			}

			set {
				gxTv_SdtUser_Userrecpwdkey_Z = value;
			}
		}

		public void gxTv_SdtUser_Userrecpwdkey_Z_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkey_Z = (string)(@"");
		}

		public bool gxTv_SdtUser_Userrecpwdkey_Z_IsNull()
		{
			return false ;
		}
	}
	#endregion
}
