/*
 * Exposes a cached security repository as a data contract for REST serialization by wrapping a
 * SdtCacheRepository held in the base class and forwarding each member to it. Text members are
 * right-trimmed on read. Integer identifiers travel as text: they are formatted on read and parsed
 * back on write. Nullable numeric members send the stored number, and a null on write becomes 0.
 * Nested collections (connections, properties, authentications) are rebuilt as collections of REST
 * wrappers on every read and loaded back into the repository's own collections on write. An
 * OnDeserializing hook creates the inner repository first, so the serializer's setters always have
 * an object to write into.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using VeltaZa.Web;
using GeneXus.Application;
using Jalnora.Security;
namespace Jalnora.Security.API.MySQL
{
	using System.Web.SessionState;
	/// <summary>
	/// The Name and Namespace given here are what serialized payloads carry, and they are
	/// independent of the C# class name. Implementing IRequiresSessionState marks the type for
	/// ASP.NET session state access.
	/// </summary>
	[DataContract(Name=@"CacheRepository", Namespace="jalnora.security")]
    public class SdtCacheRepository_RESTInterface : GxGenericCollectionItem<SdtCacheRepository>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// This runs before deserialization sets any member, because data contract deserialization
      /// skips constructors. It creates an empty repository so that the setters below, all of which
      /// go through sdt, do not dereference null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
   {
         if ( sdt == null )
         {
            sdt = new SdtCacheRepository() ;
         }
      }
      public SdtCacheRepository_RESTInterface( ) : base()
      {	
      }

      public SdtCacheRepository_RESTInterface( SdtCacheRepository psdt ) : base(psdt)
      {	
      }
      #region Rest Properties
      /// <summary>
      /// Ids are sent as text. The getter formats the integer to a fixed width of 9 with no
      /// decimals and then LTrim strips the leading padding, so 42 becomes "42".
      /// </summary>
      [DataMember( Name = "Id" , Order = 0 )]
      public string gxTpr_Id 
      {
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0)) ;
         }
         // The setter parses the text with "." as the decimal separator and casts the result to
         // int, so "42" is stored as 42.
         set {
            sdt.gxTpr_Id = (int)(NumberUtil.Val( value, "."));
         }
      
      }

      /// <summary>
      /// Text members from here on are trimmed of trailing blanks on read and stored unchanged on
      /// write, so a stored "ABC   " is sent as "ABC".
      /// </summary>
      [DataMember( Name = "GUID" , Order = 1 )]
      public string gxTpr_Guid 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }
         set {
            sdt.gxTpr_Guid = value;
         }
      
      }

      [DataMember( Name = "Key" , Order = 2 )]
      public string gxTpr_Key 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Key) ;
         }
         set {
            sdt.gxTpr_Key = value;
         }
      
      }

      [DataMember( Name = "NameSpace" , Order = 3 )]
      public string gxTpr_Namespace 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Namespace) ;
         }
         set {
            sdt.gxTpr_Namespace = value;
         }
      
      }

      [DataMember( Name = "DefaultAuthenticationTypeName" , Order = 4 )]
      public string gxTpr_Defaultauthenticationtypename 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Defaultauthenticationtypename) ;
         }
         set {
            sdt.gxTpr_Defaultauthenticationtypename = value;
         }
      
      }

      /// <summary>
      /// The wire type is nullable so that clients may omit the value or send null. The getter
      /// returns the stored short, which converts implicitly to the nullable type.
      /// </summary>
      [DataMember( Name = "GAMUnblockUserTimeout" , Order = 5 )]
      public Nullable<short> gxTpr_Gamunblockusertimeout 
      {
         get { 
            return sdt.gxTpr_Gamunblockusertimeout; } 
         // A null coming in is stored as 0 and any other value is stored as is, so null, 0 and an
         // omitted member all yield 0 for a fresh object. The other Nullable<short> members below
         // follow the same rule.
         set {
            sdt.gxTpr_Gamunblockusertimeout = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "UserEmailisUnique" , Order = 6 )]
      public bool gxTpr_Useremailisunique 
      {
         get { 
            return sdt.gxTpr_Useremailisunique ;
         }
         set {
            sdt.gxTpr_Useremailisunique = value;
         }
      
      }

      [DataMember( Name = "UserIdentification" , Order = 7 )]
      public string gxTpr_Useridentification 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Useridentification) ;
         }
         set {
            sdt.gxTpr_Useridentification = value;
         }
      
      }

      [DataMember( Name = "AllowOauthAccess" , Order = 8 )]
      public bool gxTpr_Allowoauthaccess 
      {
         get { 
            return sdt.gxTpr_Allowoauthaccess ;
         }
         set {
            sdt.gxTpr_Allowoauthaccess = value;
         }
      
      }

      [DataMember( Name = "GenerateAuditory" , Order = 9 )]
      public string gxTpr_Generateauditory 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Generateauditory) ;
         }
         set {
            sdt.gxTpr_Generateauditory = value;
         }
      
      }

      [DataMember( Name = "GenerateSessionStatistics" , Order = 10 )]
      public string gxTpr_Generatesessionstatistics 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Generatesessionstatistics) ;
         }
         set {
            sdt.gxTpr_Generatesessionstatistics = value;
         }
      
      }

      [DataMember( Name = "UserActivationMethod" , Order = 11 )]
      public string gxTpr_Useractivationmethod 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Useractivationmethod) ;
         }
         set {
            sdt.gxTpr_Useractivationmethod = value;
         }
      
      }

      [DataMember( Name = "UserAutomaticActivationTimeout" , Order = 12 )]
      public Nullable<short> gxTpr_Userautomaticactivationtimeout 
      {
         get { 
            return sdt.gxTpr_Userautomaticactivationtimeout; } 
         set {
            sdt.gxTpr_Userautomaticactivationtimeout = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "UserRememberMeType" , Order = 13 )]
      public string gxTpr_Userremembermetype 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Userremembermetype) ;
         }
         set {
            sdt.gxTpr_Userremembermetype = value;
         }
      
      }

      [DataMember( Name = "UserRememberMeTimeout" , Order = 14 )]
      public Nullable<short> gxTpr_Userremembermetimeout 
      {
         get { 
            return sdt.gxTpr_Userremembermetimeout; } 
         set {
            sdt.gxTpr_Userremembermetimeout = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "UserRecoveryPasswordKeyTimeout" , Order = 15 )]
      public Nullable<short> gxTpr_Userrecoverypasswordkeytimeout 
      {
         get { 
            return sdt.gxTpr_Userrecoverypasswordkeytimeout; } 
         set {
            sdt.gxTpr_Userrecoverypasswordkeytimeout = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "MinimumAmountCharactersInLogin" , Order = 16 )]
      public Nullable<short> gxTpr_Minimumamountcharactersinlogin 
      {
         get { 
            return sdt.gxTpr_Minimumamountcharactersinlogin; } 
         set {
            sdt.gxTpr_Minimumamountcharactersinlogin = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "LoginAttemptsToLockUser" , Order = 17 )]
      public Nullable<short> gxTpr_Loginattemptstolockuser 
      {
         get { 
            return sdt.gxTpr_Loginattemptstolockuser; } 
         set {
            sdt.gxTpr_Loginattemptstolockuser = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "LoginAttemptsToLockSession" , Order = 18 )]
      public Nullable<short> gxTpr_Loginattemptstolocksession 
      {
         get { 
            return sdt.gxTpr_Loginattemptstolocksession; } 
         set {
            sdt.gxTpr_Loginattemptstolocksession = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      /// <summary>
      /// This is the same null-to-0 rule as the short members, but applied to an int. It therefore
      /// holds values beyond the short range of 32767, for example 86400.
      /// </summary>
      [DataMember( Name = "UserSessionCacheTimeout" , Order = 19 )]
      public Nullable<int> gxTpr_Usersessioncachetimeout 
      {
         get { 
            return sdt.gxTpr_Usersessioncachetimeout; } 
         set {
            sdt.gxTpr_Usersessioncachetimeout = (int) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "CacheTimeout" , Order = 20 )]
      public Nullable<int> gxTpr_Cachetimeout 
      {
         get { 
            return sdt.gxTpr_Cachetimeout; } 
         set {
            sdt.gxTpr_Cachetimeout = (int) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "AnonymousUserGUID" , Order = 21 )]
      public string gxTpr_Anonymoususerguid 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Anonymoususerguid) ;
         }
         set {
            sdt.gxTpr_Anonymoususerguid = value;
         }
      
      }

      [DataMember( Name = "CanRegisterUsers" , Order = 22 )]
      public bool gxTpr_Canregisterusers 
      {
         get { 
            return sdt.gxTpr_Canregisterusers ;
         }
         set {
            sdt.gxTpr_Canregisterusers = value;
         }
      
      }

      [DataMember( Name = "GiveAnonymousSession" , Order = 23 )]
      public bool gxTpr_Giveanonymoussession 
      {
         get { 
            return sdt.gxTpr_Giveanonymoussession ;
         }
         set {
            sdt.gxTpr_Giveanonymoussession = value;
         }
      
      }

      [DataMember( Name = "SessionExpiresOnIPChange" , Order = 24 )]
      public bool gxTpr_Sessionexpiresonipchange 
      {
         get { 
            return sdt.gxTpr_Sessionexpiresonipchange ;
         }
         set {
            sdt.gxTpr_Sessionexpiresonipchange = value;
         }
      
      }

      /// <summary>
      /// The role id is a long, so it is formatted to width 12 rather than 9 before LTrim. A stored
      /// 1001 is sent as "1001", and on write "1001" is parsed and cast to long.
      /// </summary>
      [DataMember( Name = "DefaultRoleId" , Order = 25 )]
      public string gxTpr_Defaultroleid 
      {
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0)) ;
         }
         set {
            sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, "."));
         }
      
      }

      /// <summary>
      /// The security policy id is an int like Id and uses the same width-9 formatting and int
      /// cast.
      /// </summary>
      [DataMember( Name = "DefaultSecurityPolicyId" , Order = 26 )]
      public string gxTpr_Defaultsecuritypolicyid 
      {
         get { 
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0)) ;
         }
         set {
            sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val( value, "."));
         }
      
      }

      /// <summary>
      /// Although this reads as a flag, it travels as a nullable short rather than a bool. A null
      /// is therefore stored as 0, and other numbers pass through unchanged.
      /// </summary>
      [DataMember( Name = "EnableTracing" , Order = 27 )]
      public Nullable<short> gxTpr_Enabletracing 
      {
         get { 
            return sdt.gxTpr_Enabletracing; } 
         set {
            sdt.gxTpr_Enabletracing = (short) (value.HasValue ? value.Value : 0);
         }
      
      }

      [DataMember( Name = "CanBeDeletedByAnyUser" , Order = 28 )]
      public bool gxTpr_Canbedeletedbyanyuser 
      {
         get { 
            return sdt.gxTpr_Canbedeletedbyanyuser ;
         }
         set {
            sdt.gxTpr_Canbedeletedbyanyuser = value;
         }
      
      }

      [DataMember( Name = "RequiredPassword" , Order = 29 )]
      public bool gxTpr_Requiredpassword 
      {
         get { 
            return sdt.gxTpr_Requiredpassword ;
         }
         set {
            sdt.gxTpr_Requiredpassword = value;
         }
      
      }

      [DataMember( Name = "RequiredEmail" , Order = 30 )]
      public bool gxTpr_Requiredemail 
      {
         get { 
            return sdt.gxTpr_Requiredemail ;
         }
         set {
            sdt.gxTpr_Requiredemail = value;
         }
      
      }

      [DataMember( Name = "RequiredFirstName" , Order = 31 )]
      public bool gxTpr_Requiredfirstname 
      {
         get { 
            return sdt.gxTpr_Requiredfirstname ;
         }
         set {
            sdt.gxTpr_Requiredfirstname = value;
         }
      
      }

      [DataMember( Name = "RequiredLastName" , Order = 32 )]
      public bool gxTpr_Requiredlastname 
      {
         get { 
            return sdt.gxTpr_Requiredlastname ;
         }
         set {
            sdt.gxTpr_Requiredlastname = value;
         }
      
      }

      [DataMember( Name = "RequiredBirthday" , Order = 33 )]
      public bool gxTpr_Requiredbirthday 
      {
         get { 
            return sdt.gxTpr_Requiredbirthday ;
         }
         set {
            sdt.gxTpr_Requiredbirthday = value;
         }
      
      }

      [DataMember( Name = "RequiredGender" , Order = 34 )]
      public bool gxTpr_Requiredgender 
      {
         get { 
            return sdt.gxTpr_Requiredgender ;
         }
         set {
            sdt.gxTpr_Requiredgender = value;
         }
      
      }

      [DataMember( Name = "RequiredPhone" , Order = 35 )]
      public bool gxTpr_Requiredphone 
      {
         get { 
            return sdt.gxTpr_Requiredphone ;
         }
         set {
            sdt.gxTpr_Requiredphone = value;
         }
      
      }

      [DataMember( Name = "RequiredAddress" , Order = 36 )]
      public bool gxTpr_Requiredaddress 
      {
         get { 
            return sdt.gxTpr_Requiredaddress ;
         }
         set {
            sdt.gxTpr_Requiredaddress = value;
         }
      
      }

      [DataMember( Name = "RequiredCity" , Order = 37 )]
      public bool gxTpr_Requiredcity 
      {
         get { 
            return sdt.gxTpr_Requiredcity ;
         }
         set {
            sdt.gxTpr_Requiredcity = value;
         }
      
      }

      [DataMember( Name = "RequiredState" , Order = 38 )]
      public bool gxTpr_Requiredstate 
      {
         get { 
            return sdt.gxTpr_Requiredstate ;
         }
         set {
            sdt.gxTpr_Requiredstate = value;
         }
      
      }

      [DataMember( Name = "RequiredPostCode" , Order = 39 )]
      public bool gxTpr_Requiredpostcode 
      {
         get { 
            return sdt.gxTpr_Requiredpostcode ;
         }
         set {
            sdt.gxTpr_Requiredpostcode = value;
         }
      
      }

      [DataMember( Name = "RequiredCountry" , Order = 40 )]
      public bool gxTpr_Requiredcountry 
      {
         get { 
            return sdt.gxTpr_Requiredcountry ;
         }
         set {
            sdt.gxTpr_Requiredcountry = value;
         }
      
      }

      [DataMember( Name = "RequiredLanguage" , Order = 41 )]
      public bool gxTpr_Requiredlanguage 
      {
         get { 
            return sdt.gxTpr_Requiredlanguage ;
         }
         set {
            sdt.gxTpr_Requiredlanguage = value;
         }
      
      }

      [DataMember( Name = "RequiredTimeZone" , Order = 42 )]
      public bool gxTpr_Requiredtimezone 
      {
         get { 
            return sdt.gxTpr_Requiredtimezone ;
         }
         set {
            sdt.gxTpr_Requiredtimezone = value;
         }
      
      }

      [DataMember( Name = "RequiredPhoto" , Order = 43 )]
      public bool gxTpr_Requiredphoto 
      {
         get { 
            return sdt.gxTpr_Requiredphoto ;
         }
         set {
            sdt.gxTpr_Requiredphoto = value;
         }
      
      }

      /// <summary>
      /// The date-time is exchanged as text. DateTimeUtil.TToC2 converts the stored value to a
      /// string on read, and CToT2 parses the incoming string back on write, so clients must send
      /// the format that CToT2 accepts.
      /// </summary>
      [DataMember( Name = "CacheExpirationDate" , Order = 44 )]
      public  string gxTpr_Cacheexpirationdate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Cacheexpirationdate) ;
         }

         set {
            sdt.gxTpr_Cacheexpirationdate = DateTimeUtil.CToT2( value);
         }

      }

      /// <summary>
      /// Each read wraps the repository's current connection list in a new generic collection of
      /// REST wrappers, so the serializer sees one wrapper per stored item.
      /// </summary>
      [DataMember( Name = "Connections" , Order = 45 )]
      public GxGenericCollection<SdtCacheConnectionSrv_RESTInterface> gxTpr_Connections
      {
         get {
            return (new GxGenericCollection<SdtCacheConnectionSrv_RESTInterface>(sdt.gxTpr_Connections));
         }

         // The setter never replaces the repository's collection reference. Instead it passes the
         // existing inner collection to LoadCollection on the incoming value, and the same pattern
         // applies to Properties and Authentications. A null value throws a
         // NullReferenceException.
         set { value.LoadCollection(sdt.gxTpr_Connections); }
      }

      [DataMember( Name = "Properties" , Order = 46 )]
      public GxGenericCollection<SdtPropertySDT_RESTInterface> gxTpr_Properties
      {
         get {
            return (new GxGenericCollection<SdtPropertySDT_RESTInterface>(sdt.gxTpr_Properties));
         }

         set { value.LoadCollection(sdt.gxTpr_Properties); }
      }

      /// <summary>
      /// The items are SdtCacheRepository_Authentication_RESTInterface wrappers, so each stored
      /// authentication is serialized with that type's members and its nested provider sections.
      /// </summary>
      [DataMember( Name = "Authentications" , Order = 47 )]
      public GxGenericCollection<SdtCacheRepository_Authentication_RESTInterface> gxTpr_Authentications
      {
         get {
            return (new GxGenericCollection<SdtCacheRepository_Authentication_RESTInterface>(sdt.gxTpr_Authentications));
         }

         set { value.LoadCollection(sdt.gxTpr_Authentications); }
      }

      #endregion
      #region Native Properties
      /// <summary>
      /// This is the typed accessor over the base class's Sdt storage. It casts to
      /// SdtCacheRepository, so an inner object of any other type throws InvalidCastException the
      /// first time a property is read or written.
      /// </summary>
      public SdtCacheRepository sdt
      {
         get { 
            return (SdtCacheRepository)Sdt;
         }
         set { 
            Sdt = value;
         }
      }
        #endregion
    }
}
