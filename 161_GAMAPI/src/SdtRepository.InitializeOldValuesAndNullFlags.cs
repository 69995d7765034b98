/*
 * Resets a repository object to its starting values and pairs it with a transaction object. It
 * also exposes the object's _Z-suffixed and _N-suffixed fields as serializable properties, each
 * with SetNull and IsNull helpers. initialize first clears each listed string field to "" and each
 * listed date to DateTime.MinValue and sets a few fixed defaults. Only then does it load the
 * transaction named "repository", bind it back to this object and put it in "INS" mode. Each
 * property passes straight through to a private backing field under a SOAP/XML element name.
 * SetNull writes the type's empty value, and every IsNull method here returns false.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using System.Xml.Serialization;
namespace GAM.API
{
	public partial class SdtRepository : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Builds the starting state in two phases: field values first, then the transaction
		/// wiring, which receives this object only after its fields hold their starting values.
		/// </summary>
		public void initialize( )
		{
			// Each string starts as "" and each date as DateTime.MinValue; MinValue is the value
			// the nullable date properties below report as null and serialize as a nil element.
			gxTv_SdtRepository_Repguid = "";
			gxTv_SdtRepository_Repver = "";
			gxTv_SdtRepository_Repupg = "";
			gxTv_SdtRepository_Repnamespace = "";
			gxTv_SdtRepository_Repdefauttypename = "";
			gxTv_SdtRepository_Repgenaud = "";
			gxTv_SdtRepository_Repgensessta = "";
			gxTv_SdtRepository_Repuseracttype = "";
			gxTv_SdtRepository_Repuserremmetype = "";
			gxTv_SdtRepository_Repdsc = "";
			gxTv_SdtRepository_Repdsclocalized = "";
			gxTv_SdtRepository_Repcredate = DateTime.MinValue;
			gxTv_SdtRepository_Repcreuser = "";
			gxTv_SdtRepository_Repupddate = DateTime.MinValue;
			gxTv_SdtRepository_Repupduser = "";
			gxTv_SdtRepository_Mode = "";
			// The listed _Z fields get the same empty values as their counterparts above, so right
			// after initialize each of these pairs holds equal values.
			gxTv_SdtRepository_Repguid_Z = "";
			gxTv_SdtRepository_Repver_Z = "";
			gxTv_SdtRepository_Repupg_Z = "";
			gxTv_SdtRepository_Repnamespace_Z = "";
			gxTv_SdtRepository_Repdefauttypename_Z = "";
			gxTv_SdtRepository_Repgenaud_Z = "";
			gxTv_SdtRepository_Repgensessta_Z = "";
			gxTv_SdtRepository_Repuseracttype_Z = "";
			gxTv_SdtRepository_Repuserremmetype_Z = "";
			gxTv_SdtRepository_Repdsc_Z = "";
			gxTv_SdtRepository_Repdsclocalized_Z = "";
			gxTv_SdtRepository_Repcredate_Z = DateTime.MinValue;
			gxTv_SdtRepository_Repcreuser_Z = "";
			gxTv_SdtRepository_Repupddate_Z = DateTime.MinValue;
			gxTv_SdtRepository_Repupduser_Z = "";
			// These are the only non-empty defaults in this method: Repanouserid starts at 1 and
			// Repuserreqpwd at true, while every other Repuserreq flag listed here starts false;
			// the numeric and flag _Z fields and all _N fields are not assigned in this method.
			gxTv_SdtRepository_Repanouserid = 1;
			gxTv_SdtRepository_Repuserreqpwd = true;
			gxTv_SdtRepository_Repuserreqemail = false;
			gxTv_SdtRepository_Repuserreqfirstname = false;
			gxTv_SdtRepository_Repuserreqlastname = false;
			gxTv_SdtRepository_Repuserreqbir = false;
			gxTv_SdtRepository_Repuserreqgen = false;
			gxTv_SdtRepository_Repuserreqphone = false;
			gxTv_SdtRepository_Repuserreqaddress = false;
			gxTv_SdtRepository_Repuserreqcity = false;
			gxTv_SdtRepository_Repuserreqstate = false;
			gxTv_SdtRepository_Repuserreqcountry = false;
			gxTv_SdtRepository_Repuserreqpostcode = false;
			gxTv_SdtRepository_Repuserreqlng = false;
			gxTv_SdtRepository_Repuserreqtimezone = false;
			gxTv_SdtRepository_Repuserreqphoto = false;
			// The helper fields are cleared as well; this method sets them but never reads them.
			sTagName = "";
			sDateCnv = "";
			sNumToPad = "";
			datetime_STZ = (DateTime)(DateTime.MinValue);
			IGxSilentTrn obj;
			// The transaction is located by name through ClassLoader, with the current context as
			// its constructor argument; the as cast yields null if the instance is not an
			// IGxSilentTrn, and the call on the next line would then throw NullReferenceException.
			obj = ClassLoader.FindInstance( "repository", "GAM.API.repository_bc", new Object[] {context}, constructorCallingAssembly) as IGxSilentTrn;

         // The transaction is initialized before it is bound. SetSDT hands it this object with 1
         // as the second argument, setTransaction stores it on this object, and SetMode("INS")
         // runs last so the object leaves initialize in insert mode.
         obj.initialize();
         obj.SetSDT(this, 1);
         setTransaction(obj) ;
         obj.SetMode("INS");
		}

		/// <summary>
		/// Returns false unconditionally; this class part tracks no separate null state for the
		/// field.
		/// </summary>
		public bool gxTv_SdtRepository_Repuserattloglockuser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Each _Z property below follows one pattern: a get/set pass-through to its backing field,
		/// exposed to SOAP and XML serialization under the element name in its attributes. Changing
		/// an element name changes the serialized form but not the C# member.
		/// </summary>
		[SoapElement(ElementName="RepUserAttLogLockSession_Z" )]
		[XmlElement(ElementName="RepUserAttLogLockSession_Z")]
		public  short gxTpr_Repuserattloglocksession_Z
		{
			get {
				return gxTv_SdtRepository_Repuserattloglocksession_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserattloglocksession_Z = value;
			}
		}

		/// <summary>
		/// SetNull stores the type's empty value, 0 here, rather than a null marker, so afterwards
		/// the field cannot be told apart from an explicit 0 and IsNull still reports false.
		/// </summary>
		public void gxTv_SdtRepository_Repuserattloglocksession_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserattloglocksession_Z = 0;
			return  ;
		}

		/// <summary>
		/// Returns false even right after SetNull.
		/// </summary>
		public bool gxTv_SdtRepository_Repuserattloglocksession_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepCanRegUser_Z" )]
		[XmlElement(ElementName="RepCanRegUser_Z")]
		public  bool gxTpr_Repcanreguser_Z
		{
			get {
				return gxTv_SdtRepository_Repcanreguser_Z ;
			}
			set {
				gxTv_SdtRepository_Repcanreguser_Z = value;
			}
		}

		/// <summary>
		/// For bool fields the empty value is false, so SetNull on a flag that was true simply
		/// turns it off.
		/// </summary>
		public void gxTv_SdtRepository_Repcanreguser_Z_SetNull( )
		{
			gxTv_SdtRepository_Repcanreguser_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repcanreguser_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepGiveAnoSes_Z" )]
		[XmlElement(ElementName="RepGiveAnoSes_Z")]
		public  bool gxTpr_Repgiveanoses_Z
		{
			get {
				return gxTv_SdtRepository_Repgiveanoses_Z ;
			}
			set {
				gxTv_SdtRepository_Repgiveanoses_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repgiveanoses_Z_SetNull( )
		{
			gxTv_SdtRepository_Repgiveanoses_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repgiveanoses_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Held as a long. SetNull writes 0, which differs from the 1 that initialize gives the
		/// non-_Z Repanouserid field.
		/// </summary>
		[SoapElement(ElementName="RepAnoUserId_Z" )]
		[XmlElement(ElementName="RepAnoUserId_Z")]
		public  long gxTpr_Repanouserid_Z
		{
			get {
				return gxTv_SdtRepository_Repanouserid_Z ;
			}
			set {
				gxTv_SdtRepository_Repanouserid_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repanouserid_Z_SetNull( )
		{
			gxTv_SdtRepository_Repanouserid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repanouserid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same pass-through pattern with a long backing field; SetNull writes 0.
		/// </summary>
		[SoapElement(ElementName="RepDefRoleId_Z" )]
		[XmlElement(ElementName="RepDefRoleId_Z")]
		public  long gxTpr_Repdefroleid_Z
		{
			get {
				return gxTv_SdtRepository_Repdefroleid_Z ;
			}
			set {
				gxTv_SdtRepository_Repdefroleid_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repdefroleid_Z_SetNull( )
		{
			gxTv_SdtRepository_Repdefroleid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefroleid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// This id is an int, unlike the long ids above, so values copied between them need a
		/// narrowing conversion.
		/// </summary>
		[SoapElement(ElementName="RepDefSecPolId_Z" )]
		[XmlElement(ElementName="RepDefSecPolId_Z")]
		public  int gxTpr_Repdefsecpolid_Z
		{
			get {
				return gxTv_SdtRepository_Repdefsecpolid_Z ;
			}
			set {
				gxTv_SdtRepository_Repdefsecpolid_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repdefsecpolid_Z_SetNull( )
		{
			gxTv_SdtRepository_Repdefsecpolid_Z = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefsecpolid_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// SetNull writes false even though initialize starts the non-_Z Repuserreqpwd at true, so
		/// calling it here can make the two fields differ.
		/// </summary>
		[SoapElement(ElementName="RepUserReqPwd_Z" )]
		[XmlElement(ElementName="RepUserReqPwd_Z")]
		public  bool gxTpr_Repuserreqpwd_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqpwd_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqpwd_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqpwd_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqpwd_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqpwd_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same flag pattern as the properties around it: pass-through get and set, false on
		/// SetNull, false from IsNull.
		/// </summary>
		[SoapElement(ElementName="RepUserReqEmail_Z" )]
		[XmlElement(ElementName="RepUserReqEmail_Z")]
		public  bool gxTpr_Repuserreqemail_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqemail_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqemail_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqemail_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqemail_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqemail_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Every Repuserreq*_Z flag from here down to the photo flag behaves identically; only the
		/// element name and backing field change.
		/// </summary>
		[SoapElement(ElementName="RepUserReqFirstName_Z" )]
		[XmlElement(ElementName="RepUserReqFirstName_Z")]
		public  bool gxTpr_Repuserreqfirstname_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqfirstname_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqfirstname_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqfirstname_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqfirstname_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqfirstname_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqLastName_Z" )]
		[XmlElement(ElementName="RepUserReqLastName_Z")]
		public  bool gxTpr_Repuserreqlastname_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqlastname_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqlastname_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqlastname_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqlastname_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqlastname_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqBir_Z" )]
		[XmlElement(ElementName="RepUserReqBir_Z")]
		public  bool gxTpr_Repuserreqbir_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqbir_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqbir_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqbir_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqbir_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqbir_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqGen_Z" )]
		[XmlElement(ElementName="RepUserReqGen_Z")]
		public  bool gxTpr_Repuserreqgen_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqgen_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqgen_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqgen_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqgen_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqgen_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// SetNull on this flag writes false, the same value initialize gives the non-_Z phone
		/// flag.
		/// </summary>
		[SoapElement(ElementName="RepUserReqPhone_Z" )]
		[XmlElement(ElementName="RepUserReqPhone_Z")]
		public  bool gxTpr_Repuserreqphone_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqphone_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqphone_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqphone_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqphone_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqphone_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqAddress_Z" )]
		[XmlElement(ElementName="RepUserReqAddress_Z")]
		public  bool gxTpr_Repuserreqaddress_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqaddress_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqaddress_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqaddress_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqaddress_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqaddress_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqCity_Z" )]
		[XmlElement(ElementName="RepUserReqCity_Z")]
		public  bool gxTpr_Repuserreqcity_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqcity_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqcity_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqcity_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqcity_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqcity_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqState_Z" )]
		[XmlElement(ElementName="RepUserReqState_Z")]
		public  bool gxTpr_Repuserreqstate_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqstate_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqstate_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqstate_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqstate_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqstate_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqCountry_Z" )]
		[XmlElement(ElementName="RepUserReqCountry_Z")]
		public  bool gxTpr_Repuserreqcountry_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqcountry_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqcountry_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqcountry_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqcountry_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqcountry_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Stored as a bool like the other Repuserreq flags, not as a text value.
		/// </summary>
		[SoapElement(ElementName="RepUserReqPostCode_Z" )]
		[XmlElement(ElementName="RepUserReqPostCode_Z")]
		public  bool gxTpr_Repuserreqpostcode_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqpostcode_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqpostcode_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqpostcode_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqpostcode_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqpostcode_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqLng_Z" )]
		[XmlElement(ElementName="RepUserReqLng_Z")]
		public  bool gxTpr_Repuserreqlng_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqlng_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqlng_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqlng_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqlng_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqlng_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepUserReqTimeZone_Z" )]
		[XmlElement(ElementName="RepUserReqTimeZone_Z")]
		public  bool gxTpr_Repuserreqtimezone_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqtimezone_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqtimezone_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqtimezone_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqtimezone_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqtimezone_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Last of the Repuserreq _Z flags; the same pass-through and false-on-SetNull rules apply.
		/// </summary>
		[SoapElement(ElementName="RepUserReqPhoto_Z" )]
		[XmlElement(ElementName="RepUserReqPhoto_Z")]
		public  bool gxTpr_Repuserreqphoto_Z
		{
			get {
				return gxTv_SdtRepository_Repuserreqphoto_Z ;
			}
			set {
				gxTv_SdtRepository_Repuserreqphoto_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repuserreqphoto_Z_SetNull( )
		{
			gxTv_SdtRepository_Repuserreqphoto_Z = false;
			return  ;
		}

		public bool gxTv_SdtRepository_Repuserreqphoto_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The setter stores whatever it receives, including null. SetNull writes "", the same
		/// value initialize uses, so null and "" can both appear in this field.
		/// </summary>
		[SoapElement(ElementName="RepDsc_Z" )]
		[XmlElement(ElementName="RepDsc_Z")]
		public  string gxTpr_Repdsc_Z
		{
			get {
				return gxTv_SdtRepository_Repdsc_Z ;
			}
			set {
				gxTv_SdtRepository_Repdsc_Z = value;
			}
		}

		/// <summary>
		/// Writes "", matching the value initialize assigns.
		/// </summary>
		public void gxTv_SdtRepository_Repdsc_Z_SetNull( )
		{
			gxTv_SdtRepository_Repdsc_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repdsc_Z_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepDscLocalized_Z" )]
		[XmlElement(ElementName="RepDscLocalized_Z")]
		public  string gxTpr_Repdsclocalized_Z
		{
			get {
				return gxTv_SdtRepository_Repdsclocalized_Z ;
			}
			set {
				gxTv_SdtRepository_Repdsclocalized_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repdsclocalized_Z_SetNull( )
		{
			gxTv_SdtRepository_Repdsclocalized_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repdsclocalized_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// String view of Repcredate_Z used for serialization. The getter maps DateTime.MinValue to
		/// null, which IsNullable=true writes as a nil element; any other value is formatted
		/// through GxDatetimeString.
		/// </summary>
		[SoapElement(ElementName="RepCreDate_Z" )]
		[XmlElement(ElementName="RepCreDate_Z" , IsNullable=true )]
		public string gxTpr_Repcredate_Z_Nullable
		{
			get {
				if ( gxTv_SdtRepository_Repcredate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtRepository_Repcredate_Z).value ;
			}
			// null or GxDatetimeString.NullValue map back to DateTime.MinValue. Any other text
			// goes through DateTime.Parse, which uses the current culture and throws
			// FormatException on text it cannot read. Example: after initialize the field is
			// MinValue, so it serializes as nil, and reading that nil back restores MinValue.
			set {
				if (value == null || value == GxDatetimeString.NullValue)
					gxTv_SdtRepository_Repcredate_Z = DateTime.MinValue;
				else
					gxTv_SdtRepository_Repcredate_Z = DateTime.Parse(value);
			}
		}


		/// <summary>
		/// The DateTime view is hidden from both serializers, so the field is written only once,
		/// through the string property above, while code can still read and write it as a DateTime.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public  DateTime gxTpr_Repcredate_Z
		{
			get {
				return gxTv_SdtRepository_Repcredate_Z ;
			}
			set {
				gxTv_SdtRepository_Repcredate_Z = value;
			}
		}

		/// <summary>
		/// Stores DateTime.MinValue, which the string property then reports as null.
		/// </summary>
		public void gxTv_SdtRepository_Repcredate_Z_SetNull( )
		{
			gxTv_SdtRepository_Repcredate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtRepository_Repcredate_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The setter stores its value as given; SetNull writes "", the same value initialize
		/// assigns.
		/// </summary>
		[SoapElement(ElementName="RepCreUser_Z" )]
		[XmlElement(ElementName="RepCreUser_Z")]
		public  string gxTpr_Repcreuser_Z
		{
			get {
				return gxTv_SdtRepository_Repcreuser_Z ;
			}
			set {
				gxTv_SdtRepository_Repcreuser_Z = value;
			}
		}

		public void gxTv_SdtRepository_Repcreuser_Z_SetNull( )
		{
			gxTv_SdtRepository_Repcreuser_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repcreuser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same conversion as the creation date: MinValue is read as null and written as nil, and a
		/// non-null string other than GxDatetimeString.NullValue is read back with DateTime.Parse.
		/// </summary>
		[SoapElement(ElementName="RepUpdDate_Z" )]
		[XmlElement(ElementName="RepUpdDate_Z" , IsNullable=true )]
		public string gxTpr_Repupddate_Z_Nullable
		{
			get {
				if ( gxTv_SdtRepository_Repupddate_Z == DateTime.MinValue)
					return null;
				return new GxDatetimeString(gxTv_SdtRepository_Repupddate_Z).value ;
			}
			set {
				if (value == null || value == GxDatetimeString.NullValue)
					gxTv_SdtRepository_Repupddate_Z = DateTime.MinValue;
				else
					gxTv_SdtRepository_Repupddate_Z = DateTime.Parse(value);
			}
		}


		/// <summary>
		/// Hidden from serialization like the creation date's DateTime view, so only the string
		/// form is written.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public  DateTime gxTpr_Repupddate_Z
		{
			get {
				return gxTv_SdtRepository_Repupddate_Z ;
			}
			set {
				gxTv_SdtRepository_Repupddate_Z = value;
			}
		}

		/// <summary>
		/// Resets to DateTime.MinValue, which the nullable string view then reports as null.
		/// </summary>
		public void gxTv_SdtRepository_Repupddate_Z_SetNull( )
		{
			gxTv_SdtRepository_Repupddate_Z = (DateTime)(DateTime.MinValue);
			return  ;
		}

		public bool gxTv_SdtRepository_Repupddate_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Plain string pass-through, handled the same way as the creation user field.
		/// </summary>
		[SoapElement(ElementName="RepUpdUser_Z" )]
		[XmlElement(ElementName="RepUpdUser_Z")]
		public  string gxTpr_Repupduser_Z
		{
			get {
				return gxTv_SdtRepository_Repupduser_Z ;
			}
			set {
				gxTv_SdtRepository_Repupduser_Z = value;
			}
		}

		/// <summary>
		/// Writes "", matching the starting value from initialize.
		/// </summary>
		public void gxTv_SdtRepository_Repupduser_Z_SetNull( )
		{
			gxTv_SdtRepository_Repupduser_Z = "";
			return  ;
		}

		public bool gxTv_SdtRepository_Repupduser_Z_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// The _N properties are shorts with their own element names. SetNull writes 0, IsNull
		/// returns false, and initialize does not assign any _N field.
		/// </summary>
		[SoapElement(ElementName="RepDefAutTypeName_N" )]
		[XmlElement(ElementName="RepDefAutTypeName_N")]
		public  short gxTpr_Repdefauttypename_N
		{
			get {
				return gxTv_SdtRepository_Repdefauttypename_N ;
			}
			set {
				gxTv_SdtRepository_Repdefauttypename_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefauttypename_N_SetNull( )
		{
			gxTv_SdtRepository_Repdefauttypename_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefauttypename_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Same short pattern as the other _N properties.
		/// </summary>
		[SoapElement(ElementName="RepAnoUserId_N" )]
		[XmlElement(ElementName="RepAnoUserId_N")]
		public  short gxTpr_Repanouserid_N
		{
			get {
				return gxTv_SdtRepository_Repanouserid_N ;
			}
			set {
				gxTv_SdtRepository_Repanouserid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repanouserid_N_SetNull( )
		{
			gxTv_SdtRepository_Repanouserid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repanouserid_N_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepDefRoleId_N" )]
		[XmlElement(ElementName="RepDefRoleId_N")]
		public  short gxTpr_Repdefroleid_N
		{
			get {
				return gxTv_SdtRepository_Repdefroleid_N ;
			}
			set {
				gxTv_SdtRepository_Repdefroleid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefroleid_N_SetNull( )
		{
			gxTv_SdtRepository_Repdefroleid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefroleid_N_IsNull( )
		{
			return false ;
		}

		[SoapElement(ElementName="RepDefSecPolId_N" )]
		[XmlElement(ElementName="RepDefSecPolId_N")]
		public  short gxTpr_Repdefsecpolid_N
		{
			get {
				return gxTv_SdtRepository_Repdefsecpolid_N ;
			}
			set {
				gxTv_SdtRepository_Repdefsecpolid_N = value;
			}
		}

		public void gxTv_SdtRepository_Repdefsecpolid_N_SetNull( )
		{
			gxTv_SdtRepository_Repdefsecpolid_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repdefsecpolid_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// This _N companion of the creation date is a separate short; it is not derived from or
		/// checked against Repcredate_Z.
		/// </summary>
		[SoapElement(ElementName="RepCreDate_N" )]
		[XmlElement(ElementName="RepCreDate_N")]
		public  short gxTpr_Repcredate_N
		{
			get {
				return gxTv_SdtRepository_Repcredate_N ;
			}
			set {
				gxTv_SdtRepository_Repcredate_N = value;
			}
		}

		public void gxTv_SdtRepository_Repcredate_N_SetNull( )
		{
			gxTv_SdtRepository_Repcredate_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repcredate_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Short pass-through; SetNull writes 0.
		/// </summary>
		[SoapElement(ElementName="RepCreUser_N" )]
		[XmlElement(ElementName="RepCreUser_N")]
		public  short gxTpr_Repcreuser_N
		{
			get {
				return gxTv_SdtRepository_Repcreuser_N ;
			}
			set {
				gxTv_SdtRepository_Repcreuser_N = value;
			}
		}

		public void gxTv_SdtRepository_Repcreuser_N_SetNull( )
		{
			gxTv_SdtRepository_Repcreuser_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repcreuser_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// This _N companion of the update date is likewise independent of the date value itself.
		/// </summary>
		[SoapElement(ElementName="RepUpdDate_N" )]
		[XmlElement(ElementName="RepUpdDate_N")]
		public  short gxTpr_Repupddate_N
		{
			get {
				return gxTv_SdtRepository_Repupddate_N ;
			}
			set {
				gxTv_SdtRepository_Repupddate_N = value;
			}
		}

		public void gxTv_SdtRepository_Repupddate_N_SetNull( )
		{
			gxTv_SdtRepository_Repupddate_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repupddate_N_IsNull( )
		{
			return false ;
		}

		/// <summary>
		/// Last _N property; same pattern, with SetNull writing 0.
		/// </summary>
		[SoapElement(ElementName="RepUpdUser_N" )]
		[XmlElement(ElementName="RepUpdUser_N")]
		public  short gxTpr_Repupduser_N
		{
			get {
				return gxTv_SdtRepository_Repupduser_N ;
			}
			set {
				gxTv_SdtRepository_Repupduser_N = value;
			}
		}

		public void gxTv_SdtRepository_Repupduser_N_SetNull( )
		{
			gxTv_SdtRepository_Repupduser_N = 0;
			return  ;
		}

		public bool gxTv_SdtRepository_Repupduser_N_IsNull( )
		{
			return false ;
		}
		/// <summary>
		/// Empty subclass of SdtRepository_RepositoryProperties; it adds no members, so its
		/// instances behave exactly like the base type.
		/// </summary>
		public class gxTv_SdtRepository_Prop_SdtRepository_RepositoryProperties_80compatibility:SdtRepository_RepositoryProperties
		{}
		/// <summary>
		/// Empty subclass of SdtRepository_RepositoryNumerators; like the one above, it adds
		/// nothing to its base.
		/// </summary>
		public class gxTv_SdtRepository_Num_SdtRepository_RepositoryNumerators_80compatibility:SdtRepository_RepositoryNumerators
		{
		}
	}
}
