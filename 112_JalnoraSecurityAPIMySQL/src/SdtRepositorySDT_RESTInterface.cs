/*
 * Exposes a repository record (SdtRepositorySDT) as a data-contract object for REST serialization.
 * Every property reads from and writes to the record reached through the sdt property, which is
 * held by the generic collection-item base. Numeric identifiers travel as trimmed strings and are
 * parsed back on write. Nullable short and int values become zero when written as null. Most text
 * fields are right-trimmed on read, and date-times go through DateTimeUtil text conversions.
 * Before deserialization assigns any member, checkSdt makes sure a record exists for the setters
 * to write into.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using System.Web.SessionState;
using GeneXus.Data.NTier;
namespace Jalnora.Security.API.MySQL 
{
	/// <summary>
	/// The contract Name and Namespace set the element names clients see instead of the C# class
	/// name, and each member's Order fixes its position in serialized output. Renaming a DataMember
	/// or renumbering Order changes the wire format that existing clients depend on.
	/// </summary>
	[DataContractAttribute(Name="RepositorySDT", Namespace="jalnora.security")]
	public class SdtRepositorySDT_RESTInterface : GxGenericCollectionItem<SdtRepositorySDT>, System.Web.SessionState.IRequiresSessionState
	{
		/// <summary>
		/// Creates a wrapper without supplying a record. If no record is present when
		/// deserialization starts, checkSdt creates one.
		/// </summary>
		public SdtRepositorySDT_RESTInterface( ) : base()
		{	
		}

		/// <summary>
		/// Wraps an existing record. Every getter and setter below goes through the sdt property to
		/// whatever the base holds as Sdt, so writes land on that record.
		/// </summary>
		public SdtRepositorySDT_RESTInterface( SdtRepositorySDT psdt ) : base(psdt)
		{	
		}

		#region Json
		/// <summary>
		/// Id is an int on the record but a string on the wire.
		/// </summary>
		[DataMemberAttribute(Name="Id", Order=0)]
		public  string gxTpr_Id
		{
			get { 
					// StringUtil.Str formats to width 9 with 0 decimals, and LTrim strips the left
					// padding. For example, 42 is emitted as "42", not as a padded string.
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0));
				}
			set {
					// The text is parsed with "." as the decimal separator, and the result is cast
					// to int before it is stored.
					sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
				}
		}

		[DataMemberAttribute(Name="GUID", Order=1)]
		public  string gxTpr_Guid
		{
			get { 
					// Trailing spaces are removed when read, but the setter stores the incoming
					// value unchanged. A padded value therefore reads back shorter than it was
					// written.
					return StringUtil.RTrim( sdt.gxTpr_Guid);
				}
			set {
					sdt.gxTpr_Guid = value;
				}
		}

		[DataMemberAttribute(Name="NameSpace", Order=2)]
		public  string gxTpr_Namespace
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Namespace);
				}
			set {
					sdt.gxTpr_Namespace = value;
				}
		}

		[DataMemberAttribute(Name="Name", Order=3)]
		public  string gxTpr_Name
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Name);
				}
			set {
					sdt.gxTpr_Name = value;
				}
		}

		[DataMemberAttribute(Name="Description", Order=4)]
		public  string gxTpr_Description
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Description);
				}
			set {
					sdt.gxTpr_Description = value;
				}
		}

		[DataMemberAttribute(Name="DefaultAuthenticationTypeName", Order=5)]
		public  string gxTpr_Defaultauthenticationtypename
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Defaultauthenticationtypename);
				}
			set {
					sdt.gxTpr_Defaultauthenticationtypename = value;
				}
		}

		[DataMemberAttribute(Name="UserIdentification", Order=6)]
		public  string gxTpr_Useridentification
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Useridentification);
				}
			set {
					sdt.gxTpr_Useridentification = value;
				}
		}

		[DataMemberAttribute(Name="UserEmailisUnique", Order=7)]
		public  bool gxTpr_Useremailisunique
		{
			get { 
					// Boolean members pass straight through in both directions, with no
					// conversion.
					return sdt.gxTpr_Useremailisunique;
				}
			set {
					sdt.gxTpr_Useremailisunique = value;
				}
		}

		[DataMemberAttribute(Name="AllowOauthAccess", Order=8)]
		public  bool gxTpr_Allowoauthaccess
		{
			get { 
					return sdt.gxTpr_Allowoauthaccess;
				}
			set {
					sdt.gxTpr_Allowoauthaccess = value;
				}
		}

		[DataMemberAttribute(Name="CanRegisterUsers", Order=9)]
		public  bool gxTpr_Canregisterusers
		{
			get { 
					return sdt.gxTpr_Canregisterusers;
				}
			set {
					sdt.gxTpr_Canregisterusers = value;
				}
		}

		[DataMemberAttribute(Name="GenerateAuditory", Order=10)]
		public  string gxTpr_Generateauditory
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Generateauditory);
				}
			set {
					sdt.gxTpr_Generateauditory = value;
				}
		}

		[DataMemberAttribute(Name="GenerateSessionStatistics", Order=11)]
		public  string gxTpr_Generatesessionstatistics
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Generatesessionstatistics);
				}
			set {
					sdt.gxTpr_Generatesessionstatistics = value;
				}
		}

		[DataMemberAttribute(Name="UserActivationMethod", Order=12)]
		public  string gxTpr_Useractivationmethod
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Useractivationmethod);
				}
			set {
					sdt.gxTpr_Useractivationmethod = value;
				}
		}

		/// <summary>
		/// Nullable on the wire so clients may omit or null the value. The record field itself is a
		/// plain short.
		/// </summary>
		[DataMemberAttribute(Name="UserAutomaticActivationTimeout", Order=13)]
		public  Nullable<short> gxTpr_Userautomaticactivationtimeout
		{
			get { 
					return sdt.gxTpr_Userautomaticactivationtimeout;
				}
			set {
					// A null from the client is stored as 0, so a later read returns 0, not null.
					// An omitted value and an explicit zero cannot be told apart afterwards. The
					// same rule applies to every Nullable short or int member below.
					sdt.gxTpr_Userautomaticactivationtimeout = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="SessionExpiresOnIPChange", Order=14)]
		public  bool gxTpr_Sessionexpiresonipchange
		{
			get { 
					return sdt.gxTpr_Sessionexpiresonipchange;
				}
			set {
					sdt.gxTpr_Sessionexpiresonipchange = value;
				}
		}

		[DataMemberAttribute(Name="UserRememberMeType", Order=15)]
		public  string gxTpr_Userremembermetype
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Userremembermetype);
				}
			set {
					sdt.gxTpr_Userremembermetype = value;
				}
		}

		[DataMemberAttribute(Name="UserRememberMeTimeout", Order=16)]
		public  Nullable<short> gxTpr_Userremembermetimeout
		{
			get { 
					return sdt.gxTpr_Userremembermetimeout;
				}
			set {
					sdt.gxTpr_Userremembermetimeout = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="UserRecoveryPasswordKeyTimeout", Order=17)]
		public  Nullable<short> gxTpr_Userrecoverypasswordkeytimeout
		{
			get { 
					return sdt.gxTpr_Userrecoverypasswordkeytimeout;
				}
			set {
					sdt.gxTpr_Userrecoverypasswordkeytimeout = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="MinimumAmountCharactersInLogin", Order=18)]
		public  Nullable<short> gxTpr_Minimumamountcharactersinlogin
		{
			get { 
					return sdt.gxTpr_Minimumamountcharactersinlogin;
				}
			set {
					sdt.gxTpr_Minimumamountcharactersinlogin = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="LoginAttemptsToLockUser", Order=19)]
		public  Nullable<short> gxTpr_Loginattemptstolockuser
		{
			get { 
					return sdt.gxTpr_Loginattemptstolockuser;
				}
			set {
					sdt.gxTpr_Loginattemptstolockuser = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="GAMUnblockUserTimeout", Order=20)]
		public  Nullable<short> gxTpr_Gamunblockusertimeout
		{
			get { 
					return sdt.gxTpr_Gamunblockusertimeout;
				}
			set {
					sdt.gxTpr_Gamunblockusertimeout = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="LoginAttemptsToLockSession", Order=21)]
		public  Nullable<short> gxTpr_Loginattemptstolocksession
		{
			get { 
					return sdt.gxTpr_Loginattemptstolocksession;
				}
			set {
					sdt.gxTpr_Loginattemptstolocksession = (short)(value.HasValue ? value.Value : 0);
				}
		}

		/// <summary>
		/// This member and CacheTimeout use int instead of short. Null still collapses to 0 on
		/// write.
		/// </summary>
		[DataMemberAttribute(Name="UserSessionCacheTimeout", Order=22)]
		public  Nullable<int> gxTpr_Usersessioncachetimeout
		{
			get { 
					return sdt.gxTpr_Usersessioncachetimeout;
				}
			set {
					sdt.gxTpr_Usersessioncachetimeout = (int)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="CacheTimeout", Order=23)]
		public  Nullable<int> gxTpr_Cachetimeout
		{
			get { 
					return sdt.gxTpr_Cachetimeout;
				}
			set {
					sdt.gxTpr_Cachetimeout = (int)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="SecurityAdministratorEmail", Order=24)]
		public  string gxTpr_Securityadministratoremail
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Securityadministratoremail);
				}
			set {
					sdt.gxTpr_Securityadministratoremail = value;
				}
		}

		[DataMemberAttribute(Name="GiveAnonymousSession", Order=25)]
		public  bool gxTpr_Giveanonymoussession
		{
			get { 
					return sdt.gxTpr_Giveanonymoussession;
				}
			set {
					sdt.gxTpr_Giveanonymoussession = value;
				}
		}

		[DataMemberAttribute(Name="AnonymousUserGUID", Order=26)]
		public  string gxTpr_Anonymoususerguid
		{
			get { 
					return StringUtil.RTrim( sdt.gxTpr_Anonymoususerguid);
				}
			set {
					sdt.gxTpr_Anonymoususerguid = value;
				}
		}

		[DataMemberAttribute(Name="DefaultRoleId", Order=27)]
		public  string gxTpr_Defaultroleid
		{
			get { 
					// DefaultRoleId is a long, so it is formatted at width 12 rather than 9 and
					// cast to long on write. For example, 123456789012 fits exactly in 12 digits
					// and prints in full.
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0));
				}
			set {
					sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, "."));
				}
		}

		[DataMemberAttribute(Name="DefaultSecurityPolicyId", Order=28)]
		public  string gxTpr_Defaultsecuritypolicyid
		{
			get { 
					// Same scheme as Id: int formatted at width 9, left-trimmed, and parsed back
					// with "." as the separator.
					return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0));
				}
			set {
					sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val( value, "."));
				}
		}

		[DataMemberAttribute(Name="EnableTracing", Order=29)]
		public  Nullable<short> gxTpr_Enabletracing
		{
			get { 
					// Exposed as a nullable short like the timeout values, so a null written here
					// is stored as 0.
					return sdt.gxTpr_Enabletracing;
				}
			set {
					sdt.gxTpr_Enabletracing = (short)(value.HasValue ? value.Value : 0);
				}
		}

		[DataMemberAttribute(Name="CanBeDeletedByAnyUser", Order=30)]
		public  bool gxTpr_Canbedeletedbyanyuser
		{
			get { 
					return sdt.gxTpr_Canbedeletedbyanyuser;
				}
			set {
					sdt.gxTpr_Canbedeletedbyanyuser = value;
				}
		}

		[DataMemberAttribute(Name="RequiredPassword", Order=31)]
		public  bool gxTpr_Requiredpassword
		{
			get { 
					return sdt.gxTpr_Requiredpassword;
				}
			set {
					sdt.gxTpr_Requiredpassword = value;
				}
		}

		[DataMemberAttribute(Name="RequiredEmail", Order=32)]
		public  bool gxTpr_Requiredemail
		{
			get { 
					return sdt.gxTpr_Requiredemail;
				}
			set {
					sdt.gxTpr_Requiredemail = value;
				}
		}

		[DataMemberAttribute(Name="RequiredFirstName", Order=33)]
		public  bool gxTpr_Requiredfirstname
		{
			get { 
					return sdt.gxTpr_Requiredfirstname;
				}
			set {
					sdt.gxTpr_Requiredfirstname = value;
				}
		}

		[DataMemberAttribute(Name="RequiredLastName", Order=34)]
		public  bool gxTpr_Requiredlastname
		{
			get { 
					return sdt.gxTpr_Requiredlastname;
				}
			set {
					sdt.gxTpr_Requiredlastname = value;
				}
		}

		[DataMemberAttribute(Name="RequiredBirthday", Order=35)]
		public  bool gxTpr_Requiredbirthday
		{
			get { 
					return sdt.gxTpr_Requiredbirthday;
				}
			set {
					sdt.gxTpr_Requiredbirthday = value;
				}
		}

		[DataMemberAttribute(Name="RequiredGender", Order=36)]
		public  bool gxTpr_Requiredgender
		{
			get { 
					return sdt.gxTpr_Requiredgender;
				}
			set {
					sdt.gxTpr_Requiredgender = value;
				}
		}

		[DataMemberAttribute(Name="RequiredPhone", Order=37)]
		public  bool gxTpr_Requiredphone
		{
			get { 
					return sdt.gxTpr_Requiredphone;
				}
			set {
					sdt.gxTpr_Requiredphone = value;
				}
		}

		[DataMemberAttribute(Name="RequiredAddress", Order=38)]
		public  bool gxTpr_Requiredaddress
		{
			get { 
					return sdt.gxTpr_Requiredaddress;
				}
			set {
					sdt.gxTpr_Requiredaddress = value;
				}
		}

		[DataMemberAttribute(Name="RequiredCity", Order=39)]
		public  bool gxTpr_Requiredcity
		{
			get { 
					return sdt.gxTpr_Requiredcity;
				}
			set {
					sdt.gxTpr_Requiredcity = value;
				}
		}

		[DataMemberAttribute(Name="RequiredState", Order=40)]
		public  bool gxTpr_Requiredstate
		{
			get { 
					return sdt.gxTpr_Requiredstate;
				}
			set {
					sdt.gxTpr_Requiredstate = value;
				}
		}

		[DataMemberAttribute(Name="RequiredPostCode", Order=41)]
		public  bool gxTpr_Requiredpostcode
		{
			get { 
					return sdt.gxTpr_Requiredpostcode;
				}
			set {
					sdt.gxTpr_Requiredpostcode = value;
				}
		}

		[DataMemberAttribute(Name="RequiredCountry", Order=42)]
		public  bool gxTpr_Requiredcountry
		{
			get { 
					return sdt.gxTpr_Requiredcountry;
				}
			set {
					sdt.gxTpr_Requiredcountry = value;
				}
		}

		[DataMemberAttribute(Name="RequiredLanguage", Order=43)]
		public  bool gxTpr_Requiredlanguage
		{
			get { 
					return sdt.gxTpr_Requiredlanguage;
				}
			set {
					sdt.gxTpr_Requiredlanguage = value;
				}
		}

		[DataMemberAttribute(Name="RequiredTimeZone", Order=44)]
		public  bool gxTpr_Requiredtimezone
		{
			get { 
					return sdt.gxTpr_Requiredtimezone;
				}
			set {
					sdt.gxTpr_Requiredtimezone = value;
				}
		}

		[DataMemberAttribute(Name="RequiredPhoto", Order=45)]
		public  bool gxTpr_Requiredphoto
		{
			get { 
					return sdt.gxTpr_Requiredphoto;
				}
			set {
					sdt.gxTpr_Requiredphoto = value;
				}
		}

		[DataMemberAttribute(Name="DateCreated", Order=46)]
		public  string gxTpr_Datecreated
		{
			get { 
					// The stored date-time is turned into text by DateTimeUtil.TToC2, and the
					// setter parses text back with CToT2. Keep the two paired so a value read out
					// can be written back.
					return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated);
				}
			set {
					sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
				}
		}

		[DataMemberAttribute(Name="UserCreated", Order=47)]
		public  string gxTpr_Usercreated
		{
			get { 
					// Unlike most string members, this one is returned without RTrim, so any
					// trailing spaces on the record reach the client.
					return sdt.gxTpr_Usercreated;
				}
			set {
					sdt.gxTpr_Usercreated = value;
				}
		}

		[DataMemberAttribute(Name="DateUpdated", Order=48)]
		public  string gxTpr_Dateupdated
		{
			get { 
					// Uses the same TToC2/CToT2 pairing as DateCreated.
					return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated);
				}
			set {
					sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
				}
		}

		[DataMemberAttribute(Name="UserUpdated", Order=49)]
		public  string gxTpr_Userupdated
		{
			get { 
					// Like UserCreated, this value is passed through untrimmed in both directions.
					return sdt.gxTpr_Userupdated;
				}
			set {
					sdt.gxTpr_Userupdated = value;
				}
		}

		[DataMemberAttribute(Name="Descriptions", Order=50)]
		public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
		{
			get { 
					// Each read builds a new GxGenericCollection of REST wrappers over the
					// record's description list, so repeated reads return different collection
					// objects.
					return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
				}
			set {
					// The setter keeps the record's own list reference and calls LoadCollection on
					// the incoming collection to fill that list.
					value.LoadCollection(sdt.gxTpr_Descriptions);
				}
		}

		[DataMemberAttribute(Name="Properties", Order=51)]
		public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
		{
			get { 
					// Same read pattern as Descriptions: a new collection of property wrappers
					// over the record's list on every read.
					return new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties);
				}
			set {
					// As with Descriptions, the incoming items are loaded into the record's
					// existing list via LoadCollection.
					value.LoadCollection(sdt.gxTpr_Properties);
				}
		}

		/// <summary>
		/// Typed view over the base's Sdt, so the properties above can reach SdtRepositorySDT
		/// members directly.
		/// </summary>
		public SdtRepositorySDT sdt
		{
			get { 
				// The cast throws if the base holds an object of another type. Only the
				// constructor and checkSdt set it, both with SdtRepositorySDT.
				return (SdtRepositorySDT)Sdt;
			}
			set { 
				Sdt = value;
			}
		}

		/// <summary>
		/// The serializer runs this before assigning any data member. Without it, the first setter
		/// would dereference a null record and throw.
		/// </summary>
		[OnDeserializing]
		void checkSdt( StreamingContext ctx )
		{
			// A record that already exists is kept, so nothing already wrapped is replaced.
			if ( sdt == null )
			{
				sdt = new SdtRepositorySDT() ;
			}
		}
		#endregion
	}
}
