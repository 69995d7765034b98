/*
 * Exposes the repository record's fields as public properties that the XmlSerializer and SOAP
 * serializer map to fixed element names, and stores each value in a private backing field of this
 * partial class. Most properties only read and write their field. The nullable ones also keep a
 * companion _N flag: the setter sets it to 0, SetNull sets it to 1 and stores the type's default
 * (0, an empty string or DateTime.MinValue), and IsNull reads it. The two child collections are
 * built on first read, so a getter never hands back null. Each date is exposed twice, as a
 * serialized string and as a DateTime that the serializers ignore, and both views share one field.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.Xml.Schema;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Reflection;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Xml;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using System.Web;
using System.Web.SessionState;
using System.Security.Principal;
using System.ServiceModel;
using GeneXus.Programs;
namespace GAM.API
{
	public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
	{
		/// <summary>
		/// Plain pass-through with no null flag, so whatever string is assigned, null included, is
		/// stored and returned unchanged.
		/// </summary>
		[XmlElement(ElementName="RepUserRemMeType")]
		[SoapElement(ElementName="RepUserRemMeType")]
		public string gxTpr_Repuserremmetype
		{
			get {
				return gxTv_SdtRepository_Repuserremmetype; 
			}
			set {
				gxTv_SdtRepository_Repuserremmetype = value;
			}
		}
		/// <summary>
		/// Held as a short, so it ranges from -32768 to 32767; the setter checks no range.
		/// </summary>
		[XmlElement(ElementName="RepUserRemMeTimeOut")]
		[SoapElement(ElementName="RepUserRemMeTimeOut")]
		public short gxTpr_Repuserremmetimeout
		{
			get {
				return gxTv_SdtRepository_Repuserremmetimeout; 
			}
			set {
				gxTv_SdtRepository_Repuserremmetimeout = value;
			}
		}
		[XmlElement(ElementName="RepUserRecPwdKeyTimeOut")]
		[SoapElement(ElementName="RepUserRecPwdKeyTimeOut")]
		public short gxTpr_Repuserrecpwdkeytimeout
		{
			get {
				return gxTv_SdtRepository_Repuserrecpwdkeytimeout; 
			}
			set {
				gxTv_SdtRepository_Repuserrecpwdkeytimeout = value;
			}
		}
		[XmlElement(ElementName="RepUserChrMinLog")]
		[SoapElement(ElementName="RepUserChrMinLog")]
		public short gxTpr_Repuserchrminlog
		{
			get {
				return gxTv_SdtRepository_Repuserchrminlog; 
			}
			set {
				gxTv_SdtRepository_Repuserchrminlog = value;
			}
		}
		/// <summary>
		/// Same plain short pattern as the timeout fields above; neither this property nor the
		/// session variant below checks for negative values.
		/// </summary>
		[XmlElement(ElementName="RepUserAttLogLockUser")]
		[SoapElement(ElementName="RepUserAttLogLockUser")]
		public short gxTpr_Repuserattloglockuser
		{
			get {
				return gxTv_SdtRepository_Repuserattloglockuser; 
			}
			set {
				gxTv_SdtRepository_Repuserattloglockuser = value;
			}
		}
		[XmlElement(ElementName="RepUserAttLogLockSession")]
		[SoapElement(ElementName="RepUserAttLogLockSession")]
		public short gxTpr_Repuserattloglocksession
		{
			get {
				return gxTv_SdtRepository_Repuserattloglocksession; 
			}
			set {
				gxTv_SdtRepository_Repuserattloglocksession = value;
			}
		}
		/// <summary>
		/// The bool fields in this block have no null flag, so false is both the default and a
		/// stored value and the two cannot be told apart.
		/// </summary>
		[XmlElement(ElementName="RepCanRegUser")]
		[SoapElement(ElementName="RepCanRegUser")]
		public bool gxTpr_Repcanreguser
		{
			get {
				return gxTv_SdtRepository_Repcanreguser; 
			}
			set {
				gxTv_SdtRepository_Repcanreguser = value;
			}
		}
		[XmlElement(ElementName="RepGiveAnoSes")]
		[SoapElement(ElementName="RepGiveAnoSes")]
		public bool gxTpr_Repgiveanoses
		{
			get {
				return gxTv_SdtRepository_Repgiveanoses; 
			}
			set {
				gxTv_SdtRepository_Repgiveanoses = value;
			}
		}
		/// <summary>
		/// Unlike the plain properties above, this one has a companion _N flag, so "no value" is
		/// tracked separately from the numeric value itself.
		/// </summary>
		[XmlElement(ElementName="RepAnoUserId")]
		[SoapElement(ElementName="RepAnoUserId")]
		public long gxTpr_Repanouserid
		{
			get {
				return gxTv_SdtRepository_Repanouserid; 
			}
			// Writing through the property always clears the null flag, even when the value is 0.
			// After setting it to 0, IsNull reports false, while after SetNull the field also
			// holds 0 but IsNull reports true. The flag is the only thing that tells the two
			// apart.
			set {
				gxTv_SdtRepository_Repanouserid_N = 0;
				gxTv_SdtRepository_Repanouserid = value;
			}
		}
		/// <summary>
		/// Marks the value as null and zeroes the field, so readers that ignore the flag still see
		/// 0 rather than a stale id.
		/// </summary>
		public void gxTv_SdtRepository_Repanouserid_SetNull() {
			gxTv_SdtRepository_Repanouserid_N = 1;
			gxTv_SdtRepository_Repanouserid = 0;
		}
		/// <summary>
		/// Reports true when the null flag is set.
		/// </summary>
		public bool gxTv_SdtRepository_Repanouserid_IsNull() {
			return (gxTv_SdtRepository_Repanouserid_N==1) ;
		}
		/// <summary>
		/// Same flag-backed nullable pattern as the anonymous user id: assigning clears the flag,
		/// and SetNull sets it and zeroes the value.
		/// </summary>
		[XmlElement(ElementName="RepDefRoleId")]
		[SoapElement(ElementName="RepDefRoleId")]
		public long gxTpr_Repdefroleid
		{
			get {
				return gxTv_SdtRepository_Repdefroleid; 
			}
			set {
				gxTv_SdtRepository_Repdefroleid_N = 0;
				gxTv_SdtRepository_Repdefroleid = value;
			}
		}
		public void gxTv_SdtRepository_Repdefroleid_SetNull() {
			gxTv_SdtRepository_Repdefroleid_N = 1;
			gxTv_SdtRepository_Repdefroleid = 0;
		}
		/// <summary>
		/// True only after SetNull and before any later assignment through the property.
		/// </summary>
		public bool gxTv_SdtRepository_Repdefroleid_IsNull() {
			return (gxTv_SdtRepository_Repdefroleid_N==1) ;
		}
		/// <summary>
		/// An int, unlike the two long ids above, but it follows the same null-flag rules.
		/// </summary>
		[XmlElement(ElementName="RepDefSecPolId")]
		[SoapElement(ElementName="RepDefSecPolId")]
		public int gxTpr_Repdefsecpolid
		{
			get {
				return gxTv_SdtRepository_Repdefsecpolid; 
			}
			set {
				gxTv_SdtRepository_Repdefsecpolid_N = 0;
				gxTv_SdtRepository_Repdefsecpolid = value;
			}
		}
		/// <summary>
		/// Resets to 0 with the flag set to 1, so a caller must use IsNull and not compare with 0
		/// to detect the null state.
		/// </summary>
		public void gxTv_SdtRepository_Repdefsecpolid_SetNull() {
			gxTv_SdtRepository_Repdefsecpolid_N = 1;
			gxTv_SdtRepository_Repdefsecpolid = 0;
		}
		public bool gxTv_SdtRepository_Repdefsecpolid_IsNull() {
			return (gxTv_SdtRepository_Repdefsecpolid_N==1) ;
		}
		/// <summary>
		/// This run of bool properties up to the photo flag all use the plain pattern with no null
		/// tracking.
		/// </summary>
		[XmlElement(ElementName="RepUserReqPwd")]
		[SoapElement(ElementName="RepUserReqPwd")]
		public bool gxTpr_Repuserreqpwd
		{
			get {
				return gxTv_SdtRepository_Repuserreqpwd; 
			}
			set {
				gxTv_SdtRepository_Repuserreqpwd = value;
			}
		}
		[XmlElement(ElementName="RepUserReqEmail")]
		[SoapElement(ElementName="RepUserReqEmail")]
		public bool gxTpr_Repuserreqemail
		{
			get {
				return gxTv_SdtRepository_Repuserreqemail; 
			}
			set {
				gxTv_SdtRepository_Repuserreqemail = value;
			}
		}
		[XmlElement(ElementName="RepUserReqFirstName")]
		[SoapElement(ElementName="RepUserReqFirstName")]
		public bool gxTpr_Repuserreqfirstname
		{
			get {
				return gxTv_SdtRepository_Repuserreqfirstname; 
			}
			set {
				gxTv_SdtRepository_Repuserreqfirstname = value;
			}
		}
		[XmlElement(ElementName="RepUserReqLastName")]
		[SoapElement(ElementName="RepUserReqLastName")]
		public bool gxTpr_Repuserreqlastname
		{
			get {
				return gxTv_SdtRepository_Repuserreqlastname; 
			}
			set {
				gxTv_SdtRepository_Repuserreqlastname = value;
			}
		}
		[XmlElement(ElementName="RepUserReqBir")]
		[SoapElement(ElementName="RepUserReqBir")]
		public bool gxTpr_Repuserreqbir
		{
			get {
				return gxTv_SdtRepository_Repuserreqbir; 
			}
			set {
				gxTv_SdtRepository_Repuserreqbir = value;
			}
		}
		[XmlElement(ElementName="RepUserReqGen")]
		[SoapElement(ElementName="RepUserReqGen")]
		public bool gxTpr_Repuserreqgen
		{
			get {
				return gxTv_SdtRepository_Repuserreqgen; 
			}
			set {
				gxTv_SdtRepository_Repuserreqgen = value;
			}
		}
		[XmlElement(ElementName="RepUserReqPhone")]
		[SoapElement(ElementName="RepUserReqPhone")]
		public bool gxTpr_Repuserreqphone
		{
			get {
				return gxTv_SdtRepository_Repuserreqphone; 
			}
			set {
				gxTv_SdtRepository_Repuserreqphone = value;
			}
		}
		[XmlElement(ElementName="RepUserReqAddress")]
		[SoapElement(ElementName="RepUserReqAddress")]
		public bool gxTpr_Repuserreqaddress
		{
			get {
				return gxTv_SdtRepository_Repuserreqaddress; 
			}
			set {
				gxTv_SdtRepository_Repuserreqaddress = value;
			}
		}
		[XmlElement(ElementName="RepUserReqCity")]
		[SoapElement(ElementName="RepUserReqCity")]
		public bool gxTpr_Repuserreqcity
		{
			get {
				return gxTv_SdtRepository_Repuserreqcity; 
			}
			set {
				gxTv_SdtRepository_Repuserreqcity = value;
			}
		}
		[XmlElement(ElementName="RepUserReqState")]
		[SoapElement(ElementName="RepUserReqState")]
		public bool gxTpr_Repuserreqstate
		{
			get {
				return gxTv_SdtRepository_Repuserreqstate; 
			}
			set {
				gxTv_SdtRepository_Repuserreqstate = value;
			}
		}
		[XmlElement(ElementName="RepUserReqCountry")]
		[SoapElement(ElementName="RepUserReqCountry")]
		public bool gxTpr_Repuserreqcountry
		{
			get {
				return gxTv_SdtRepository_Repuserreqcountry; 
			}
			set {
				gxTv_SdtRepository_Repuserreqcountry = value;
			}
		}
		[XmlElement(ElementName="RepUserReqPostCode")]
		[SoapElement(ElementName="RepUserReqPostCode")]
		public bool gxTpr_Repuserreqpostcode
		{
			get {
				return gxTv_SdtRepository_Repuserreqpostcode; 
			}
			set {
				gxTv_SdtRepository_Repuserreqpostcode = value;
			}
		}
		[XmlElement(ElementName="RepUserReqLng")]
		[SoapElement(ElementName="RepUserReqLng")]
		public bool gxTpr_Repuserreqlng
		{
			get {
				return gxTv_SdtRepository_Repuserreqlng; 
			}
			set {
				gxTv_SdtRepository_Repuserreqlng = value;
			}
		}
		[XmlElement(ElementName="RepUserReqTimeZone")]
		[SoapElement(ElementName="RepUserReqTimeZone")]
		public bool gxTpr_Repuserreqtimezone
		{
			get {
				return gxTv_SdtRepository_Repuserreqtimezone; 
			}
			set {
				gxTv_SdtRepository_Repuserreqtimezone = value;
			}
		}
		[XmlElement(ElementName="RepUserReqPhoto")]
		[SoapElement(ElementName="RepUserReqPhoto")]
		public bool gxTpr_Repuserreqphoto
		{
			get {
				return gxTv_SdtRepository_Repuserreqphoto; 
			}
			set {
				gxTv_SdtRepository_Repuserreqphoto = value;
			}
		}
		/// <summary>
		/// Plain string, so a null assigned here stays null; it has no SetNull or IsNull companion,
		/// unlike the localized description below.
		/// </summary>
		[XmlElement(ElementName="RepDsc")]
		[SoapElement(ElementName="RepDsc")]
		public string gxTpr_Repdsc
		{
			get {
				return gxTv_SdtRepository_Repdsc; 
			}
			set {
				gxTv_SdtRepository_Repdsc = value;
			}
		}
		/// <summary>
		/// Serialized as a "Prop" wrapper element whose children are written as
		/// "Repository.RepositoryProperties" items of the properties item type; IsNullable=false
		/// means null entries are not written as nil elements.
		/// </summary>
		[ XmlArray(ElementName="Prop"  )]
		[ XmlArrayItem(typeof( SdtRepository_RepositoryProperties ), ElementName="Repository.RepositoryProperties" , IsNullable=false )]
		[  SoapElement( ElementName = "Prop" )]
		public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
		{
			get {
				// Lazy creation means reading this property always yields a collection, and an
				// absent field becomes an empty collection bound to the current context.
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.RepositoryProperties", "GAM", "SdtRepository_RepositoryProperties", "GAM.API");
				}
				return gxTv_SdtRepository_Prop;
			}
			set {
				// The collection built here is immediately replaced by value, so its only effect
				// is the allocation. Assigning null still leaves the field null, and the next read
				// creates a fresh empty collection.
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.RepositoryProperties", "GAM", "SdtRepository_RepositoryProperties", "GAM.API");
				}
				gxTv_SdtRepository_Prop = value;
			}
		}
		/// <summary>
		/// Shares the backing field with the serialized property above but is hidden from both
		/// serializers; its setter assigns directly without building a collection first.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Prop
		{
			get {
				if ( gxTv_SdtRepository_Prop == null )
				{
					gxTv_SdtRepository_Prop = new GxSilentTrnGridCollection( context, "Repository.RepositoryProperties", "GAM", "SdtRepository_RepositoryProperties", "GAM.API");
				}
				return gxTv_SdtRepository_Prop;
			}
			set {
				gxTv_SdtRepository_Prop = value;
			}
		}
		/// <summary>
		/// Dropping the reference is not lasting: the next read through either Prop property
		/// rebuilds an empty collection, and IsNull then returns false.
		/// </summary>
		public void gxTv_SdtRepository_Prop_SetNull()
		{
			gxTv_SdtRepository_Prop = null;
		}

		/// <summary>
		/// Reports true only while the field is actually null, which means after SetNull or a null
		/// assignment and before any getter runs.
		/// </summary>
		public bool gxTv_SdtRepository_Prop_IsNull()
		{
			if (gxTv_SdtRepository_Prop == null) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Same lazy collection pattern as Prop, with "Num" as the wrapper and
		/// "Repository.RepositoryNumerators" items of the numerators item type.
		/// </summary>
		[ XmlArray(ElementName="Num"  )]
		[ XmlArrayItem(typeof( SdtRepository_RepositoryNumerators ), ElementName="Repository.RepositoryNumerators" , IsNullable=false )]
		[  SoapElement( ElementName = "Num" )]
		public GxSilentTrnGridCollection gxTpr_Num_GxSilentTrnGridCollection
		{
			get {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.RepositoryNumerators", "GAM", "SdtRepository_RepositoryNumerators", "GAM.API");
				}
				return gxTv_SdtRepository_Num;
			}
			// As with Prop, the collection built here is discarded when value is assigned, so a
			// null value leaves the field null until the next read.
			set {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.RepositoryNumerators", "GAM", "SdtRepository_RepositoryNumerators", "GAM.API");
				}
				gxTv_SdtRepository_Num = value;
			}
		}
		[XmlIgnore]
		[SoapIgnore]
		public GxSilentTrnGridCollection gxTpr_Num
		{
			get {
				if ( gxTv_SdtRepository_Num == null )
				{
					gxTv_SdtRepository_Num = new GxSilentTrnGridCollection( context, "Repository.RepositoryNumerators", "GAM", "SdtRepository_RepositoryNumerators", "GAM.API");
				}
				return gxTv_SdtRepository_Num;
			}
			set {
				gxTv_SdtRepository_Num = value;
			}
		}
		/// <summary>
		/// The next read of either Num property recreates an empty collection in place of the
		/// dropped one.
		/// </summary>
		public void gxTv_SdtRepository_Num_SetNull()
		{
			gxTv_SdtRepository_Num = null;
		}

		public bool gxTv_SdtRepository_Num_IsNull()
		{
			if (gxTv_SdtRepository_Num == null) {
				return true;
			}
			return false;
		}
		/// <summary>
		/// Has no null flag. SetNull stores an empty string and IsNull is hard-coded to false, so a
		/// nulled value reads back as "".
		/// </summary>
		[XmlElement(ElementName="RepDscLocalized")]
		[SoapElement(ElementName="RepDscLocalized")]
		public string gxTpr_Repdsclocalized
		{
			get {
				return gxTv_SdtRepository_Repdsclocalized; 
			}
			set {
				gxTv_SdtRepository_Repdsclocalized = value;
			}
		}
		public void gxTv_SdtRepository_Repdsclocalized_SetNull() {
			gxTv_SdtRepository_Repdsclocalized = "";
		}
		public bool gxTv_SdtRepository_Repdsclocalized_IsNull() {
			return false ;
		}
		/// <summary>
		/// String view used for XML and SOAP: DateTime.MinValue serializes as a nil element, and
		/// any other value is formatted by GxDatetimeString.
		/// </summary>
		[XmlElement(ElementName="RepCreDate", IsNullable=true)]
		[SoapElement(ElementName="RepCreDate" )]
		public string gxTpr_Repcredate_Nullable
		{
			get {
				// MinValue is the null marker for serialization whatever the _N flag says, so an
				// explicitly assigned MinValue also comes out as nil.
				if (gxTv_SdtRepository_Repcredate == DateTime.MinValue)
					return null;
				return new GxDatetimeString( gxTv_SdtRepository_Repcredate).value ;
			}
			set {
				// The flag is cleared before the value is checked. A null or
				// GxDatetimeString.NullValue input stores MinValue, yet IsNull then reports false,
				// unlike after SetNull.
				gxTv_SdtRepository_Repcredate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtRepository_Repcredate = DateTime.MinValue;
				else
					gxTv_SdtRepository_Repcredate = DateTime.Parse( value);
			}
		}
		/// <summary>
		/// Typed view of the same field, hidden from the serializers; assigning clears the null
		/// flag, just as the string view does.
		/// </summary>
		[SoapIgnore]
		[XmlIgnore]
		public DateTime gxTpr_Repcredate
		{
			get {
				return gxTv_SdtRepository_Repcredate; 
			}
			set {
				gxTv_SdtRepository_Repcredate_N = 0;
				gxTv_SdtRepository_Repcredate = value;
			}
		}
		/// <summary>
		/// Sets the flag and stores MinValue. The serialized view then emits nil, and IsNull
		/// returns true.
		/// </summary>
		public void gxTv_SdtRepository_Repcredate_SetNull() {
			gxTv_SdtRepository_Repcredate_N = 1;
			gxTv_SdtRepository_Repcredate = (DateTime)(DateTime.MinValue);
		}
		public bool gxTv_SdtRepository_Repcredate_IsNull() {
			return (gxTv_SdtRepository_Repcredate_N==1) ;
		}
		/// <summary>
		/// Flag-backed string: any assignment, including an empty string, clears the flag, and
		/// SetNull stores "" with the flag set.
		/// </summary>
		[XmlElement(ElementName="RepCreUser")]
		[SoapElement(ElementName="RepCreUser")]
		public string gxTpr_Repcreuser
		{
			get {
				return gxTv_SdtRepository_Repcreuser; 
			}
			set {
				gxTv_SdtRepository_Repcreuser_N = 0;
				gxTv_SdtRepository_Repcreuser = value;
			}
		}
		public void gxTv_SdtRepository_Repcreuser_SetNull() {
			gxTv_SdtRepository_Repcreuser_N = 1;
			gxTv_SdtRepository_Repcreuser = "";
		}
		public bool gxTv_SdtRepository_Repcreuser_IsNull() {
			return (gxTv_SdtRepository_Repcreuser_N==1) ;
		}
		/// <summary>
		/// Same two-view date handling as the creation date: MinValue maps to nil on output, and
		/// null or NullValue input maps back to MinValue.
		/// </summary>
		[XmlElement(ElementName="RepUpdDate", IsNullable=true)]
		[SoapElement(ElementName="RepUpdDate" )]
		public string gxTpr_Repupddate_Nullable
		{
			get {
				if (gxTv_SdtRepository_Repupddate == DateTime.MinValue)
					return null;
				return new GxDatetimeString( gxTv_SdtRepository_Repupddate).value ;
			}
			set {
				// As with the creation date, the flag is cleared even when the input is null, so
				// only SetNull leaves IsNull true.
				gxTv_SdtRepository_Repupddate_N = 0;
				if (value == null || value == GxDatetimeString.NullValue )
					gxTv_SdtRepository_Repupddate = DateTime.MinValue;
				else
					gxTv_SdtRepository_Repupddate = DateTime.Parse( value);
			}
		}
		/// <summary>
		/// DateTime view of the update date, sharing the field with the string view above.
		/// </summary>
		[XmlIgnore]
		[SoapIgnore]
		public DateTime gxTpr_Repupddate
		{
			get {
				return gxTv_SdtRepository_Repupddate; 
			}
			set {
				gxTv_SdtRepository_Repupddate_N = 0;
				gxTv_SdtRepository_Repupddate = value;
			}
		}
		public void gxTv_SdtRepository_Repupddate_SetNull() {
			gxTv_SdtRepository_Repupddate_N = 1;
			gxTv_SdtRepository_Repupddate = (DateTime)(DateTime.MinValue);
		}
		public bool gxTv_SdtRepository_Repupddate_IsNull() {
			return (gxTv_SdtRepository_Repupddate_N==1) ;
		}
		/// <summary>
		/// Same flag-backed string pattern as the creation user.
		/// </summary>
		[XmlElement(ElementName="RepUpdUser")]
		[SoapElement(ElementName="RepUpdUser")]
		public string gxTpr_Repupduser
		{
			get {
				return gxTv_SdtRepository_Repupduser; 
			}
			set {
				gxTv_SdtRepository_Repupduser_N = 0;
				gxTv_SdtRepository_Repupduser = value;
			}
		}
		public void gxTv_SdtRepository_Repupduser_SetNull() {
			gxTv_SdtRepository_Repupduser_N = 1;
			gxTv_SdtRepository_Repupduser = "";
		}
		public bool gxTv_SdtRepository_Repupduser_IsNull() {
			return (gxTv_SdtRepository_Repupduser_N==1) ;
		}
		/// <summary>
		/// Plain string with no flag; SetNull stores "" and IsNull is always false, so a nulled
		/// Mode cannot be told apart from an empty one.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		[SoapElement(ElementName="Mode")]
		public string gxTpr_Mode
		{
			get {
				return gxTv_SdtRepository_Mode; 
			}
			set {
				gxTv_SdtRepository_Mode = value;
			}
		}
		public void gxTv_SdtRepository_Mode_SetNull() {
			gxTv_SdtRepository_Mode = "";
		}
		public bool gxTv_SdtRepository_Mode_IsNull() {
			return false ;
		}
		/// <summary>
		/// Plain short; SetNull resets it to 0 and IsNull never reports true.
		/// </summary>
		[XmlElement(ElementName="Initialized")]
		[SoapElement(ElementName="Initialized")]
		public short gxTpr_Initialized
		{
			get {
				return gxTv_SdtRepository_Initialized; 
			}
			set {
				gxTv_SdtRepository_Initialized = value;
			}
		}
		public void gxTv_SdtRepository_Initialized_SetNull() {
			gxTv_SdtRepository_Initialized = 0;
		}
		public bool gxTv_SdtRepository_Initialized_IsNull() {
			return false ;
		}
		/// <summary>
		/// The _Z properties from here on keep no null flag. Each SetNull resets the field to 0 or
		/// "", and each IsNull returns false unconditionally.
		/// </summary>
		[XmlElement(ElementName="RepId_Z")]
		[SoapElement(ElementName="RepId_Z")]
		public int gxTpr_Repid_Z
		{
			get {
				return gxTv_SdtRepository_Repid_Z; 
			}
			set {
				gxTv_SdtRepository_Repid_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repid_Z_SetNull() {
			gxTv_SdtRepository_Repid_Z = 0;
		}
		public bool gxTv_SdtRepository_Repid_Z_IsNull() {
			return false ;
		}
		/// <summary>
		/// String _Z fields store null as given through the setter, but their SetNull stores an
		/// empty string instead.
		/// </summary>
		[XmlElement(ElementName="RepGUID_Z")]
		[SoapElement(ElementName="RepGUID_Z")]
		public string gxTpr_Repguid_Z
		{
			get {
				return gxTv_SdtRepository_Repguid_Z; 
			}
			set {
				gxTv_SdtRepository_Repguid_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repguid_Z_SetNull() {
			gxTv_SdtRepository_Repguid_Z = "";
		}
		public bool gxTv_SdtRepository_Repguid_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepVer_Z")]
		[SoapElement(ElementName="RepVer_Z")]
		public string gxTpr_Repver_Z
		{
			get {
				return gxTv_SdtRepository_Repver_Z; 
			}
			set {
				gxTv_SdtRepository_Repver_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repver_Z_SetNull() {
			gxTv_SdtRepository_Repver_Z = "";
		}
		public bool gxTv_SdtRepository_Repver_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepUpg_Z")]
		[SoapElement(ElementName="RepUpg_Z")]
		public string gxTpr_Repupg_Z
		{
			get {
				return gxTv_SdtRepository_Repupg_Z; 
			}
			set {
				gxTv_SdtRepository_Repupg_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repupg_Z_SetNull() {
			gxTv_SdtRepository_Repupg_Z = "";
		}
		public bool gxTv_SdtRepository_Repupg_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepNameSpace_Z")]
		[SoapElement(ElementName="RepNameSpace_Z")]
		public string gxTpr_Repnamespace_Z
		{
			get {
				return gxTv_SdtRepository_Repnamespace_Z; 
			}
			set {
				gxTv_SdtRepository_Repnamespace_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repnamespace_Z_SetNull() {
			gxTv_SdtRepository_Repnamespace_Z = "";
		}
		public bool gxTv_SdtRepository_Repnamespace_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepDefAutTypeName_Z")]
		[SoapElement(ElementName="RepDefAutTypeName_Z")]
		public string gxTpr_Repdefauttypename_Z
		{
			get {
				return gxTv_SdtRepository_Repdefauttypename_Z; 
			}
			set {
				gxTv_SdtRepository_Repdefauttypename_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repdefauttypename_Z_SetNull() {
			gxTv_SdtRepository_Repdefauttypename_Z = "";
		}
		public bool gxTv_SdtRepository_Repdefauttypename_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepGenAud_Z")]
		[SoapElement(ElementName="RepGenAud_Z")]
		public string gxTpr_Repgenaud_Z
		{
			get {
				return gxTv_SdtRepository_Repgenaud_Z; 
			}
			set {
				gxTv_SdtRepository_Repgenaud_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repgenaud_Z_SetNull() {
			gxTv_SdtRepository_Repgenaud_Z = "";
		}
		public bool gxTv_SdtRepository_Repgenaud_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepGenSesSta_Z")]
		[SoapElement(ElementName="RepGenSesSta_Z")]
		public string gxTpr_Repgensessta_Z
		{
			get {
				return gxTv_SdtRepository_Repgensessta_Z; 
			}
			set {
				gxTv_SdtRepository_Repgensessta_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repgensessta_Z_SetNull() {
			gxTv_SdtRepository_Repgensessta_Z = "";
		}
		public bool gxTv_SdtRepository_Repgensessta_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepUserActType_Z")]
		[SoapElement(ElementName="RepUserActType_Z")]
		public string gxTpr_Repuseracttype_Z
		{
			get {
				return gxTv_SdtRepository_Repuseracttype_Z; 
			}
			set {
				gxTv_SdtRepository_Repuseracttype_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuseracttype_Z_SetNull() {
			gxTv_SdtRepository_Repuseracttype_Z = "";
		}
		public bool gxTv_SdtRepository_Repuseracttype_Z_IsNull() {
			return false ;
		}
		/// <summary>
		/// Short-valued _Z fields reset to 0 on SetNull, which matches the default of a new short
		/// field.
		/// </summary>
		[XmlElement(ElementName="RepUserActTimeOut_Z")]
		[SoapElement(ElementName="RepUserActTimeOut_Z")]
		public short gxTpr_Repuseracttimeout_Z
		{
			get {
				return gxTv_SdtRepository_Repuseracttimeout_Z; 
			}
			set {
				gxTv_SdtRepository_Repuseracttimeout_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuseracttimeout_Z_SetNull() {
			gxTv_SdtRepository_Repuseracttimeout_Z = 0;
		}
		public bool gxTv_SdtRepository_Repuseracttimeout_Z_IsNull() {
			return false ;
		}
		/// <summary>
		/// The string-typed counterpart of RepUserRemMeType, handled with the same plain _Z
		/// pattern.
		/// </summary>
		[XmlElement(ElementName="RepUserRemMeType_Z")]
		[SoapElement(ElementName="RepUserRemMeType_Z")]
		public string gxTpr_Repuserremmetype_Z
		{
			get {
				return gxTv_SdtRepository_Repuserremmetype_Z; 
			}
			set {
				gxTv_SdtRepository_Repuserremmetype_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuserremmetype_Z_SetNull() {
			gxTv_SdtRepository_Repuserremmetype_Z = "";
		}
		public bool gxTv_SdtRepository_Repuserremmetype_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepUserRemMeTimeOut_Z")]
		[SoapElement(ElementName="RepUserRemMeTimeOut_Z")]
		public short gxTpr_Repuserremmetimeout_Z
		{
			get {
				return gxTv_SdtRepository_Repuserremmetimeout_Z; 
			}
			set {
				gxTv_SdtRepository_Repuserremmetimeout_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuserremmetimeout_Z_SetNull() {
			gxTv_SdtRepository_Repuserremmetimeout_Z = 0;
		}
		public bool gxTv_SdtRepository_Repuserremmetimeout_Z_IsNull() {
			return false ;
		}
		/// <summary>
		/// Follows the same reset-to-0 and never-null rules as the other short _Z properties.
		/// </summary>
		[XmlElement(ElementName="RepUserRecPwdKeyTimeOut_Z")]
		[SoapElement(ElementName="RepUserRecPwdKeyTimeOut_Z")]
		public short gxTpr_Repuserrecpwdkeytimeout_Z
		{
			get {
				return gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z; 
			}
			set {
				gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z_SetNull() {
			gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z = 0;
		}
		public bool gxTv_SdtRepository_Repuserrecpwdkeytimeout_Z_IsNull() {
			return false ;
		}
		[XmlElement(ElementName="RepUserChrMinLog_Z")]
		[SoapElement(ElementName="RepUserChrMinLog_Z")]
		public short gxTpr_Repuserchrminlog_Z
		{
			get {
				return gxTv_SdtRepository_Repuserchrminlog_Z; 
			}
			set {
				gxTv_SdtRepository_Repuserchrminlog_Z = value;
			}
		}
		public void gxTv_SdtRepository_Repuserchrminlog_Z_SetNull() {
			gxTv_SdtRepository_Repuserchrminlog_Z = 0;
		}
		public bool gxTv_SdtRepository_Repuserchrminlog_Z_IsNull() {
			return false ;
		}
		/// <summary>
		/// The last _Z property here, mirroring RepUserAttLogLockUser with no range check.
		/// </summary>
		[XmlElement(ElementName="RepUserAttLogLockUser_Z")]
		[SoapElement(ElementName="RepUserAttLogLockUser_Z")]
		public short gxTpr_Repuserattloglockuser_Z
		{
			get {
				return gxTv_SdtRepository_Repuserattloglockuser_Z; 
			}
			set {
				gxTv_SdtRepository_Repuserattloglockuser_Z = value;
			}
		}
		/// <summary>
		/// Resets to 0 without any flag, so after this call the field cannot be distinguished from
		/// an explicitly stored 0.
		/// </summary>
		public void gxTv_SdtRepository_Repuserattloglockuser_Z_SetNull() {
			gxTv_SdtRepository_Repuserattloglockuser_Z = 0;
		}
	}
}
