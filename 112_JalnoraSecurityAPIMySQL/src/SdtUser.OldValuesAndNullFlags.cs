/*
 * Exposes a set of SdtUser fields with the _Z and _N suffixes as public properties for XML and
 * SOAP serialization, each paired with a SetNull and an IsNull method. DateTime fields are
 * serialized only through a companion string property that treats DateTime.MinValue as "no value"
 * and writes it as a null element. The typed DateTime property beside it is hidden from both
 * serializers and reads or writes the same backing field directly, so either route sees the
 * other's writes. Bool, string and short members map straight to their backing fields. SetNull
 * resets a field to its type default, and IsNull reports false in every case.
 */
using System;
using System.Xml.Serialization;
using Jalnora.Security.API.MySQL;
using System.Xml;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// String face of the UserRecPwdKeyExp_Z DateTime used by the XML and SOAP serializers.
		/// IsNullable=true lets the element be written with xsi:nil when the getter returns null,
		/// so an unset value still appears in the output. The typed gxTpr_Userrecpwdkeyexp_Z
		/// property below is excluded from serialization, which leaves this wrapper as the only
		/// path a serialized document takes into or out of the field.
		/// </summary>
		[SoapElement(ElementName="UserRecPwdKeyExp_Z")]
		[XmlElement(ElementName="UserRecPwdKeyExp_Z" , IsNullable=true)]
		public string gxTpr_Userrecpwdkeyexp_Z_Nullable
		{
			get {
				// DateTime.MinValue doubles as the "no value" sentinel. A stored value that really
				// equals MinValue therefore serializes exactly like an unset one, and the two
				// cannot be told apart after a round trip.
				if ( gxTv_SdtUser_Userrecpwdkeyexp_Z == DateTime.MinValue)
				{
					return null;
				}
				else
				{
				// Formatting is delegated to GxDatetimeString, so the text layout written here is
				// whatever that type's value produces, not DateTime.ToString.
				return new GxDatetimeString( gxTv_SdtUser_Userrecpwdkeyexp_Z).value ;
				}

			}
			set {

				// Both a real null and the library's GxDatetimeString.NullValue marker collapse to
				// the MinValue sentinel. Reading the property back after either one yields null,
				// so the round trip is stable.
				if ((value == null || value == GxDatetimeString.NullValue ) )
				{
					gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue ;
				}
				else
				{
				// DateTime.Parse honours the current culture and throws FormatException on text it
				// cannot read. A malformed element therefore aborts deserialization instead of
				// leaving the field at MinValue.
				gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.Parse(value);
				}
			}

		}
		/// <summary>
		/// Typed access to the same backing field. Assigning DateTime.MinValue here has the same
		/// effect as assigning null through the _Nullable wrapper, because the wrapper only checks
		/// for that sentinel.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userrecpwdkeyexp_Z
		{

			get {

				return gxTv_SdtUser_Userrecpwdkeyexp_Z ;
			}
			set {
				gxTv_SdtUser_Userrecpwdkeyexp_Z = value;
			}
		}

		/// <summary>
		/// Writes the sentinel, so the _Nullable getter returns null afterwards; the explicit
		/// return has no effect.
		/// </summary>
		public void gxTv_SdtUser_Userrecpwdkeyexp_Z_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkeyexp_Z = DateTime.MinValue;
			return  ;
		}

		/// <summary>
		/// Returns false whatever the field holds, even straight after SetNull. Code that needs to
		/// know whether the date is unset has to compare against DateTime.MinValue or check the
		/// _Nullable getter for null.
		/// </summary>
		public bool gxTv_SdtUser_Userrecpwdkeyexp_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same sentinel scheme as UserRecPwdKeyExp_Z. MinValue is written as a nil element, and
		/// null or GxDatetimeString.NullValue read back as MinValue.
		/// </summary>
		[SoapElement(ElementName="UserDateLastChgPwd_Z")]
		[XmlElement(ElementName="UserDateLastChgPwd_Z" , IsNullable=true)]
		public string gxTpr_Userdatelastchgpwd_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userdatelastchgpwd_Z == DateTime.MinValue)
				{
					return null;
				}
				else
				{
				return new GxDatetimeString( gxTv_SdtUser_Userdatelastchgpwd_Z).value ;
				}

			}
			set {

				// Any other text goes to DateTime.Parse below and must be parseable in the current
				// culture, or the setter throws.
				if ((value == null || value == GxDatetimeString.NullValue ) )
				{
					gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue ;
				}
				else
				{
				gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.Parse(value);
				}
			}

		}
		/// <summary>
		/// Excluded from XML and SOAP output; serializers reach this field only through
		/// gxTpr_Userdatelastchgpwd_Z_Nullable.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userdatelastchgpwd_Z
		{

			get {

				return gxTv_SdtUser_Userdatelastchgpwd_Z ;
			}
			set {
				gxTv_SdtUser_Userdatelastchgpwd_Z = value;
			}
		}

		public void gxTv_SdtUser_Userdatelastchgpwd_Z_SetNull()
		{
			gxTv_SdtUser_Userdatelastchgpwd_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastchgpwd_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Third DateTime wrapper with identical null handling: a MinValue field serializes as nil,
		/// and null input maps back to MinValue.
		/// </summary>
		[SoapElement(ElementName="UserDateLastAuth_Z")]
		[XmlElement(ElementName="UserDateLastAuth_Z" , IsNullable=true)]
		public string gxTpr_Userdatelastauth_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userdatelastauth_Z == DateTime.MinValue)
				{
					return null;
				}
				else
				{
				return new GxDatetimeString( gxTv_SdtUser_Userdatelastauth_Z).value ;
				}

			}
			set {

				if ((value == null || value == GxDatetimeString.NullValue ) )
				{
					gxTv_SdtUser_Userdatelastauth_Z = DateTime.MinValue ;
				}
				else
				{
				gxTv_SdtUser_Userdatelastauth_Z = DateTime.Parse(value);
				}
			}

		}
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userdatelastauth_Z
		{

			get {

				return gxTv_SdtUser_Userdatelastauth_Z ;
			}
			set {
				gxTv_SdtUser_Userdatelastauth_Z = value;
			}
		}

		/// <summary>
		/// Resets to the MinValue sentinel, which the string wrapper above then reports as null.
		/// </summary>
		public void gxTv_SdtUser_Userdatelastauth_Z_SetNull()
		{
			gxTv_SdtUser_Userdatelastauth_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastauth_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Plain bool mapped without IsNullable, so the element is always written, and an unset
		/// flag appears as false.
		/// </summary>
		[SoapElement(ElementName="UserDataReqComplete_Z")]
		[XmlElement(ElementName="UserDataReqComplete_Z")]
		public bool gxTpr_Userdatareqcomplete_Z
		{
			get { 
				return gxTv_SdtUser_Userdatareqcomplete_Z;
			}
			set { 
				gxTv_SdtUser_Userdatareqcomplete_Z = value;
			}
		}

		/// <summary>
		/// For a bool, "null" is just false, so after this call the value cannot be told apart from
		/// an explicit false.
		/// </summary>
		public void gxTv_SdtUser_Userdatareqcomplete_Z_SetNull()
		{
			gxTv_SdtUser_Userdatareqcomplete_Z = false;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatareqcomplete_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// String backing field passed through unchanged. A null reference is not converted here,
		/// unlike the DateTime wrappers.
		/// </summary>
		[SoapElement(ElementName="UserDataReqCompleteKey_Z")]
		[XmlElement(ElementName="UserDataReqCompleteKey_Z")]
		public string gxTpr_Userdatareqcompletekey_Z
		{
			get { 
				return gxTv_SdtUser_Userdatareqcompletekey_Z;
			}
			set { 
				gxTv_SdtUser_Userdatareqcompletekey_Z = value;
			}
		}

		/// <summary>
		/// Resets to the empty string rather than null. The element then still serializes, with
		/// empty content.
		/// </summary>
		public void gxTv_SdtUser_Userdatareqcompletekey_Z_SetNull()
		{
			gxTv_SdtUser_Userdatareqcompletekey_Z = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userdatareqcompletekey_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same bool pattern as UserDataReqComplete_Z: always serialized, with false as both the
		/// default and the reset value.
		/// </summary>
		[SoapElement(ElementName="UserIsDevice_Z")]
		[XmlElement(ElementName="UserIsDevice_Z")]
		public bool gxTpr_Userisdevice_Z
		{
			get { 
				return gxTv_SdtUser_Userisdevice_Z;
			}
			set { 
				gxTv_SdtUser_Userisdevice_Z = value;
			}
		}

		public void gxTv_SdtUser_Userisdevice_Z_SetNull()
		{
			gxTv_SdtUser_Userisdevice_Z = false;
			return  ;
		}

		public bool gxTv_SdtUser_Userisdevice_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Bool flag with the same shape; SetNull below and a plain false assignment leave
		/// identical state.
		/// </summary>
		[SoapElement(ElementName="UserIsDlt_Z")]
		[XmlElement(ElementName="UserIsDlt_Z")]
		public bool gxTpr_Userisdlt_Z
		{
			get { 
				return gxTv_SdtUser_Userisdlt_Z;
			}
			set { 
				gxTv_SdtUser_Userisdlt_Z = value;
			}
		}

		public void gxTv_SdtUser_Userisdlt_Z_SetNull()
		{
			gxTv_SdtUser_Userisdlt_Z = false;
			return  ;
		}

		public bool gxTv_SdtUser_Userisdlt_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// DateTime wrapper following the MinValue-as-null rule; for example, a freshly reset field
		/// serializes as a nil UserCreDate_Z element.
		/// </summary>
		[SoapElement(ElementName="UserCreDate_Z")]
		[XmlElement(ElementName="UserCreDate_Z" , IsNullable=true)]
		public string gxTpr_Usercredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Usercredate_Z == DateTime.MinValue)
				{
					return null;
				}
				else
				{
				return new GxDatetimeString( gxTv_SdtUser_Usercredate_Z).value ;
				}

			}
			set {

				if ((value == null || value == GxDatetimeString.NullValue ) )
				{
					gxTv_SdtUser_Usercredate_Z = DateTime.MinValue ;
				}
				else
				{
				// Reached only for non-null text other than GxDatetimeString.NullValue; parse
				// failures propagate to the caller.
				gxTv_SdtUser_Usercredate_Z = DateTime.Parse(value);
				}
			}

		}
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Usercredate_Z
		{

			get {

				return gxTv_SdtUser_Usercredate_Z ;
			}
			set {
				gxTv_SdtUser_Usercredate_Z = value;
			}
		}

		/// <summary>
		/// Stores MinValue, so IsNull below still answers false while the _Nullable getter answers
		/// null.
		/// </summary>
		public void gxTv_SdtUser_Usercredate_Z_SetNull()
		{
			gxTv_SdtUser_Usercredate_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUser_Usercredate_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// String passthrough like UserDataReqCompleteKey_Z; the reset method stores the empty
		/// string.
		/// </summary>
		[SoapElement(ElementName="UserCreUser_Z")]
		[XmlElement(ElementName="UserCreUser_Z")]
		public string gxTpr_Usercreuser_Z
		{
			get { 
				return gxTv_SdtUser_Usercreuser_Z;
			}
			set { 
				gxTv_SdtUser_Usercreuser_Z = value;
			}
		}

		public void gxTv_SdtUser_Usercreuser_Z_SetNull()
		{
			gxTv_SdtUser_Usercreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUser_Usercreuser_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// Same DateTime-to-string mapping as UserCreDate_Z, with MinValue standing for no value in
		/// both directions.
		/// </summary>
		[SoapElement(ElementName="UserUpdDate_Z")]
		[XmlElement(ElementName="UserUpdDate_Z" , IsNullable=true)]
		public string gxTpr_Userupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtUser_Userupddate_Z == DateTime.MinValue)
				{
					return null;
				}
				else
				{
				return new GxDatetimeString( gxTv_SdtUser_Userupddate_Z).value ;
				}

			}
			set {

				if ((value == null || value == GxDatetimeString.NullValue ) )
				{
					gxTv_SdtUser_Userupddate_Z = DateTime.MinValue ;
				}
				else
				{
				gxTv_SdtUser_Userupddate_Z = DateTime.Parse(value);
				}
			}

		}
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Userupddate_Z
		{

			get {

				return gxTv_SdtUser_Userupddate_Z ;
			}
			set {
				gxTv_SdtUser_Userupddate_Z = value;
			}
		}

		public void gxTv_SdtUser_Userupddate_Z_SetNull()
		{
			gxTv_SdtUser_Userupddate_Z = DateTime.MinValue;
			return  ;
		}

		public bool gxTv_SdtUser_Userupddate_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// String passthrough; the reset below stores the empty string, so it serializes as an
		/// empty element rather than a nil one.
		/// </summary>
		[SoapElement(ElementName="UserUpdUser_Z")]
		[XmlElement(ElementName="UserUpdUser_Z")]
		public string gxTpr_Userupduser_Z
		{
			get { 
				return gxTv_SdtUser_Userupduser_Z;
			}
			set { 
				gxTv_SdtUser_Userupduser_Z = value;
			}
		}

		public void gxTv_SdtUser_Userupduser_Z_SetNull()
		{
			gxTv_SdtUser_Userupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtUser_Userupduser_Z_IsNull()
		{
			return false ;
		}

		/// <summary>
		/// First of the short-typed _N members. Each is a plain serialized short with no
		/// IsNullable, so it always appears in the output. The code here gives 0 no special meaning
		/// beyond being the value SetNull writes.
		/// </summary>
		[SoapElement(ElementName="UserExtId_N")]
		[XmlElement(ElementName="UserExtId_N")]
		public short gxTpr_Userextid_N
		{
			get { 
				return gxTv_SdtUser_Userextid_N;
			}
			set { 
				gxTv_SdtUser_Userextid_N = value;
			}
		}

		/// <summary>
		/// Resets the short to 0; as with every SetNull here, the trailing return does nothing.
		/// </summary>
		public void gxTv_SdtUser_Userextid_N_SetNull()
		{
			gxTv_SdtUser_Userextid_N = 0;
			return  ;
		}

		/// <summary>
		/// Like every IsNull in this file, returns false whatever the field holds, so it cannot be
		/// used to detect the reset value.
		/// </summary>
		public bool gxTv_SdtUser_Userextid_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short passthrough with the same shape as UserExtId_N: get and set touch only the backing
		/// field.
		/// </summary>
		[SoapElement(ElementName="UserFirstName_N")]
		[XmlElement(ElementName="UserFirstName_N")]
		public short gxTpr_Userfirstname_N
		{
			get { 
				return gxTv_SdtUser_Userfirstname_N;
			}
			set { 
				gxTv_SdtUser_Userfirstname_N = value;
			}
		}

		public void gxTv_SdtUser_Userfirstname_N_SetNull()
		{
			gxTv_SdtUser_Userfirstname_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userfirstname_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserLastName_N")]
		[XmlElement(ElementName="UserLastName_N")]
		public short gxTpr_Userlastname_N
		{
			get { 
				return gxTv_SdtUser_Userlastname_N;
			}
			set { 
				gxTv_SdtUser_Userlastname_N = value;
			}
		}

		public void gxTv_SdtUser_Userlastname_N_SetNull()
		{
			gxTv_SdtUser_Userlastname_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userlastname_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short passthrough; assigning 0 directly and calling SetNull produce the same state.
		/// </summary>
		[SoapElement(ElementName="UserBirthday_N")]
		[XmlElement(ElementName="UserBirthday_N")]
		public short gxTpr_Userbirthday_N
		{
			get { 
				return gxTv_SdtUser_Userbirthday_N;
			}
			set { 
				gxTv_SdtUser_Userbirthday_N = value;
			}
		}

		public void gxTv_SdtUser_Userbirthday_N_SetNull()
		{
			gxTv_SdtUser_Userbirthday_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userbirthday_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Same short pattern, with SetNull writing 0 and IsNull fixed at false.
		/// </summary>
		[SoapElement(ElementName="UserPhoto_N")]
		[XmlElement(ElementName="UserPhoto_N")]
		public short gxTpr_Userphoto_N
		{
			get { 
				return gxTv_SdtUser_Userphoto_N;
			}
			set { 
				gxTv_SdtUser_Userphoto_N = value;
			}
		}

		public void gxTv_SdtUser_Userphoto_N_SetNull()
		{
			gxTv_SdtUser_Userphoto_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userphoto_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserURLImage_N")]
		[XmlElement(ElementName="UserURLImage_N")]
		public short gxTpr_Userurlimage_N
		{
			get { 
				return gxTv_SdtUser_Userurlimage_N;
			}
			set { 
				gxTv_SdtUser_Userurlimage_N = value;
			}
		}

		public void gxTv_SdtUser_Userurlimage_N_SetNull()
		{
			gxTv_SdtUser_Userurlimage_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userurlimage_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserURLProf_N")]
		[XmlElement(ElementName="UserURLProf_N")]
		public short gxTpr_Userurlprof_N
		{
			get { 
				return gxTv_SdtUser_Userurlprof_N;
			}
			set { 
				gxTv_SdtUser_Userurlprof_N = value;
			}
		}

		public void gxTv_SdtUser_Userurlprof_N_SetNull()
		{
			gxTv_SdtUser_Userurlprof_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userurlprof_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserPhone_N")]
		[XmlElement(ElementName="UserPhone_N")]
		public short gxTpr_Userphone_N
		{
			get { 
				return gxTv_SdtUser_Userphone_N;
			}
			set { 
				gxTv_SdtUser_Userphone_N = value;
			}
		}

		public void gxTv_SdtUser_Userphone_N_SetNull()
		{
			gxTv_SdtUser_Userphone_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userphone_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short passthrough. Values outside the short range cannot be assigned without an explicit
		/// cast in C#, so the range check happens at the caller.
		/// </summary>
		[SoapElement(ElementName="UserAddress_N")]
		[XmlElement(ElementName="UserAddress_N")]
		public short gxTpr_Useraddress_N
		{
			get { 
				return gxTv_SdtUser_Useraddress_N;
			}
			set { 
				gxTv_SdtUser_Useraddress_N = value;
			}
		}

		public void gxTv_SdtUser_Useraddress_N_SetNull()
		{
			gxTv_SdtUser_Useraddress_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Useraddress_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserAddress2_N")]
		[XmlElement(ElementName="UserAddress2_N")]
		public short gxTpr_Useraddress2_N
		{
			get { 
				return gxTv_SdtUser_Useraddress2_N;
			}
			set { 
				gxTv_SdtUser_Useraddress2_N = value;
			}
		}

		public void gxTv_SdtUser_Useraddress2_N_SetNull()
		{
			gxTv_SdtUser_Useraddress2_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Useraddress2_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserCity_N")]
		[XmlElement(ElementName="UserCity_N")]
		public short gxTpr_Usercity_N
		{
			get { 
				return gxTv_SdtUser_Usercity_N;
			}
			set { 
				gxTv_SdtUser_Usercity_N = value;
			}
		}

		public void gxTv_SdtUser_Usercity_N_SetNull()
		{
			gxTv_SdtUser_Usercity_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Usercity_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserState_N")]
		[XmlElement(ElementName="UserState_N")]
		public short gxTpr_Userstate_N
		{
			get { 
				return gxTv_SdtUser_Userstate_N;
			}
			set { 
				gxTv_SdtUser_Userstate_N = value;
			}
		}

		public void gxTv_SdtUser_Userstate_N_SetNull()
		{
			gxTv_SdtUser_Userstate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userstate_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Same short pattern as the members above; the element name CountryId_N has no User
		/// prefix.
		/// </summary>
		[SoapElement(ElementName="CountryId_N")]
		[XmlElement(ElementName="CountryId_N")]
		public short gxTpr_Countryid_N
		{
			get { 
				return gxTv_SdtUser_Countryid_N;
			}
			set { 
				gxTv_SdtUser_Countryid_N = value;
			}
		}

		public void gxTv_SdtUser_Countryid_N_SetNull()
		{
			gxTv_SdtUser_Countryid_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Countryid_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserPostCode_N")]
		[XmlElement(ElementName="UserPostCode_N")]
		public short gxTpr_Userpostcode_N
		{
			get { 
				return gxTv_SdtUser_Userpostcode_N;
			}
			set { 
				gxTv_SdtUser_Userpostcode_N = value;
			}
		}

		public void gxTv_SdtUser_Userpostcode_N_SetNull()
		{
			gxTv_SdtUser_Userpostcode_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userpostcode_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserLng_N")]
		[XmlElement(ElementName="UserLng_N")]
		public short gxTpr_Userlng_N
		{
			get { 
				return gxTv_SdtUser_Userlng_N;
			}
			set { 
				gxTv_SdtUser_Userlng_N = value;
			}
		}

		public void gxTv_SdtUser_Userlng_N_SetNull()
		{
			gxTv_SdtUser_Userlng_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userlng_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserTimeZone_N")]
		[XmlElement(ElementName="UserTimeZone_N")]
		public short gxTpr_Usertimezone_N
		{
			get { 
				return gxTv_SdtUser_Usertimezone_N;
			}
			set { 
				gxTv_SdtUser_Usertimezone_N = value;
			}
		}

		public void gxTv_SdtUser_Usertimezone_N_SetNull()
		{
			gxTv_SdtUser_Usertimezone_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Usertimezone_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short passthrough paired with SetNull to 0 and a constant-false IsNull.
		/// </summary>
		[SoapElement(ElementName="UserBlkLastDate_N")]
		[XmlElement(ElementName="UserBlkLastDate_N")]
		public short gxTpr_Userblklastdate_N
		{
			get { 
				return gxTv_SdtUser_Userblklastdate_N;
			}
			set { 
				gxTv_SdtUser_Userblklastdate_N = value;
			}
		}

		public void gxTv_SdtUser_Userblklastdate_N_SetNull()
		{
			gxTv_SdtUser_Userblklastdate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userblklastdate_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short passthrough for UserActKey_N; nothing here is tied to the matching key string
		/// value.
		/// </summary>
		[SoapElement(ElementName="UserActKey_N")]
		[XmlElement(ElementName="UserActKey_N")]
		public short gxTpr_Useractkey_N
		{
			get { 
				return gxTv_SdtUser_Useractkey_N;
			}
			set { 
				gxTv_SdtUser_Useractkey_N = value;
			}
		}

		public void gxTv_SdtUser_Useractkey_N_SetNull()
		{
			gxTv_SdtUser_Useractkey_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Useractkey_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserActDate_N")]
		[XmlElement(ElementName="UserActDate_N")]
		public short gxTpr_Useractdate_N
		{
			get { 
				return gxTv_SdtUser_Useractdate_N;
			}
			set { 
				gxTv_SdtUser_Useractdate_N = value;
			}
		}

		public void gxTv_SdtUser_Useractdate_N_SetNull()
		{
			gxTv_SdtUser_Useractdate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Useractdate_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserRecPwdKey_N")]
		[XmlElement(ElementName="UserRecPwdKey_N")]
		public short gxTpr_Userrecpwdkey_N
		{
			get { 
				return gxTv_SdtUser_Userrecpwdkey_N;
			}
			set { 
				gxTv_SdtUser_Userrecpwdkey_N = value;
			}
		}

		public void gxTv_SdtUser_Userrecpwdkey_N_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkey_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userrecpwdkey_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short companion named after the UserRecPwdKeyExp DateTime. Setting either one does not
		/// change the other, because each has its own backing field.
		/// </summary>
		[SoapElement(ElementName="UserRecPwdKeyExp_N")]
		[XmlElement(ElementName="UserRecPwdKeyExp_N")]
		public short gxTpr_Userrecpwdkeyexp_N
		{
			get { 
				return gxTv_SdtUser_Userrecpwdkeyexp_N;
			}
			set { 
				gxTv_SdtUser_Userrecpwdkeyexp_N = value;
			}
		}

		public void gxTv_SdtUser_Userrecpwdkeyexp_N_SetNull()
		{
			gxTv_SdtUser_Userrecpwdkeyexp_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userrecpwdkeyexp_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short companion for UserDateLastChgPwd; it is set independently of the DateTime wrapper
		/// above.
		/// </summary>
		[SoapElement(ElementName="UserDateLastChgPwd_N")]
		[XmlElement(ElementName="UserDateLastChgPwd_N")]
		public short gxTpr_Userdatelastchgpwd_N
		{
			get { 
				return gxTv_SdtUser_Userdatelastchgpwd_N;
			}
			set { 
				gxTv_SdtUser_Userdatelastchgpwd_N = value;
			}
		}

		public void gxTv_SdtUser_Userdatelastchgpwd_N_SetNull()
		{
			gxTv_SdtUser_Userdatelastchgpwd_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastchgpwd_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserDateLastAuth_N")]
		[XmlElement(ElementName="UserDateLastAuth_N")]
		public short gxTpr_Userdatelastauth_N
		{
			get { 
				return gxTv_SdtUser_Userdatelastauth_N;
			}
			set { 
				gxTv_SdtUser_Userdatelastauth_N = value;
			}
		}

		public void gxTv_SdtUser_Userdatelastauth_N_SetNull()
		{
			gxTv_SdtUser_Userdatelastauth_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatelastauth_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short companion for UserDataReqCompleteKey. Resetting the string _Z member to "" leaves
		/// this flag untouched, and the reverse holds as well.
		/// </summary>
		[SoapElement(ElementName="UserDataReqCompleteKey_N")]
		[XmlElement(ElementName="UserDataReqCompleteKey_N")]
		public short gxTpr_Userdatareqcompletekey_N
		{
			get { 
				return gxTv_SdtUser_Userdatareqcompletekey_N;
			}
			set { 
				gxTv_SdtUser_Userdatareqcompletekey_N = value;
			}
		}

		public void gxTv_SdtUser_Userdatareqcompletekey_N_SetNull()
		{
			gxTv_SdtUser_Userdatareqcompletekey_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userdatareqcompletekey_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Short companion for UserCreDate; its reset value is 0, while the DateTime reset value is
		/// MinValue.
		/// </summary>
		[SoapElement(ElementName="UserCreDate_N")]
		[XmlElement(ElementName="UserCreDate_N")]
		public short gxTpr_Usercredate_N
		{
			get { 
				return gxTv_SdtUser_Usercredate_N;
			}
			set { 
				gxTv_SdtUser_Usercredate_N = value;
			}
		}

		public void gxTv_SdtUser_Usercredate_N_SetNull()
		{
			gxTv_SdtUser_Usercredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Usercredate_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserCreUser_N")]
		[XmlElement(ElementName="UserCreUser_N")]
		public short gxTpr_Usercreuser_N
		{
			get { 
				return gxTv_SdtUser_Usercreuser_N;
			}
			set { 
				gxTv_SdtUser_Usercreuser_N = value;
			}
		}

		public void gxTv_SdtUser_Usercreuser_N_SetNull()
		{
			gxTv_SdtUser_Usercreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Usercreuser_N_IsNull()
		{
			return false ;
		}
		[SoapElement(ElementName="UserUpdDate_N")]
		[XmlElement(ElementName="UserUpdDate_N")]
		public short gxTpr_Userupddate_N
		{
			get { 
				return gxTv_SdtUser_Userupddate_N;
			}
			set { 
				gxTv_SdtUser_Userupddate_N = value;
			}
		}

		public void gxTv_SdtUser_Userupddate_N_SetNull()
		{
			gxTv_SdtUser_Userupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtUser_Userupddate_N_IsNull()
		{
			return false ;
		}
		/// <summary>
		/// Last short passthrough, UserUpdUser_N, with the same get, set and SetNull behaviour as
		/// the others.
		/// </summary>
		[SoapElement(ElementName="UserUpdUser_N")]
		[XmlElement(ElementName="UserUpdUser_N")]
		public short gxTpr_Userupduser_N
		{
			get { 
				return gxTv_SdtUser_Userupduser_N;
			}
			set { 
				gxTv_SdtUser_Userupduser_N = value;
			}
		}

		public void gxTv_SdtUser_Userupduser_N_SetNull()
		{
			gxTv_SdtUser_Userupduser_N = 0;
			return  ;
		}

		/// <summary>
		/// Constant false, matching every other IsNull here.
		/// </summary>
		public bool gxTv_SdtUser_Userupduser_N_IsNull()
		{
			return false ;
		}
	}
}
