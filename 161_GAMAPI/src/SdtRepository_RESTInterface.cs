/*
 * Exposes an SdtRepository to REST callers as a data contract, with every property reading from or
 * writing to the wrapped object through sdt. Integer ids become strings, dates become text, null
 * shorts are stored as 0, and the Prop and Num lists go through the per-item wrapper classes for
 * properties and numerators. When a request body is read, checkSdt runs first and creates an empty
 * SdtRepository, so the member setters have an object to fill. A content hash is computed once on
 * first read and then cached.
 */
using GeneXus.Utils;
using System;
using System.Runtime.Serialization;
using System.Web.Services;
using System.Web.SessionState;
using System.Xml.Serialization;

namespace GAM.API
{
	/// <summary>
	/// The contract name and namespace, not the class name, are what clients see; each DataMember
	/// Name below is the wire key, and Order fixes its position in the output.
	/// </summary>
	[DataContract(Name = @"Repository", Namespace = "GAM")]
	public class SdtRepository_RESTInterface : GxGenericCollectionItem<SdtRepository>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Leaves the wrapped object unset. During deserialization checkSdt supplies one before any
		/// setter runs.
		/// </summary>
		public SdtRepository_RESTInterface() : base()
		{
		}

		/// <summary>
		/// Wraps an existing repository object, and the properties below then act on the object the
		/// base holds.
		/// </summary>
		public SdtRepository_RESTInterface(SdtRepository psdt) : base(psdt)
		{
		}

