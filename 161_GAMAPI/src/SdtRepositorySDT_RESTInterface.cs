/*
 * Presents a wrapped SdtRepositorySDT as the RepositorySDT data contract in the GAM namespace,
 * converting each member to a form the contract serializer can carry. Integer and long identifiers
 * travel as digit strings, counters and timeouts as nullable shorts, dates as strings and flags as
 * booleans, and most text is right-trimmed. The nested Property member goes through its own REST
 * wrapper. Every accessor reads or writes through sdt, and the OnDeserializing hook attaches a
 * fresh SdtRepositorySDT when none is present, before any member is set.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;

namespace GAM.API
{
   [DataContract(Name = @"RepositorySDT", Namespace = "GAM")]
   public class SdtRepositorySDT_RESTInterface : GxGenericCollectionItem<SdtRepositorySDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtRepositorySDT_RESTInterface( ) : base()
      {	
      }

      /// <summary>
      /// Wraps an existing SdtRepositorySDT so its values can be returned through the contract.
      /// </summary>
      public SdtRepositorySDT_RESTInterface( SdtRepositorySDT psdt ) : base(psdt)
      {	
      }

      #region GeneXus deserialization constructs
      /// <summary>
      /// The data contract serializer creates the object without running a constructor, so this
      /// hook runs before members are read and gives the setters an SdtRepositorySDT to write into.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtRepositorySDT() ;
         }
      }
      #endregion
      /// <summary>
      /// Order fixes the sequence of members in the serialized output, from Id at 0 to Property at
      /// 39.
      /// </summary>
      [DataMember( Name = "Id" , Order = 0 )]
      public  string gxTpr_Id
      {
         get {
            // Formats the int Id with StringUtil.Str in a 9-character field with no decimals, then
            // LTrim removes the leading padding, so 42 comes out as "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Id), 9, 0) ) ;
         }

         set {
            // Parses the text with NumberUtil.Val, using a period as the decimal separator, and
            // casts the result to int, which drops any fraction; "12.7" is stored as 12.
            sdt.gxTpr_Id = (int)(NumberUtil.Val( value, ".")) ;
         }
      }

      [DataMember( Name = "GUID" , Order = 1 )]
      public  string gxTpr_Guid
      {
         get {
            // Text members are right-trimmed on the way out, so trailing padding is not sent,
            // while setters store incoming text as given.
            return StringUtil.RTrim( sdt.gxTpr_Guid) ;
         }

         set {
            sdt.gxTpr_Guid = value;
         }
      }

      [DataMember( Name = "NameSpace" , Order = 2 )]
      public  string gxTpr_Namespace
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Namespace) ;
         }

         set {
            sdt.gxTpr_Namespace = value;
         }
      }

      [DataMember( Name = "DefaultAuthenticationTypeName" , Order = 3 )]
      public  string gxTpr_Defaultauthenticationtypename
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Defaultauthenticationtypename) ;
         }

         set {
            sdt.gxTpr_Defaultauthenticationtypename = value;
         }
      }

      /// <summary>
      /// GenerateAuditory, GenerateSessionStatistics and the activate and remember-me types are
      /// strings rather than booleans, trimmed like the other text members.
      /// </summary>
      [DataMember( Name = "GenerateAuditory" , Order = 4 )]
      public  string gxTpr_Generateauditory
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Generateauditory) ;
         }

         set {
            sdt.gxTpr_Generateauditory = value;
         }
      }

      [DataMember( Name = "GenerateSessionStatistics" , Order = 5 )]
      public  string gxTpr_Generatesessionstatistics
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Generatesessionstatistics) ;
         }

         set {
            sdt.gxTpr_Generatesessionstatistics = value;
         }
      }

      [DataMember( Name = "UserAutomaticActivateType" , Order = 6 )]
      public  string gxTpr_Userautomaticactivatetype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userautomaticactivatetype) ;
         }

         set {
            sdt.gxTpr_Userautomaticactivatetype = value;
         }
      }

      [DataMember( Name = "UserAutomaticActivateTimeOut" , Order = 7 )]
      public Nullable<short> gxTpr_Userautomaticactivatetimeout
      {
         get {
            // The getter always yields a value, never null, because the stored field is a plain
            // short.
            return (short?)( sdt.gxTpr_Userautomaticactivatetimeout);
         }

         set {
            // A null or omitted value from the payload is stored as 0; the other nullable short
            // members below follow the same rule.
            sdt.gxTpr_Userautomaticactivatetimeout = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "UserRememberMeType" , Order = 8 )]
      public  string gxTpr_Userremembermetype
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userremembermetype) ;
         }

         set {
            sdt.gxTpr_Userremembermetype = value;
         }
      }

      [DataMember( Name = "UserRememberMeTimeOut" , Order = 9 )]
      public Nullable<short> gxTpr_Userremembermetimeout
      {
         get {
            return (short?)( sdt.gxTpr_Userremembermetimeout);
         }

         set {
            sdt.gxTpr_Userremembermetimeout = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "UserRecoveryPasswordKeyTimeOut" , Order = 10 )]
      public Nullable<short> gxTpr_Userrecoverypasswordkeytimeout
      {
         get {
            return (short?)( sdt.gxTpr_Userrecoverypasswordkeytimeout);
         }

         set {
            sdt.gxTpr_Userrecoverypasswordkeytimeout = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "MinimumAmountCharactersInLogin" , Order = 11 )]
      public Nullable<short> gxTpr_Minimumamountcharactersinlogin
      {
         get {
            // The contract member is itself a short, so the cast cannot overflow, and negative
            // values pass through unchanged.
            return (short?)( sdt.gxTpr_Minimumamountcharactersinlogin);
         }

         set {
            sdt.gxTpr_Minimumamountcharactersinlogin = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "AttemptsLoginToLockUser" , Order = 12 )]
      public Nullable<short> gxTpr_Attemptslogintolockuser
      {
         get {
            return (short?)( sdt.gxTpr_Attemptslogintolockuser);
         }

         set {
            sdt.gxTpr_Attemptslogintolockuser = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "AttemptsLoginToLockSession" , Order = 13 )]
      public Nullable<short> gxTpr_Attemptslogintolocksession
      {
         get {
            return (short?)( sdt.gxTpr_Attemptslogintolocksession);
         }

         set {
            sdt.gxTpr_Attemptslogintolocksession = (short)(value.HasValue ? value.Value : 0);
         }
      }

      [DataMember( Name = "CanRegisterUsers" , Order = 14 )]
      public bool gxTpr_Canregisterusers
      {
         get {
            // Boolean flags pass through unchanged in both directions.
            return sdt.gxTpr_Canregisterusers ;
         }

         set {
            sdt.gxTpr_Canregisterusers = value;
         }
      }

      [DataMember( Name = "GiveAnonymousSession" , Order = 15 )]
      public bool gxTpr_Giveanonymoussession
      {
         get {
            return sdt.gxTpr_Giveanonymoussession ;
         }

         set {
            sdt.gxTpr_Giveanonymoussession = value;
         }
      }

      [DataMember( Name = "AnonymousUserId" , Order = 16 )]
      public  string gxTpr_Anonymoususerid
      {
         get {
            // AnonymousUserId is a long, so it is formatted like Id but in a 12-character field;
            // the setter casts the parsed number to long.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Anonymoususerid), 12, 0) ) ;
         }

         set {
            sdt.gxTpr_Anonymoususerid = (long)(NumberUtil.Val( value, ".")) ;
         }
      }

      [DataMember( Name = "DefaultRoleId" , Order = 17 )]
      public  string gxTpr_Defaultroleid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultroleid), 12, 0) ) ;
         }

         set {
            sdt.gxTpr_Defaultroleid = (long)(NumberUtil.Val( value, ".")) ;
         }
      }

      [DataMember( Name = "DefaultSecurityPolicyId" , Order = 18 )]
      public  string gxTpr_Defaultsecuritypolicyid
      {
         get {
            // DefaultSecurityPolicyId is an int and uses the same 9-character field as Id.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Defaultsecuritypolicyid), 9, 0) ) ;
         }

         set {
            sdt.gxTpr_Defaultsecuritypolicyid = (int)(NumberUtil.Val( value, ".")) ;
         }
      }

      [DataMember( Name = "RequiredPassword" , Order = 19 )]
      public bool gxTpr_Requiredpassword
      {
         get {
            return sdt.gxTpr_Requiredpassword ;
         }

         set {
            sdt.gxTpr_Requiredpassword = value;
         }
      }

      [DataMember( Name = "RequiredEmail" , Order = 20 )]
      public bool gxTpr_Requiredemail
      {
         get {
            return sdt.gxTpr_Requiredemail ;
         }

         set {
            sdt.gxTpr_Requiredemail = value;
         }
      }

      [DataMember( Name = "RequiredFirstName" , Order = 21 )]
      public bool gxTpr_Requiredfirstname
      {
         get {
            return sdt.gxTpr_Requiredfirstname ;
         }

         set {
            sdt.gxTpr_Requiredfirstname = value;
         }
      }

      [DataMember( Name = "RequiredLastName" , Order = 22 )]
      public bool gxTpr_Requiredlastname
      {
         get {
            return sdt.gxTpr_Requiredlastname ;
         }

         set {
            sdt.gxTpr_Requiredlastname = value;
         }
      }

      [DataMember( Name = "RequiredBirthday" , Order = 23 )]
      public bool gxTpr_Requiredbirthday
      {
         get {
            return sdt.gxTpr_Requiredbirthday ;
         }

         set {
            sdt.gxTpr_Requiredbirthday = value;
         }
      }

      [DataMember( Name = "RequiredGender" , Order = 24 )]
      public bool gxTpr_Requiredgender
      {
         get {
            return sdt.gxTpr_Requiredgender ;
         }

         set {
            sdt.gxTpr_Requiredgender = value;
         }
      }

      [DataMember( Name = "RequiredPhone" , Order = 25 )]
      public bool gxTpr_Requiredphone
      {
         get {
            return sdt.gxTpr_Requiredphone ;
         }

         set {
            sdt.gxTpr_Requiredphone = value;
         }
      }

      [DataMember( Name = "RequiredAddress" , Order = 26 )]
      public bool gxTpr_Requiredaddress
      {
         get {
            return sdt.gxTpr_Requiredaddress ;
         }

         set {
            sdt.gxTpr_Requiredaddress = value;
         }
      }

      [DataMember( Name = "RequiredCity" , Order = 27 )]
      public bool gxTpr_Requiredcity
      {
         get {
            return sdt.gxTpr_Requiredcity ;
         }

         set {
            sdt.gxTpr_Requiredcity = value;
         }
      }

      [DataMember( Name = "RequiredState" , Order = 28 )]
      public bool gxTpr_Requiredstate
      {
         get {
            return sdt.gxTpr_Requiredstate ;
         }

         set {
            sdt.gxTpr_Requiredstate = value;
         }
      }

      [DataMember( Name = "RequiredCountry" , Order = 29 )]
      public bool gxTpr_Requiredcountry
      {
         get {
            return sdt.gxTpr_Requiredcountry ;
         }

         set {
            sdt.gxTpr_Requiredcountry = value;
         }
      }

      [DataMember( Name = "RequiredPostCode" , Order = 30 )]
      public bool gxTpr_Requiredpostcode
      {
         get {
            return sdt.gxTpr_Requiredpostcode ;
         }

         set {
            sdt.gxTpr_Requiredpostcode = value;
         }
      }

      [DataMember( Name = "RequiredLanguage" , Order = 31 )]
      public bool gxTpr_Requiredlanguage
      {
         get {
            return sdt.gxTpr_Requiredlanguage ;
         }

         set {
            sdt.gxTpr_Requiredlanguage = value;
         }
      }

      [DataMember( Name = "RequiredTimeZone" , Order = 32 )]
      public bool gxTpr_Requiredtimezone
      {
         get {
            return sdt.gxTpr_Requiredtimezone ;
         }

         set {
            sdt.gxTpr_Requiredtimezone = value;
         }
      }

      [DataMember( Name = "RequiredPhoto" , Order = 33 )]
      public bool gxTpr_Requiredphoto
      {
         get {
            return sdt.gxTpr_Requiredphoto ;
         }

         set {
            sdt.gxTpr_Requiredphoto = value;
         }
      }

      [DataMember( Name = "Description" , Order = 34 )]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description) ;
         }

         set {
            sdt.gxTpr_Description = value;
         }
      }

      [DataMember( Name = "DateCreated" , Order = 35 )]
      public  string gxTpr_Datecreated
      {
         get {
            // Dates travel as text: TToC2 turns the stored date-time into a string on output, and
            // CToT2 parses incoming text back on input.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "UserCreated" , Order = 36 )]
      public  string gxTpr_Usercreated
      {
         get {
            // Unlike most text members, UserCreated and UserUpdated are returned without
            // right-trimming.
            return sdt.gxTpr_Usercreated ;
         }

         set {
            sdt.gxTpr_Usercreated = value;
         }
      }

      [DataMember( Name = "DateUpdated" , Order = 37 )]
      public  string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            // DateUpdated is converted the same way as DateCreated.
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      }

      [DataMember( Name = "UserUpdated" , Order = 38 )]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated ;
         }

         set {
            sdt.gxTpr_Userupdated = value;
         }
      }

      [DataMember( Name = "Property" , Order = 39 )]
      public SdtRepositorySDT_Property_RESTInterface gxTpr_Property
      {
         get {
            // Builds a new SdtRepositorySDT_Property_RESTInterface around the nested property on
            // every read.
            return new SdtRepositorySDT_Property_RESTInterface(sdt.gxTpr_Property) ;
         }

         set {
            // Unwraps the incoming wrapper and stores its inner SdtRepositorySDT_Property.
            sdt.gxTpr_Property = value.sdt;
         }
      }

      /// <summary>
      /// Typed view of the base class's Sdt, which every member above goes through.
      /// </summary>
      public SdtRepositorySDT sdt
      {
         get {
            return (SdtRepositorySDT)Sdt ;
         }

         set {
            Sdt = value ;
         }
      }

   }
}
