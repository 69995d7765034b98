/*
 * Maps a full application record, SdtApplication, onto a REST data contract by wrapping it in the
 * base collection item and exposing each field as a serializable member. Reads convert the wrapped
 * values outward: numbers become trimmed digit strings, date-times become text, fixed-width
 * strings lose trailing blanks, and booleans pass through unchanged. Writes run the reverse
 * conversions and store into the same wrapped record. The language, property and numerator lists
 * are exposed through the companion wrapper types in this namespace. A hash member is computed
 * once on demand and then cached. Deserialization first makes sure a wrapped record exists, so the
 * member setters always have a target.
 */
using System;
using System.Runtime.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http;
using GeneXus.Http.Client;
using GeneXus.Procedure;
using GeneXus.Utils;
using GeneXus.Web.Security;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// The contract name and namespace set how this wrapper appears in serialized payloads. The
   /// Order values, 0 through 39 on the fields and 104 on the hash, fix the element sequence.
   /// </summary>
   [DataContract(Name = @"Application", Namespace = "jalnora.security")]
   public class SdtApplication_RESTInterface : GxGenericCollectionItem<SdtApplication>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtApplication_RESTInterface( ) : base()
      {
      }

      public SdtApplication_RESTInterface( SdtApplication psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "RepId", Order = 0 )]
      public  string gxTpr_Repid
      {
         get {
            // Int-sized fields use width 9 in Str, and long-sized fields use width 12. LTrim
            // removes the left padding either way, so 7 is sent as "7". The setter parses with "."
            // as the decimal separator and casts to int, so "7.8" is stored as 7.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0));
         }

         set {
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppId", Order = 1 )]
      public  string gxTpr_Appid
      {
         get {
            // AppId makes the same text round trip but with a long cast, so an id posted as "1000"
            // or "1000.0" is stored as 1000.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0));
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppGUID", Order = 2 )]
      public  string gxTpr_Appguid
      {
         get {
            // Text members are RTrim-ed only on read; values written are stored exactly as
            // received, so trailing blanks sent by a client remain in the record.
            return StringUtil.RTrim( sdt.gxTpr_Appguid);
         }

         set {
            sdt.gxTpr_Appguid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppVer", Order = 3 )]
      public  string gxTpr_Appver
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appver);
         }

         set {
            sdt.gxTpr_Appver = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppName", Order = 4 )]
      public  string gxTpr_Appname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appname);
         }

         set {
            sdt.gxTpr_Appname = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppDsc", Order = 5 )]
      public  string gxTpr_Appdsc
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appdsc);
         }

         set {
            sdt.gxTpr_Appdsc = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCurEnvId", Order = 6 )]
      public  string gxTpr_Appcurenvid
      {
         get {
            // AppCurEnvId, AppParAppId, AppBaseAppId and AppTypeId share this long conversion, and
            // AppCurEnvOrder and AppOrder share the int one. A stored zero reads back as "0".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appcurenvid), 12, 0));
         }

         set {
            sdt.gxTpr_Appcurenvid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCurEnvOrder", Order = 7 )]
      public  string gxTpr_Appcurenvorder
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appcurenvorder), 9, 0));
         }

         set {
            sdt.gxTpr_Appcurenvorder = (int)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppComName", Order = 8 )]
      public  string gxTpr_Appcomname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appcomname);
         }

         set {
            sdt.gxTpr_Appcomname = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCopyright", Order = 9 )]
      public  string gxTpr_Appcopyright
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appcopyright);
         }

         set {
            sdt.gxTpr_Appcopyright = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppParAppId", Order = 10 )]
      public  string gxTpr_Appparappid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appparappid), 12, 0));
         }

         set {
            sdt.gxTpr_Appparappid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppBaseAppId", Order = 11 )]
      public  string gxTpr_Appbaseappid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appbaseappid), 12, 0));
         }

         set {
            sdt.gxTpr_Appbaseappid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppRetMnuOptWithoutPrm", Order = 12 )]
      public  bool gxTpr_Appretmnuoptwithoutprm
      {
         get {
            // Boolean members pass straight through with no conversion, unlike the numeric
            // members, so they serialize as native true/false values rather than as strings.
            return sdt.gxTpr_Appretmnuoptwithoutprm;
         }

         set {
            sdt.gxTpr_Appretmnuoptwithoutprm = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppAccessReqPrm", Order = 13 )]
      public  bool gxTpr_Appaccessreqprm
      {
         get {
            return sdt.gxTpr_Appaccessreqprm;
         }

         set {
            sdt.gxTpr_Appaccessreqprm = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppOrder", Order = 14 )]
      public  string gxTpr_Apporder
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apporder), 9, 0));
         }

         set {
            sdt.gxTpr_Apporder = (int)(NumberUtil.Val( value, "."));
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppIsBaseApplication", Order = 15 )]
      public  bool gxTpr_Appisbaseapplication
      {
         get {
            return sdt.gxTpr_Appisbaseapplication;
         }

         set {
            sdt.gxTpr_Appisbaseapplication = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliId", Order = 16 )]
      public  string gxTpr_Appcliid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appcliid);
         }

         set {
            sdt.gxTpr_Appcliid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliSecret", Order = 17 )]
      public  string gxTpr_Appclisecret
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appclisecret);
         }

         set {
            sdt.gxTpr_Appclisecret = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliAccessUniqueByUser", Order = 18 )]
      public  bool gxTpr_Appcliaccessuniquebyuser
      {
         get {
            return sdt.gxTpr_Appcliaccessuniquebyuser;
         }

         set {
            sdt.gxTpr_Appcliaccessuniquebyuser = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliRevoked", Order = 19 )]
      public  string gxTpr_Appclirevoked
      {
         get {
            // Date-time members go through TToC2 on read and CToT2 on write, so clients exchange
            // them as text in the form those helpers produce. AppCreDate and AppUpdDate use the
            // same pair.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appclirevoked);
         }

         set {
            sdt.gxTpr_Appclirevoked = DateTimeUtil.CToT2( value);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliAllowRemoteAuth", Order = 20 )]
      public  bool gxTpr_Appcliallowremoteauth
      {
         get {
            return sdt.gxTpr_Appcliallowremoteauth;
         }

         set {
            sdt.gxTpr_Appcliallowremoteauth = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliAllowGetUserRoles", Order = 21 )]
      public  bool gxTpr_Appcliallowgetuserroles
      {
         get {
            return sdt.gxTpr_Appcliallowgetuserroles;
         }

         set {
            sdt.gxTpr_Appcliallowgetuserroles = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliAllowGetUserAdditionalData", Order = 22 )]
      public  bool gxTpr_Appcliallowgetuseradditionaldata
      {
         get {
            return sdt.gxTpr_Appcliallowgetuseradditionaldata;
         }

         set {
            sdt.gxTpr_Appcliallowgetuseradditionaldata = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliLocalLoginURL", Order = 23 )]
      public  string gxTpr_Appclilocalloginurl
      {
         get {
            // The URL and domain members return the stored string untrimmed, as do AppCreUser and
            // AppUpdUser.
            return sdt.gxTpr_Appclilocalloginurl;
         }

         set {
            sdt.gxTpr_Appclilocalloginurl = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliSiteDomain", Order = 24 )]
      public  string gxTpr_Appclisitedomain
      {
         get {
            return sdt.gxTpr_Appclisitedomain;
         }

         set {
            sdt.gxTpr_Appclisitedomain = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliSiteURL", Order = 25 )]
      public  string gxTpr_Appclisiteurl
      {
         get {
            return sdt.gxTpr_Appclisiteurl;
         }

         set {
            sdt.gxTpr_Appclisiteurl = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliImageURL", Order = 26 )]
      public  string gxTpr_Appcliimageurl
      {
         get {
            return sdt.gxTpr_Appcliimageurl;
         }

         set {
            sdt.gxTpr_Appcliimageurl = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliEncKey", Order = 27 )]
      public  string gxTpr_Appclienckey
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appclienckey);
         }

         set {
            sdt.gxTpr_Appclienckey = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliUserGUID", Order = 28 )]
      public  string gxTpr_Appcliuserguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appcliuserguid);
         }

         set {
            sdt.gxTpr_Appcliuserguid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliAutoRegAnomymousUser", Order = 29 )]
      public  bool gxTpr_Appcliautoreganomymoususer
      {
         get {
            return sdt.gxTpr_Appcliautoreganomymoususer;
         }

         set {
            sdt.gxTpr_Appcliautoreganomymoususer = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCliDefPrmGUID", Order = 30 )]
      public  string gxTpr_Appclidefprmguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appclidefprmguid);
         }

         set {
            sdt.gxTpr_Appclidefprmguid = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppType", Order = 31 )]
      public Nullable<short> gxTpr_Apptype
      {
         get {
            // Although the member type is nullable, the getter always yields a number and never
            // null.
            return (short)(sdt.gxTpr_Apptype) ;
         }

         set {
            // A null from the client is stored as 0, so a missing AppType and an explicit 0 end up
            // as the same stored value.
            sdt.gxTpr_Apptype = (short)(value.HasValue ? value.Value : 0) ;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppTypeId", Order = 32 )]
      public  string gxTpr_Apptypeid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Apptypeid), 12, 0));
         }

         set {
            sdt.gxTpr_Apptypeid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "Lng", Order = 33 )]
      public GxGenericCollection<SdtApplication_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a new GxGenericCollection around the record's language list, so two
            // reads return two different wrapper objects.
            return new GxGenericCollection<SdtApplication_Language_RESTInterface>(sdt.gxTpr_Lng) ;
         }

         set {
            // A write does not replace the record's list reference. Instead, it hands the existing
            // sdt.gxTpr_Lng to the incoming collection's LoadCollection. Prop and Num follow the
            // same pattern.
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember( Name = "Prop", Order = 34 )]
      public GxGenericCollection<SdtApplication_Property_RESTInterface> gxTpr_Prop
      {
         get {
            return new GxGenericCollection<SdtApplication_Property_RESTInterface>(sdt.gxTpr_Prop) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Prop);
         }

      }

      [DataMember( Name = "Num", Order = 35 )]
      public GxGenericCollection<SdtApplication_Numerator_RESTInterface> gxTpr_Num
      {
         get {
            return new GxGenericCollection<SdtApplication_Numerator_RESTInterface>(sdt.gxTpr_Num) ;
         }

         set {
            value.LoadCollection(sdt.gxTpr_Num);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCreDate", Order = 36 )]
      public  string gxTpr_Appcredate
      {
         get {
            // Creation and update stamps use the same date-time text conversion as AppCliRevoked.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appcredate);
         }

         set {
            sdt.gxTpr_Appcredate = DateTimeUtil.CToT2( value);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppCreUser", Order = 37 )]
      public  string gxTpr_Appcreuser
      {
         get {
            return sdt.gxTpr_Appcreuser;
         }

         set {
            sdt.gxTpr_Appcreuser = value;
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppUpdDate", Order = 38 )]
      public  string gxTpr_Appupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appupddate);
         }

         set {
            sdt.gxTpr_Appupddate = DateTimeUtil.CToT2( value);
         }

      }

      [GxSeudo()]
      [DataMember( Name = "AppUpdUser", Order = 39 )]
      public  string gxTpr_Appupduser
      {
         get {
            return sdt.gxTpr_Appupduser;
         }

         set {
            sdt.gxTpr_Appupduser = value;
         }

      }

      public SdtApplication sdt
      {
         get {
            // Every member above reads and writes through this cast of the base Sdt. Sdt must
            // therefore hold an SdtApplication, or the cast throws InvalidCastException.
            return (SdtApplication)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // The deserializer does not call a constructor, so without this step every setter would
         // write through a null sdt. An empty SdtApplication is created before any member is
         // assigned.
         if ( sdt == null )
         {
            sdt = new SdtApplication() ;
         }
      }

      #region Metadata
      #endregion
         /// <summary>
         /// The hash is emitted after every data member (Order 104) and is computed lazily: the
         /// first read calls getHash and keeps the result in md5Hash.
         /// </summary>
         [DataMember( Name = "gx_md5_hash", Order = 104 )]
         public string Hash
         {
            get {
               // Once md5Hash holds a value, later reads return it unchanged, even if members are
               // modified afterward. A hash assigned through the setter is likewise returned as
               // is.
               if ( StringUtil.StrCmp(md5Hash, null) == 0 )
               {
                  md5Hash = (string)(getHash());
               }
               return md5Hash ;
            }

            set {
               md5Hash = value ;
            }

         }

         /// <summary>
         /// Backing store for Hash. It starts null, so the first read of Hash triggers getHash.
         /// </summary>
         private string md5Hash ;

   }
}