		#region Rest Properties
		[DataMember(Name = @"RepId", Order = 0)]
		[GxSeudo()]
		public String gxTpr_Repid
		{

			get {
				// The integer id is sent as a string: Str formats it with width 9 and no decimals,
				// and LTrim strips the leading pad, so 42 goes out as "42".
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Repid), 9, 0));
			}

			set {
				// The text is parsed with '.' as the decimal separator and then cast to int, which
				// drops any fraction, so "42.7" is stored as 42.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val(value, "."));
			}

		}

		[DataMember(Name = @"RepGUID", Order = 1)]
		[GxSeudo()]
		public String gxTpr_Repguid
		{

			get {
				// String members go out with trailing blanks removed, but the setter stores the
				// incoming text unchanged, so a round trip can differ by trailing spaces.
				return StringUtil.RTrim(sdt.gxTpr_Repguid);
			}

			set {
				sdt.gxTpr_Repguid = (String)(value);
			}

		}

		[DataMember(Name = @"RepVer", Order = 2)]
		[GxSeudo()]
		public String gxTpr_Repver
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repver);
			}

			set {
				sdt.gxTpr_Repver = (String)(value);
			}

		}

		[DataMember(Name = @"RepUpg", Order = 3)]
		[GxSeudo()]
		public String gxTpr_Repupg
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repupg);
			}

			set {
				sdt.gxTpr_Repupg = (String)(value);
			}

		}

		[DataMember(Name = @"RepNameSpace", Order = 4)]
		[GxSeudo()]
		public String gxTpr_Repnamespace
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repnamespace);
			}

			set {
				sdt.gxTpr_Repnamespace = (String)(value);
			}

		}

		[DataMember(Name = @"RepDefAutTypeName", Order = 5)]
		[GxSeudo()]
		public String gxTpr_Repdefauttypename
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repdefauttypename);
			}

			set {
				sdt.gxTpr_Repdefauttypename = (String)(value);
			}

		}

		[DataMember(Name = @"RepGenAud", Order = 6)]
		[GxSeudo()]
		public String gxTpr_Repgenaud
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repgenaud);
			}

			set {
				sdt.gxTpr_Repgenaud = (String)(value);
			}

		}

		[DataMember(Name = @"RepGenSesSta", Order = 7)]
		[GxSeudo()]
		public String gxTpr_Repgensessta
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repgensessta);
			}

			set {
				sdt.gxTpr_Repgensessta = (String)(value);
			}

		}

		[DataMember(Name = @"RepUserActType", Order = 8)]
		[GxSeudo()]
		public String gxTpr_Repuseracttype
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repuseracttype);
			}

			set {
				sdt.gxTpr_Repuseracttype = (String)(value);
			}

		}

		[DataMember(Name = @"RepUserActTimeOut", Order = 9)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuseracttimeout
		{

			get {
				// The stored short converts implicitly to the nullable type, so the output always
				// carries a number here, never null.
				return sdt.gxTpr_Repuseracttimeout;
			}

			set {
				// An explicit null from the caller is stored as 0 instead of being rejected. The
				// same rule applies to every Nullable<short> member below.
				sdt.gxTpr_Repuseracttimeout = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepUserRemMeType", Order = 10)]
		[GxSeudo()]
		public String gxTpr_Repuserremmetype
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repuserremmetype);
			}

			set {
				sdt.gxTpr_Repuserremmetype = (String)(value);
			}

		}

		[DataMember(Name = @"RepUserRemMeTimeOut", Order = 11)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuserremmetimeout
		{

			get {
				return sdt.gxTpr_Repuserremmetimeout;
			}

			set {
				sdt.gxTpr_Repuserremmetimeout = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepUserRecPwdKeyTimeOut", Order = 12)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuserrecpwdkeytimeout
		{

			get {
				return sdt.gxTpr_Repuserrecpwdkeytimeout;
			}

			set {
				sdt.gxTpr_Repuserrecpwdkeytimeout = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepUserChrMinLog", Order = 13)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuserchrminlog
		{

			get {
				return sdt.gxTpr_Repuserchrminlog;
			}

			set {
				sdt.gxTpr_Repuserchrminlog = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepUserAttLogLockUser", Order = 14)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuserattloglockuser
		{

			get {
				return sdt.gxTpr_Repuserattloglockuser;
			}

			set {
				sdt.gxTpr_Repuserattloglockuser = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepUserAttLogLockSession", Order = 15)]
		[GxSeudo()]
		public Nullable<short> gxTpr_Repuserattloglocksession
		{

			get {
				return sdt.gxTpr_Repuserattloglocksession;
			}

			set {
				sdt.gxTpr_Repuserattloglocksession = (short)(value.HasValue ? value.Value : 0);
			}

		}

		[DataMember(Name = @"RepCanRegUser", Order = 16)]
		[GxSeudo()]
		public bool gxTpr_Repcanreguser
		{

			get {
				// Boolean members pass through in both directions with no conversion.
				return sdt.gxTpr_Repcanreguser;
			}

			set {
				sdt.gxTpr_Repcanreguser = (bool)(value);
			}

		}

		[DataMember(Name = @"RepGiveAnoSes", Order = 17)]
		[GxSeudo()]
		public bool gxTpr_Repgiveanoses
		{

			get {
				return sdt.gxTpr_Repgiveanoses;
			}

			set {
				sdt.gxTpr_Repgiveanoses = (bool)(value);
			}

		}

		[DataMember(Name = @"RepAnoUserId", Order = 18)]
		[GxSeudo()]
		public String gxTpr_Repanouserid
		{

			get {
				// The same string formatting as RepId, but with width 12 because this value is a
				// long.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Repanouserid), 12, 0));
			}

			set {
				// The parsed value is cast to long, so any fraction is dropped here too.
				sdt.gxTpr_Repanouserid = (long)(NumberUtil.Val(value, "."));
			}

		}

		[DataMember(Name = @"RepDefRoleId", Order = 19)]
		[GxSeudo()]
		public String gxTpr_Repdefroleid
		{

			get {
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Repdefroleid), 12, 0));
			}

			set {
				sdt.gxTpr_Repdefroleid = (long)(NumberUtil.Val(value, "."));
			}

		}

		[DataMember(Name = @"RepDefSecPolId", Order = 20)]
		[GxSeudo()]
		public String gxTpr_Repdefsecpolid
		{

			get {
				// This id is an int, so it uses width 9 and an int cast, as RepId does.
				return StringUtil.LTrim(StringUtil.Str((decimal)(sdt.gxTpr_Repdefsecpolid), 9, 0));
			}

			set {
				sdt.gxTpr_Repdefsecpolid = (int)(NumberUtil.Val(value, "."));
			}

		}

		[DataMember(Name = @"RepUserReqPwd", Order = 21)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqpwd
		{

			get {
				return sdt.gxTpr_Repuserreqpwd;
			}

			set {
				sdt.gxTpr_Repuserreqpwd = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqEmail", Order = 22)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqemail
		{

			get {
				return sdt.gxTpr_Repuserreqemail;
			}

			set {
				sdt.gxTpr_Repuserreqemail = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqFirstName", Order = 23)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqfirstname
		{

			get {
				return sdt.gxTpr_Repuserreqfirstname;
			}

			set {
				sdt.gxTpr_Repuserreqfirstname = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqLastName", Order = 24)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqlastname
		{

			get {
				return sdt.gxTpr_Repuserreqlastname;
			}

			set {
				sdt.gxTpr_Repuserreqlastname = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqBir", Order = 25)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqbir
		{

			get {
				return sdt.gxTpr_Repuserreqbir;
			}

			set {
				sdt.gxTpr_Repuserreqbir = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqGen", Order = 26)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqgen
		{

			get {
				return sdt.gxTpr_Repuserreqgen;
			}

			set {
				sdt.gxTpr_Repuserreqgen = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqPhone", Order = 27)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqphone
		{

			get {
				return sdt.gxTpr_Repuserreqphone;
			}

			set {
				sdt.gxTpr_Repuserreqphone = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqAddress", Order = 28)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqaddress
		{

			get {
				return sdt.gxTpr_Repuserreqaddress;
			}

			set {
				sdt.gxTpr_Repuserreqaddress = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqCity", Order = 29)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqcity
		{

			get {
				return sdt.gxTpr_Repuserreqcity;
			}

			set {
				sdt.gxTpr_Repuserreqcity = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqState", Order = 30)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqstate
		{

			get {
				return sdt.gxTpr_Repuserreqstate;
			}

			set {
				sdt.gxTpr_Repuserreqstate = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqCountry", Order = 31)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqcountry
		{

			get {
				return sdt.gxTpr_Repuserreqcountry;
			}

			set {
				sdt.gxTpr_Repuserreqcountry = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqPostCode", Order = 32)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqpostcode
		{

			get {
				return sdt.gxTpr_Repuserreqpostcode;
			}

			set {
				sdt.gxTpr_Repuserreqpostcode = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqLng", Order = 33)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqlng
		{

			get {
				return sdt.gxTpr_Repuserreqlng;
			}

			set {
				sdt.gxTpr_Repuserreqlng = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqTimeZone", Order = 34)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqtimezone
		{

			get {
				return sdt.gxTpr_Repuserreqtimezone;
			}

			set {
				sdt.gxTpr_Repuserreqtimezone = (bool)(value);
			}

		}

		[DataMember(Name = @"RepUserReqPhoto", Order = 35)]
		[GxSeudo()]
		public bool gxTpr_Repuserreqphoto
		{

			get {
				return sdt.gxTpr_Repuserreqphoto;
			}

			set {
				sdt.gxTpr_Repuserreqphoto = (bool)(value);
			}

		}

		[DataMember(Name = @"RepDsc", Order = 36)]
		[GxSeudo()]
		public String gxTpr_Repdsc
		{

			get {
				return StringUtil.RTrim(sdt.gxTpr_Repdsc);
			}

			set {
				sdt.gxTpr_Repdsc = (String)(value);
			}

		}

		[DataMember(Name = @"Prop", Order = 37)]
		public GxGenericCollection<SdtRepository_RepositoryProperties_RESTInterface> gxTpr_Prop
		{

			get {
				// Each read builds a new wrapper over the wrapped object's Prop collection,
				// exposing its items as SdtRepository_RepositoryProperties_RESTInterface.
				return new GxGenericCollection<SdtRepository_RepositoryProperties_RESTInterface>(sdt.gxTpr_Prop);
			}

			set {
				// The incoming items are loaded into the wrapped object's existing Prop
				// collection, and the Prop reference itself is not reassigned here.
				value.LoadCollection(sdt.gxTpr_Prop);
			}

		}

		[DataMember(Name = @"Num", Order = 38)]
		public GxGenericCollection<SdtRepository_RepositoryNumerators_RESTInterface> gxTpr_Num
		{

			get {
				// Like Prop, each read wraps the live Num collection, with items exposed as
				// SdtRepository_RepositoryNumerators_RESTInterface.
				return new GxGenericCollection<SdtRepository_RepositoryNumerators_RESTInterface>(sdt.gxTpr_Num);
			}

			set {
				// Numerators from the request are loaded into the wrapped object's existing Num
				// collection.
				value.LoadCollection(sdt.gxTpr_Num);
			}

		}

		[DataMember(Name = @"RepDscLocalized", Order = 39)]
		[GxSeudo()]
		public String gxTpr_Repdsclocalized
		{

			get {
				// Unlike most string members, this one is returned without trimming.
				return sdt.gxTpr_Repdsclocalized;
			}

			set {
				sdt.gxTpr_Repdsclocalized = (String)(value);
			}

		}

		[DataMember(Name = @"RepCreDate", Order = 40)]
		[GxSeudo()]
		public string gxTpr_Repcredate
		{
			get {
				// The date-time is sent as text by TToC2 and read back by CToT2. The two calls
				// must stay a matched pair so that a value read out can be written back in.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repcredate);
			}

			set {
				sdt.gxTpr_Repcredate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name = @"RepCreUser", Order = 41)]
		[GxSeudo()]
		public String gxTpr_Repcreuser
		{

			get {
				// This member is returned untrimmed, as RepDscLocalized is.
				return sdt.gxTpr_Repcreuser;
			}

			set {
				sdt.gxTpr_Repcreuser = (String)(value);
			}

		}

		[DataMember(Name = @"RepUpdDate", Order = 42)]
		[GxSeudo()]
		public string gxTpr_Repupddate
		{
			get {
				// This uses the same TToC2 and CToT2 pairing as RepCreDate.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repupddate);
			}

			set {
				sdt.gxTpr_Repupddate = DateTimeUtil.CToT2( value);
			}

		}

		[DataMember(Name = @"RepUpdUser", Order = 43)]
		[GxSeudo()]
		public String gxTpr_Repupduser
		{

			get {
				return sdt.gxTpr_Repupduser;
			}

			set {
				sdt.gxTpr_Repupduser = (String)(value);
			}

		}

		#endregion

		/// <summary>
		/// Gives typed access to the base's Sdt. Every property above goes through it, so it must
		/// be non-null before any of them runs.
		/// </summary>
		public SdtRepository sdt
		{
			get { 
				return (SdtRepository)Sdt;
			}

			set { 
				Sdt = value;
			}

		}

		/// <summary>
		/// DataContractSerializer creates instances without running constructors, so sdt is null
		/// when a body starts to be read. This OnDeserializing callback runs before any member
		/// setter and gives them an empty SdtRepository to fill.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			if ( sdt == null )
			{
				sdt = new SdtRepository() ;
			}
		}
		
		/// <summary>
		/// Holds the cached hash. It stays null until the first read, unless a deserialized
		/// gx_md5_hash value sets it first.
		/// </summary>
		private string md5Hash;
		
		/// <summary>
		/// Order 96 places this member after every data field, which end at Order 43.
		/// </summary>
		[DataMember(Name = @"gx_md5_hash", Order = 96)]
		public string Hash
		{
			get {
				// The hash is computed by getHash on the first read and then reused. Once it holds
				// a value, later field changes do not recompute it.
				if (StringUtil.StrCmp(md5Hash, null) == 0)
				{
					md5Hash = getHash();
				}
				return md5Hash;
			}

			set {
				md5Hash = value;
			}
		}
	}
}
