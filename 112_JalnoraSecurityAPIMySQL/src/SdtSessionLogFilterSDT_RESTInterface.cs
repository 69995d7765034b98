/*
 * Exposes a session-log filter to REST clients through data-contract serialization, forwarding
 * each property to the wrapped SdtSessionLogFilterSDT held by the base class. Getters shape values
 * for output: most strings are right-trimmed, timestamps become text through TToC2 and are read
 * back through CToT2, and the numeric ApplicationId travels as a string. The DataMember Order
 * values fix the member order, from Token at 0 to Limit at 28. Before deserialization, checkSdt
 * supplies an empty filter so that the setters, which run as each member is read, have an object
 * to write to.
 */
using System;
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"SessionLogFilterSDT", Namespace = "jalnora.security")]
   public class SdtSessionLogFilterSDT_RESTInterface : GxGenericCollectionItem<SdtSessionLogFilterSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtSessionLogFilterSDT_RESTInterface() : base()
      {
      }

      /// <summary>
      /// Passes the filter to the base class, and sdt reads it back from there.
      /// </summary>
      public SdtSessionLogFilterSDT_RESTInterface( SdtSessionLogFilterSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      /// <summary>
      /// Right-trimming on read drops trailing spaces, so "abc   " is sent as "abc"; the setter
      /// stores the client's text as given.
      /// </summary>
      [DataMember(Name = @"Token", Order = 0)]
      public  String gxTpr_Token
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Token) ;
         }

         set {
            sdt.gxTpr_Token = value;
         }

      }

      [DataMember(Name = @"UserGUID", Order = 1)]
      public  String gxTpr_Userguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
         }

         set {
            sdt.gxTpr_Userguid = value;
         }

      }

      [DataMember(Name = @"Name", Order = 2)]
      public  String gxTpr_Name
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }

         set {
            sdt.gxTpr_Name = value;
         }

      }

      /// <summary>
      /// Timestamps cross the contract as strings. The getter formats with TToC2 and the setter
      /// parses with CToT2, and every From/To date member in this class uses the same pair.
      /// </summary>
      [DataMember(Name = @"DateFrom", Order = 3)]
      public  String gxTpr_Datefrom
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Datefrom) ;
         }

         set {
            sdt.gxTpr_Datefrom = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"DateTo", Order = 4)]
      public  String gxTpr_Dateto
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateto) ;
         }

         set {
            sdt.gxTpr_Dateto = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"Status", Order = 5)]
      public  String gxTpr_Status
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Status) ;
         }

         set {
            sdt.gxTpr_Status = value;
         }

      }

      /// <summary>
      /// The getter wraps a plain short, so it is never null and an unset Type is sent as 0. An
      /// explicit null from the client is stored as 0, so null and 0 cannot be told apart
      /// afterwards.
      /// </summary>
      [DataMember(Name = @"Type", Order = 6)]
      public Nullable<short> gxTpr_Type
      {
         get {
            return (short?)(sdt.gxTpr_Type) ;
         }
    
         set {
            sdt.gxTpr_Type = (short)(value.HasValue ? value.Value : 0) ;
         }      
      }

      /// <summary>
      /// Unlike most string members, InitialURL is returned without right-trimming, as are LastURL
      /// and ApplicationData.
      /// </summary>
      [DataMember(Name = @"InitialURL", Order = 7)]
      public  String gxTpr_Initialurl
      {
         get {
            return sdt.gxTpr_Initialurl ;
         }

         set {
            sdt.gxTpr_Initialurl = value;
         }

      }

      [DataMember(Name = @"InitialIPAddress", Order = 8)]
      public  String gxTpr_Initialipaddress
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Initialipaddress) ;
         }

         set {
            sdt.gxTpr_Initialipaddress = value;
         }

      }

      [DataMember(Name = @"InitialDeviceId", Order = 9)]
      public  String gxTpr_Initialdeviceid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Initialdeviceid) ;
         }

         set {
            sdt.gxTpr_Initialdeviceid = value;
         }

      }

      [DataMember(Name = @"BrowserId", Order = 10)]
      public Nullable<short> gxTpr_Browserid
      {
         get {
            return (short?)(sdt.gxTpr_Browserid) ;
         }
    
         set {
            sdt.gxTpr_Browserid = (short)(value.HasValue ? value.Value : 0) ;
         }      
      }

      [DataMember(Name = @"LastAccessFrom", Order = 11)]
      public  String gxTpr_Lastaccessfrom
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Lastaccessfrom) ;
         }

         set {
            sdt.gxTpr_Lastaccessfrom = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"LastAccessTo", Order = 12)]
      public  String gxTpr_Lastaccessto
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Lastaccessto) ;
         }

         set {
            sdt.gxTpr_Lastaccessto = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"LastURL", Order = 13)]
      public  String gxTpr_Lasturl
      {
         get {
            return sdt.gxTpr_Lasturl ;
         }

         set {
            sdt.gxTpr_Lasturl = value;
         }

      }

      [DataMember(Name = @"LoginDateFrom", Order = 14)]
      public  String gxTpr_Logindatefrom
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Logindatefrom) ;
         }

         set {
            sdt.gxTpr_Logindatefrom = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"LoginDateTo", Order = 15)]
      public  String gxTpr_Logindateto
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Logindateto) ;
         }

         set {
            sdt.gxTpr_Logindateto = DateTimeUtil.CToT2(value);
         }

      }

      /// <summary>
      /// Follows the same null-to-0 rule as Type, but as an int.
      /// </summary>
      [DataMember(Name = @"LoginRetryCount", Order = 16)]
      public Nullable<int> gxTpr_Loginretrycount
      {
         get {
            return (int?)(sdt.gxTpr_Loginretrycount) ;
         }
    
         set {
            sdt.gxTpr_Loginretrycount = (int)(value.HasValue ? value.Value : 0) ;
         }      
      }

      [DataMember(Name = @"Anonymous", Order = 17)]
      public  String gxTpr_Anonymous
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Anonymous) ;
         }

         set {
            sdt.gxTpr_Anonymous = value;
         }

      }

      [DataMember(Name = @"ExternalToken", Order = 18)]
      public  String gxTpr_Externaltoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Externaltoken) ;
         }

         set {
            sdt.gxTpr_Externaltoken = value;
         }

      }

      [DataMember(Name = @"EndedFrom", Order = 19)]
      public  String gxTpr_Endedfrom
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Endedfrom) ;
         }

         set {
            sdt.gxTpr_Endedfrom = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"EndedTo", Order = 20)]
      public  String gxTpr_Endedto
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Endedto) ;
         }

         set {
            sdt.gxTpr_Endedto = DateTimeUtil.CToT2(value);
         }

      }

      /// <summary>
      /// The 64-bit id travels as text: Str formats it into a 12-character field with no decimals
      /// and LTrim strips the leading padding, so 42 is sent as "42".
      /// </summary>
      [DataMember(Name = @"ApplicationId", Order = 21)]
      public  String gxTpr_Applicationid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Applicationid), 12, 0)) ;
         }

         // Parses the text with "." as the decimal separator and casts the result to long; for
         // example, "42" gives 42.
         set {
            sdt.gxTpr_Applicationid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember(Name = @"ApplicationData", Order = 22)]
      public  String gxTpr_Applicationdata
      {
         get {
            return sdt.gxTpr_Applicationdata ;
         }

         set {
            sdt.gxTpr_Applicationdata = value;
         }

      }

      [DataMember(Name = @"TokenExpiresFrom", Order = 23)]
      public  String gxTpr_Tokenexpiresfrom
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Tokenexpiresfrom) ;
         }

         set {
            sdt.gxTpr_Tokenexpiresfrom = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"TokenExpiresTo", Order = 24)]
      public  String gxTpr_Tokenexpiresto
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Tokenexpiresto) ;
         }

         set {
            sdt.gxTpr_Tokenexpiresto = DateTimeUtil.CToT2(value);
         }

      }

      [DataMember(Name = @"RefreshToken", Order = 25)]
      public  String gxTpr_Refreshtoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Refreshtoken) ;
         }

         set {
            sdt.gxTpr_Refreshtoken = value;
         }

      }

      [DataMember(Name = @"LoadLoginRetries", Order = 26)]
      public bool gxTpr_Loadloginretries
      {
         get {
            return sdt.gxTpr_Loadloginretries ;
         }

         set {
            sdt.gxTpr_Loadloginretries = value;
         }

      }

      /// <summary>
      /// An explicit null from the client sets 0. If the member is absent from the request, the
      /// setter is never called, and the value from the newly created filter remains. Limit behaves
      /// the same way.
      /// </summary>
      [DataMember(Name = @"Start", Order = 27)]
      public Nullable<int> gxTpr_Start
      {
         get {
            return (int?)(sdt.gxTpr_Start) ;
         }
    
         set {
            sdt.gxTpr_Start = (int)(value.HasValue ? value.Value : 0) ;
         }      
      }

      [DataMember(Name = @"Limit", Order = 28)]
      public Nullable<int> gxTpr_Limit
      {
         get {
            return (int?)(sdt.gxTpr_Limit) ;
         }
    
         set {
            sdt.gxTpr_Limit = (int)(value.HasValue ? value.Value : 0) ;
         }      
      }

      #endregion

      /// <summary>
      /// Typed access to the wrapped filter, cast from the base class's Sdt; setting it replaces
      /// the filter.
      /// </summary>
      public SdtSessionLogFilterSDT sdt
      {
         get { 
            return (SdtSessionLogFilterSDT)Sdt;
         }

         set { 
            Sdt = value;
         }
      }

      /// <summary>
      /// Data-contract deserialization builds the wrapper without running its constructor, so this
      /// callback runs before any member is set and supplies a new filter. Without it, the first
      /// setter would dereference null. The filter it creates has no context.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSessionLogFilterSDT() ;
         }
      }
   }
}
