/*
 * Maps a SdtRepository onto a data contract named "Repository" so it can be sent and received as a
 * REST payload. Scalar members become strings, booleans or nullable shorts, and the three child
 * lists are exposed through the Language, Property and Numerator wrappers. All members read and
 * write the wrapped object through sdt. On deserialization, checkSdt creates that object first and
 * the members then fill it in their listed Order. The child setters load their items into the
 * collections the object already owns. A gx_md5_hash member is computed lazily, cached and emitted
 * after all data members.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Security;
using System.Web.Services;
using System.Web.Services.Protocols;
using GeneXus.Security;
namespace Jalnora.Security.API.MySQL {
/// <summary>
/// The contract and member names, not the gxTpr property names, appear in the payload, so changing
/// any Name value changes the wire format.
/// </summary>
[System.Runtime.Serialization.DataContractAttribute(Name="Repository", Namespace="jalnora.security")]
	public class SdtRepository_RESTInterface : GxGenericCollectionItem<SdtRepository>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtRepository_RESTInterface( ) : base(  )
		{
		}

		public SdtRepository_RESTInterface( SdtRepository psdt ) : base(psdt)
		{
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepId", Order=0)]
		[GxSeudo()] 
		public  string gxTpr_Repid
		{
			get {
				// The int id is formatted into a 9-wide field with no decimals, and LTrim removes
				// the left padding, so 1234 gives "1234".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
			}

			set {
				// Val reads the string with "." as the decimal separator, and the cast to int
				// drops any fraction, so "12.8" stores 12. A number beyond the int range makes the
				// decimal cast throw OverflowException.
				sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepGUID", Order=1)]
		[GxSeudo()] 
		public  string gxTpr_Repguid
		{
			get {
				// String members like this one are right-trimmed on output only, and values
				// received are stored unchanged.
				return StringUtil.RTrim( sdt.gxTpr_Repguid) ;
			}

			set {
				sdt.gxTpr_Repguid = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepVer", Order=2)]
		[GxSeudo()] 
		public  string gxTpr_Repver
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repver) ;
			}

			set {
				sdt.gxTpr_Repver = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUpg", Order=3)]
		[GxSeudo()] 
		public  string gxTpr_Repupg
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repupg) ;
			}

			set {
				sdt.gxTpr_Repupg = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepNameSpace", Order=4)]
		[GxSeudo()] 
		public  string gxTpr_Repnamespace
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repnamespace) ;
			}

			set {
				sdt.gxTpr_Repnamespace = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepName", Order=5)]
		[GxSeudo()] 
		public  string gxTpr_Repname
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repname) ;
			}

			set {
				sdt.gxTpr_Repname = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepDsc", Order=6)]
		[GxSeudo()] 
		public  string gxTpr_Repdsc
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repdsc) ;
			}

			set {
				sdt.gxTpr_Repdsc = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepDefAutTypeName", Order=7)]
		[GxSeudo()] 
		public  string gxTpr_Repdefauttypename
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repdefauttypename) ;
			}

			set {
				sdt.gxTpr_Repdefauttypename = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserIdentification", Order=8)]
		[GxSeudo()] 
		public  string gxTpr_Repuseridentification
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repuseridentification) ;
			}

			set {
				sdt.gxTpr_Repuseridentification = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepAllowOauthAccess", Order=9)]
		[GxSeudo()] 
		public  bool gxTpr_Repallowoauthaccess
		{
			get {
				// Booleans pass straight through in both directions with no conversion.
				return sdt.gxTpr_Repallowoauthaccess;
			}

			set {
				sdt.gxTpr_Repallowoauthaccess = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepGenAud", Order=10)]
		[GxSeudo()] 
		public  string gxTpr_Repgenaud
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repgenaud) ;
			}

			set {
				sdt.gxTpr_Repgenaud = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepGenSesSta", Order=11)]
		[GxSeudo()] 
		public  string gxTpr_Repgensessta
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repgensessta) ;
			}

			set {
				sdt.gxTpr_Repgensessta = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserEmailUnique", Order=12)]
		[GxSeudo()] 
		public  bool gxTpr_Repuseremailunique
		{
			get {
				return sdt.gxTpr_Repuseremailunique;
			}

			set {
				sdt.gxTpr_Repuseremailunique = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepKeepSesOnlyOriIP", Order=13)]
		[GxSeudo()] 
		public  bool gxTpr_Repkeepsesonlyoriip
		{
			get {
				return sdt.gxTpr_Repkeepsesonlyoriip;
			}

			set {
				sdt.gxTpr_Repkeepsesonlyoriip = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserActType", Order=14)]
		[GxSeudo()] 
		public  string gxTpr_Repuseracttype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repuseracttype) ;
			}

			set {
				sdt.gxTpr_Repuseracttype = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserActTimeOut", Order=15)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuseracttimeout
		{
			get {
				// The getter always wraps the stored short, so this member is never null on
				// output; a stored 0 is sent as 0.
				return new Nullable<short>(sdt.gxTpr_Repuseracttimeout) ;
			}

			set {
				// A null value is stored as 0, so explicitly sending null sets the timeout to 0
				// rather than keeping its previous value.
				sdt.gxTpr_Repuseracttimeout = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserRemMeType", Order=16)]
		[GxSeudo()] 
		public  string gxTpr_Repuserremmetype
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repuserremmetype) ;
			}

			set {
				sdt.gxTpr_Repuserremmetype = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserRemMeTimeOut", Order=17)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuserremmetimeout
		{
			// Every Nullable<short> member below follows the same rule: never null when read, and
			// null becomes 0 when written.
			get {
				return new Nullable<short>(sdt.gxTpr_Repuserremmetimeout) ;
			}

			set {
				sdt.gxTpr_Repuserremmetimeout = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserRecPwdKeyTimeOut", Order=18)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuserrecpwdkeytimeout
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repuserrecpwdkeytimeout) ;
			}

			set {
				sdt.gxTpr_Repuserrecpwdkeytimeout = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserChrMinLog", Order=19)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuserchrminlog
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repuserchrminlog) ;
			}

			set {
				sdt.gxTpr_Repuserchrminlog = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserAttLogLockUser", Order=20)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuserattloglockuser
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repuserattloglockuser) ;
			}

			set {
				sdt.gxTpr_Repuserattloglockuser = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserAttLogLockSession", Order=21)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repuserattloglocksession
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repuserattloglocksession) ;
			}

			set {
				sdt.gxTpr_Repuserattloglocksession = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserSessionCacheTimeout", Order=22)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repusersessioncachetimeout
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repusersessioncachetimeout) ;
			}

			set {
				sdt.gxTpr_Repusersessioncachetimeout = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserEmailSecAdm", Order=23)]
		[GxSeudo()] 
		public  string gxTpr_Repuseremailsecadm
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repuseremailsecadm) ;
			}

			set {
				sdt.gxTpr_Repuseremailsecadm = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserTimeToUnblock", Order=24)]
		[GxSeudo()] 
		public  Nullable<short> gxTpr_Repusertimetounblock
		{
			get {
				return new Nullable<short>(sdt.gxTpr_Repusertimetounblock) ;
			}

			set {
				sdt.gxTpr_Repusertimetounblock = (short)(value.HasValue ? value.Value : 0);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepCanRegUser", Order=25)]
		[GxSeudo()] 
		public  bool gxTpr_Repcanreguser
		{
			get {
				return sdt.gxTpr_Repcanreguser;
			}

			set {
				sdt.gxTpr_Repcanreguser = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepGiveAnoSes", Order=26)]
		[GxSeudo()] 
		public  bool gxTpr_Repgiveanoses
		{
			get {
				return sdt.gxTpr_Repgiveanoses;
			}

			set {
				sdt.gxTpr_Repgiveanoses = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepAnoUserGUID", Order=27)]
		[GxSeudo()] 
		public  string gxTpr_Repanouserguid
		{
			get {
				return StringUtil.RTrim( sdt.gxTpr_Repanouserguid) ;
			}

			set {
				sdt.gxTpr_Repanouserguid = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepAnoUserSDRoleId", Order=28)]
		[GxSeudo()] 
		public  string gxTpr_Repanousersdroleid
		{
			get {
				// This long role id uses a 12-wide field, unlike the 9-wide int ids, and is then
				// trimmed, so 7 gives "7".
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repanousersdroleid), 12, 0)) ;
			}

			set {
				// Parsing matches RepId, but the result is cast to long, so ids beyond the int
				// range fit. Anything beyond the long range throws OverflowException.
				sdt.gxTpr_Repanousersdroleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepDefRoleId", Order=29)]
		[GxSeudo()] 
		public  string gxTpr_Repdefroleid
		{
			get {
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repdefroleid), 12, 0)) ;
			}

			set {
				sdt.gxTpr_Repdefroleid = (long)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepDefSecPolId", Order=30)]
		[GxSeudo()] 
		public  string gxTpr_Repdefsecpolid
		{
			get {
				// This id is an int like RepId, so it uses the same 9-wide format and int cast.
				return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repdefsecpolid), 9, 0)) ;
			}

			set {
				sdt.gxTpr_Repdefsecpolid = (int)(NumberUtil.Val( value, "."));
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqPwd", Order=31)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqpwd
		{
			get {
				return sdt.gxTpr_Repuserreqpwd;
			}

			set {
				sdt.gxTpr_Repuserreqpwd = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqEmail", Order=32)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqemail
		{
			get {
				return sdt.gxTpr_Repuserreqemail;
			}

			set {
				sdt.gxTpr_Repuserreqemail = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqFirstName", Order=33)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqfirstname
		{
			get {
				return sdt.gxTpr_Repuserreqfirstname;
			}

			set {
				sdt.gxTpr_Repuserreqfirstname = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqLastName", Order=34)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqlastname
		{
			get {
				return sdt.gxTpr_Repuserreqlastname;
			}

			set {
				sdt.gxTpr_Repuserreqlastname = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqBir", Order=35)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqbir
		{
			get {
				return sdt.gxTpr_Repuserreqbir;
			}

			set {
				sdt.gxTpr_Repuserreqbir = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqGen", Order=36)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqgen
		{
			get {
				return sdt.gxTpr_Repuserreqgen;
			}

			set {
				sdt.gxTpr_Repuserreqgen = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqPhone", Order=37)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqphone
		{
			get {
				return sdt.gxTpr_Repuserreqphone;
			}

			set {
				sdt.gxTpr_Repuserreqphone = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqAddress", Order=38)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqaddress
		{
			get {
				return sdt.gxTpr_Repuserreqaddress;
			}

			set {
				sdt.gxTpr_Repuserreqaddress = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqCity", Order=39)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqcity
		{
			get {
				return sdt.gxTpr_Repuserreqcity;
			}

			set {
				sdt.gxTpr_Repuserreqcity = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqState", Order=40)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqstate
		{
			get {
				return sdt.gxTpr_Repuserreqstate;
			}

			set {
				sdt.gxTpr_Repuserreqstate = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqCountry", Order=41)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqcountry
		{
			get {
				return sdt.gxTpr_Repuserreqcountry;
			}

			set {
				sdt.gxTpr_Repuserreqcountry = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqPostCode", Order=42)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqpostcode
		{
			get {
				return sdt.gxTpr_Repuserreqpostcode;
			}

			set {
				sdt.gxTpr_Repuserreqpostcode = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqLng", Order=43)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqlng
		{
			get {
				return sdt.gxTpr_Repuserreqlng;
			}

			set {
				sdt.gxTpr_Repuserreqlng = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqTimeZone", Order=44)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqtimezone
		{
			get {
				return sdt.gxTpr_Repuserreqtimezone;
			}

			set {
				sdt.gxTpr_Repuserreqtimezone = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUserReqPhoto", Order=45)]
		[GxSeudo()] 
		public  bool gxTpr_Repuserreqphoto
		{
			get {
				return sdt.gxTpr_Repuserreqphoto;
			}

			set {
				sdt.gxTpr_Repuserreqphoto = value;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="Lng", Order=46)]
		public GxGenericCollection<SdtRepository_Language_RESTInterface> gxTpr_Lng
		{
			get {
				// Each read builds a new GxGenericCollection of Language wrappers from
				// sdt.gxTpr_Lng; the result is not cached between reads.
				return new GxGenericCollection<SdtRepository_Language_RESTInterface>(sdt.gxTpr_Lng) ;
			}

			set {
				// The setter never swaps the SDT's collection. It passes sdt.gxTpr_Lng to
				// LoadCollection on the incoming value, so sdt must already exist, which checkSdt
				// guarantees during deserialization.
				value.LoadCollection(sdt.gxTpr_Lng) ;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="Prop", Order=47)]
		public GxGenericCollection<SdtRepository_Property_RESTInterface> gxTpr_Prop
		{
			get {
				// Same build-on-read pattern as Lng, producing Property wrappers over
				// sdt.gxTpr_Prop.
				return new GxGenericCollection<SdtRepository_Property_RESTInterface>(sdt.gxTpr_Prop) ;
			}

			set {
				// As with Lng, the existing sdt.gxTpr_Prop is passed to LoadCollection rather than
				// being replaced.
				value.LoadCollection(sdt.gxTpr_Prop) ;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="Num", Order=48)]
		public GxGenericCollection<SdtRepository_Numerator_RESTInterface> gxTpr_Num
		{
			get {
				// Same build-on-read pattern, producing Numerator wrappers over sdt.gxTpr_Num.
				return new GxGenericCollection<SdtRepository_Numerator_RESTInterface>(sdt.gxTpr_Num) ;
			}

			set {
				// The existing sdt.gxTpr_Num is handed to LoadCollection of the incoming value, as
				// for the other two lists.
				value.LoadCollection(sdt.gxTpr_Num) ;
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepCreDate", Order=49)]
		[GxSeudo()] 
		public  string gxTpr_Repcredate
		{
			get {
				// The creation date travels as text produced by TToC2 and is parsed back by CToT2
				// in the setter.
				return DateTimeUtil.TToC2( sdt.gxTpr_Repcredate) ;
			}

			set {
				sdt.gxTpr_Repcredate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepCreUser", Order=50)]
		[GxSeudo()] 
		public  string gxTpr_Repcreuser
		{
			get {
				// Returned without trimming, unlike most string members, so trailing blanks are
				// kept.
				return sdt.gxTpr_Repcreuser ;
			}

			set {
				sdt.gxTpr_Repcreuser = (string)(value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUpdDate", Order=51)]
		[GxSeudo()] 
		public  string gxTpr_Repupddate
		{
			get {
				return DateTimeUtil.TToC2( sdt.gxTpr_Repupddate) ;
			}

			set {
				sdt.gxTpr_Repupddate = DateTimeUtil.CToT2( value);
			}
		}

		[System.Runtime.Serialization.DataMemberAttribute(Name="RepUpdUser", Order=52)]
		[GxSeudo()] 
		public  string gxTpr_Repupduser
		{
			get {
				// Like RepCreUser, this value is returned untrimmed.
				return sdt.gxTpr_Repupduser ;
			}

			set {
				sdt.gxTpr_Repupduser = (string)(value);
			}
		}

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
		/// Data contract deserialization skips constructors, so without this hook the first setter
		/// would reach a missing Sdt. It creates an empty SdtRepository before any member arrives
		/// and keeps one that is already present.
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
		/// Order 112 is higher than every data member's (the last is 52), so the hash is written
		/// after all of them.
		/// </summary>
		[System.Runtime.Serialization.DataMemberAttribute(Name="gx_md5_hash", Order=112)]
		public string Hash
		{
			get {
				// The hash is computed by getHash on the first read, while md5Hash still compares
				// equal to null, and is then cached. Later reads return the cached value even if
				// other members have changed since.
				if ( StringUtil.StrCmp(md5Hash, null) == 0 )
				{
					md5Hash = (string)(getHash());
				}
				return md5Hash ;
			}

			set {
				// A received hash overwrites the cache, so a later read returns it instead of
				// calling getHash.
				md5Hash = value;
			}
		}

		/// <summary>
		/// Backing cache for Hash. It starts null, so the first read triggers getHash.
		/// </summary>
		private string md5Hash;
	}
}
