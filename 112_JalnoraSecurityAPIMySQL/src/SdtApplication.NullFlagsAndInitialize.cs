/*
 * Defines part of a serializable Application record: paired accessors for a second set of field
 * values suffixed `_Z`, short flags suffixed `_N`, and an `initialize` routine that resets every
 * backing field and attaches a companion transaction object. Each accessor reads and writes one
 * private field directly. Each has a `SetNull` that stores the type's default and an `IsNull` that
 * returns false. Date values get two faces: a typed `DateTime` property hidden from serializers
 * and a string property that SOAP and XML serialization use. `initialize` must run before the
 * object is used through its transaction, because it creates that transaction, links it back to
 * this instance and puts it in insert mode.
 */
using System;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Mail;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Encryption;
using GeneXus.Http.Client;
using GeneXus.Http.Server;
using GeneXus.Http;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.XML;
using GeneXus.Search;
using Jalnora.Security.API.MySQL;
using GeneXus.Programs;
using System.Web.SessionState;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   public partial class SdtApplication : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Exposes the boolean `_Z` value under the same element name for SOAP and XML serialization;
      /// the getter and setter pass straight through to the backing field with no validation.
      /// </summary>
      [SoapElement(ElementName="AppCliAutoRegAnomymousUser_Z" )]
      [XmlElement(ElementName="AppCliAutoRegAnomymousUser_Z" )]
      public bool gxTpr_Appcliautoreganomymoususer_Z
      {
         get {
            return gxTv_SdtApplication_Appcliautoreganomymoususer_Z ;
         }

         set {
            gxTv_SdtApplication_Appcliautoreganomymoususer_Z = value;
         }

      }

      /// <summary>
      /// Resetting stores false, the boolean default, so after this call the value cannot be told
      /// apart from one explicitly set to false.
      /// </summary>
      public void gxTv_SdtApplication_Appcliautoreganomymoususer_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliautoreganomymoususer_Z = false;
         return  ;
      }

      /// <summary>
      /// Always reports not-null whatever the field holds, so callers cannot use it to detect a
      /// prior `SetNull`.
      /// </summary>
      public bool gxTv_SdtApplication_Appcliautoreganomymoususer_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String `_Z` value serialized as its own element; null assigned through the setter is
      /// stored as null, unlike `SetNull` below.
      /// </summary>
      [SoapElement(ElementName="AppCliDefPrmGUID_Z" )]
      [XmlElement(ElementName="AppCliDefPrmGUID_Z" )]
      public string gxTpr_Appclidefprmguid_Z
      {
         get {
            return gxTv_SdtApplication_Appclidefprmguid_Z ;
         }

         set {
            gxTv_SdtApplication_Appclidefprmguid_Z = value;
         }

      }

      /// <summary>
      /// Resets to the empty string rather than null, so reads after a reset never return null.
      /// </summary>
      public void gxTv_SdtApplication_Appclidefprmguid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclidefprmguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclidefprmguid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Short `_Z` value; any short passes through unchecked, including negatives.
      /// </summary>
      [SoapElement(ElementName="AppType_Z" )]
      [XmlElement(ElementName="AppType_Z" )]
      public short gxTpr_Apptype_Z
      {
         get {
            return gxTv_SdtApplication_Apptype_Z ;
         }

         set {
            gxTv_SdtApplication_Apptype_Z = value;
         }

      }

      /// <summary>
      /// Resets to zero, which for a numeric type is also what a freshly zeroed field holds.
      /// </summary>
      public void gxTv_SdtApplication_Apptype_Z_SetNull( )
      {
         gxTv_SdtApplication_Apptype_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Apptype_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Long `_Z` value, passed through with no range check.
      /// </summary>
      [SoapElement(ElementName="AppTypeId_Z" )]
      [XmlElement(ElementName="AppTypeId_Z" )]
      public long gxTpr_Apptypeid_Z
      {
         get {
            return gxTv_SdtApplication_Apptypeid_Z ;
         }

         set {
            gxTv_SdtApplication_Apptypeid_Z = value;
         }

      }

      public void gxTv_SdtApplication_Apptypeid_Z_SetNull( )
      {
         gxTv_SdtApplication_Apptypeid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Apptypeid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form used by serializers for the creation date, marked nullable so an empty date
      /// becomes a nil element. The getter treats `DateTime.MinValue` as empty and returns null;
      /// any other value is formatted through `GxDatetimeString`. The setter reverses this: null or
      /// `GxDatetimeString.NullValue` becomes `MinValue`, anything else goes through
      /// `DateTime.Parse`. A round trip of an unset date is therefore MinValue, then null, then
      /// MinValue.
      /// </summary>
      [SoapElement(ElementName="AppCreDate_Z" )]
      [XmlElement(ElementName="AppCreDate_Z" , IsNullable=true )]
      public string gxTpr_Appcredate_Z_Nullable
      {
         get {
            if ( gxTv_SdtApplication_Appcredate_Z == DateTime.MinValue)
            {
               return null;
            }
            return new GxDatetimeString( gxTv_SdtApplication_Appcredate_Z).value ;
         }

         set {
            if (value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtApplication_Appcredate_Z = DateTime.MinValue;
            }
            else
            {
               // `DateTime.Parse` uses the current culture and throws `FormatException` on text it
               // cannot read, so malformed input fails here instead of being stored.
               gxTv_SdtApplication_Appcredate_Z = DateTime.Parse(value);
            }
         }

      }

      /// <summary>
      /// Typed access to the same field as the string property above, hidden from both serializers
      /// so the date appears only once in the payload, in string form.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appcredate_Z
      {
         get {
            return gxTv_SdtApplication_Appcredate_Z ;
         }

         set {
            gxTv_SdtApplication_Appcredate_Z = value;
         }

      }

      /// <summary>
      /// Stores `MinValue`, which the string property then reports as null.
      /// </summary>
      public void gxTv_SdtApplication_Appcredate_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcredate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      /// <summary>
      /// Returns false even when the field is at `MinValue`, which the string property treats as
      /// empty; the two views disagree on emptiness.
      /// </summary>
      public bool gxTv_SdtApplication_Appcredate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String `_Z` value for the creation user, plain pass-through.
      /// </summary>
      [SoapElement(ElementName="AppCreUser_Z" )]
      [XmlElement(ElementName="AppCreUser_Z" )]
      public string gxTpr_Appcreuser_Z
      {
         get {
            return gxTv_SdtApplication_Appcreuser_Z ;
         }

         set {
            gxTv_SdtApplication_Appcreuser_Z = value;
         }

      }

      public void gxTv_SdtApplication_Appcreuser_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcreuser_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appcreuser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same null mapping as the creation date: `MinValue` is emitted as null, and null or
      /// `GxDatetimeString.NullValue` read back in becomes `MinValue`.
      /// </summary>
      [SoapElement(ElementName="AppUpdDate_Z" )]
      [XmlElement(ElementName="AppUpdDate_Z" , IsNullable=true )]
      public string gxTpr_Appupddate_Z_Nullable
      {
         get {
            if ( gxTv_SdtApplication_Appupddate_Z == DateTime.MinValue)
            {
               return null;
            }
            return new GxDatetimeString( gxTv_SdtApplication_Appupddate_Z).value ;
         }

         set {
            if (value == null || (value == GxDatetimeString.NullValue) )
            {
               gxTv_SdtApplication_Appupddate_Z = DateTime.MinValue;
            }
            else
            {
               // Unparsable text throws here, leaving the previous value in the field.
               gxTv_SdtApplication_Appupddate_Z = DateTime.Parse(value);
            }
         }

      }

      /// <summary>
      /// Serializer-hidden typed view of the update date; it shares its field with the string
      /// property above.
      /// </summary>
      [SoapIgnore]
      [XmlIgnore]
      public DateTime gxTpr_Appupddate_Z
      {
         get {
            return gxTv_SdtApplication_Appupddate_Z ;
         }

         set {
            gxTv_SdtApplication_Appupddate_Z = value;
         }

      }

      /// <summary>
      /// Resets to `MinValue`, the value treated as empty by the string view.
      /// </summary>
      public void gxTv_SdtApplication_Appupddate_Z_SetNull( )
      {
         gxTv_SdtApplication_Appupddate_Z = (DateTime)(DateTime.MinValue);
         return  ;
      }

      public bool gxTv_SdtApplication_Appupddate_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String `_Z` value for the update user, plain pass-through.
      /// </summary>
      [SoapElement(ElementName="AppUpdUser_Z" )]
      [XmlElement(ElementName="AppUpdUser_Z" )]
      public string gxTpr_Appupduser_Z
      {
         get {
            return gxTv_SdtApplication_Appupduser_Z ;
         }

         set {
            gxTv_SdtApplication_Appupduser_Z = value;
         }

      }

      public void gxTv_SdtApplication_Appupduser_Z_SetNull( )
      {
         gxTv_SdtApplication_Appupduser_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appupduser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// First of the short `_N` flags; each follows the same shape: a pass-through property, a
      /// `SetNull` that stores zero and an `IsNull` that always returns false.
      /// </summary>
      [SoapElement(ElementName="AppName_N" )]
      [XmlElement(ElementName="AppName_N" )]
      public short gxTpr_Appname_N
      {
         get {
            return gxTv_SdtApplication_Appname_N ;
         }

         set {
            gxTv_SdtApplication_Appname_N = value;
         }

      }

      /// <summary>
      /// Zero is the reset value for every `_N` flag in this file.
      /// </summary>
      public void gxTv_SdtApplication_Appname_N_SetNull( )
      {
         gxTv_SdtApplication_Appname_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appname_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppDsc_N" )]
      [XmlElement(ElementName="AppDsc_N" )]
      public short gxTpr_Appdsc_N
      {
         get {
            return gxTv_SdtApplication_Appdsc_N ;
         }

         set {
            gxTv_SdtApplication_Appdsc_N = value;
         }

      }

      public void gxTv_SdtApplication_Appdsc_N_SetNull( )
      {
         gxTv_SdtApplication_Appdsc_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appdsc_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Short flag serialized alongside the other `_N` values; no check ties its value to the
      /// field it is named after.
      /// </summary>
      [SoapElement(ElementName="AppCurEnvId_N" )]
      [XmlElement(ElementName="AppCurEnvId_N" )]
      public short gxTpr_Appcurenvid_N
      {
         get {
            return gxTv_SdtApplication_Appcurenvid_N ;
         }

         set {
            gxTv_SdtApplication_Appcurenvid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcurenvid_N_SetNull( )
      {
         gxTv_SdtApplication_Appcurenvid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcurenvid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCurEnvOrder_N" )]
      [XmlElement(ElementName="AppCurEnvOrder_N" )]
      public short gxTpr_Appcurenvorder_N
      {
         get {
            return gxTv_SdtApplication_Appcurenvorder_N ;
         }

         set {
            gxTv_SdtApplication_Appcurenvorder_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcurenvorder_N_SetNull( )
      {
         gxTv_SdtApplication_Appcurenvorder_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcurenvorder_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppComName_N" )]
      [XmlElement(ElementName="AppComName_N" )]
      public short gxTpr_Appcomname_N
      {
         get {
            return gxTv_SdtApplication_Appcomname_N ;
         }

         set {
            gxTv_SdtApplication_Appcomname_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcomname_N_SetNull( )
      {
         gxTv_SdtApplication_Appcomname_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcomname_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCopyright_N" )]
      [XmlElement(ElementName="AppCopyright_N" )]
      public short gxTpr_Appcopyright_N
      {
         get {
            return gxTv_SdtApplication_Appcopyright_N ;
         }

         set {
            gxTv_SdtApplication_Appcopyright_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcopyright_N_SetNull( )
      {
         gxTv_SdtApplication_Appcopyright_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcopyright_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Flag passes any short through; nothing here limits it to particular values.
      /// </summary>
      [SoapElement(ElementName="AppParAppId_N" )]
      [XmlElement(ElementName="AppParAppId_N" )]
      public short gxTpr_Appparappid_N
      {
         get {
            return gxTv_SdtApplication_Appparappid_N ;
         }

         set {
            gxTv_SdtApplication_Appparappid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appparappid_N_SetNull( )
      {
         gxTv_SdtApplication_Appparappid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appparappid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppBaseAppId_N" )]
      [XmlElement(ElementName="AppBaseAppId_N" )]
      public short gxTpr_Appbaseappid_N
      {
         get {
            return gxTv_SdtApplication_Appbaseappid_N ;
         }

         set {
            gxTv_SdtApplication_Appbaseappid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appbaseappid_N_SetNull( )
      {
         gxTv_SdtApplication_Appbaseappid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appbaseappid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliId_N" )]
      [XmlElement(ElementName="AppCliId_N" )]
      public short gxTpr_Appcliid_N
      {
         get {
            return gxTv_SdtApplication_Appcliid_N ;
         }

         set {
            gxTv_SdtApplication_Appcliid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliid_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliid_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Flag for the secret field; like the others it is plain data and is serialized under its
      /// element name.
      /// </summary>
      [SoapElement(ElementName="AppCliSecret_N" )]
      [XmlElement(ElementName="AppCliSecret_N" )]
      public short gxTpr_Appclisecret_N
      {
         get {
            return gxTv_SdtApplication_Appclisecret_N ;
         }

         set {
            gxTv_SdtApplication_Appclisecret_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclisecret_N_SetNull( )
      {
         gxTv_SdtApplication_Appclisecret_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisecret_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Flag paired by name with the revoked date, which `initialize` sets to `MinValue`; the flag
      /// itself is not touched by that reset.
      /// </summary>
      [SoapElement(ElementName="AppCliRevoked_N" )]
      [XmlElement(ElementName="AppCliRevoked_N" )]
      public short gxTpr_Appclirevoked_N
      {
         get {
            return gxTv_SdtApplication_Appclirevoked_N ;
         }

         set {
            gxTv_SdtApplication_Appclirevoked_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclirevoked_N_SetNull( )
      {
         gxTv_SdtApplication_Appclirevoked_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclirevoked_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliAllowRemoteAuth_N" )]
      [XmlElement(ElementName="AppCliAllowRemoteAuth_N" )]
      public short gxTpr_Appcliallowremoteauth_N
      {
         get {
            return gxTv_SdtApplication_Appcliallowremoteauth_N ;
         }

         set {
            gxTv_SdtApplication_Appcliallowremoteauth_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliallowremoteauth_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowremoteauth_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowremoteauth_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliAllowGetUserRoles_N" )]
      [XmlElement(ElementName="AppCliAllowGetUserRoles_N" )]
      public short gxTpr_Appcliallowgetuserroles_N
      {
         get {
            return gxTv_SdtApplication_Appcliallowgetuserroles_N ;
         }

         set {
            gxTv_SdtApplication_Appcliallowgetuserroles_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliallowgetuserroles_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowgetuserroles_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowgetuserroles_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliAllowGetUserAdditionalData_N" )]
      [XmlElement(ElementName="AppCliAllowGetUserAdditionalData_N" )]
      public short gxTpr_Appcliallowgetuseradditionaldata_N
      {
         get {
            return gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N ;
         }

         set {
            gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowgetuseradditionaldata_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliLocalLoginURL_N" )]
      [XmlElement(ElementName="AppCliLocalLoginURL_N" )]
      public short gxTpr_Appclilocalloginurl_N
      {
         get {
            return gxTv_SdtApplication_Appclilocalloginurl_N ;
         }

         set {
            gxTv_SdtApplication_Appclilocalloginurl_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclilocalloginurl_N_SetNull( )
      {
         gxTv_SdtApplication_Appclilocalloginurl_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclilocalloginurl_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliSiteDomain_N" )]
      [XmlElement(ElementName="AppCliSiteDomain_N" )]
      public short gxTpr_Appclisitedomain_N
      {
         get {
            return gxTv_SdtApplication_Appclisitedomain_N ;
         }

         set {
            gxTv_SdtApplication_Appclisitedomain_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclisitedomain_N_SetNull( )
      {
         gxTv_SdtApplication_Appclisitedomain_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisitedomain_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliSiteURL_N" )]
      [XmlElement(ElementName="AppCliSiteURL_N" )]
      public short gxTpr_Appclisiteurl_N
      {
         get {
            return gxTv_SdtApplication_Appclisiteurl_N ;
         }

         set {
            gxTv_SdtApplication_Appclisiteurl_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclisiteurl_N_SetNull( )
      {
         gxTv_SdtApplication_Appclisiteurl_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisiteurl_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliImageURL_N" )]
      [XmlElement(ElementName="AppCliImageURL_N" )]
      public short gxTpr_Appcliimageurl_N
      {
         get {
            return gxTv_SdtApplication_Appcliimageurl_N ;
         }

         set {
            gxTv_SdtApplication_Appcliimageurl_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliimageurl_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliimageurl_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliimageurl_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliUserGUID_N" )]
      [XmlElement(ElementName="AppCliUserGUID_N" )]
      public short gxTpr_Appcliuserguid_N
      {
         get {
            return gxTv_SdtApplication_Appcliuserguid_N ;
         }

         set {
            gxTv_SdtApplication_Appcliuserguid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcliuserguid_N_SetNull( )
      {
         gxTv_SdtApplication_Appcliuserguid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliuserguid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCliDefPrmGUID_N" )]
      [XmlElement(ElementName="AppCliDefPrmGUID_N" )]
      public short gxTpr_Appclidefprmguid_N
      {
         get {
            return gxTv_SdtApplication_Appclidefprmguid_N ;
         }

         set {
            gxTv_SdtApplication_Appclidefprmguid_N = value;
         }

      }

      public void gxTv_SdtApplication_Appclidefprmguid_N_SetNull( )
      {
         gxTv_SdtApplication_Appclidefprmguid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclidefprmguid_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppTypeId_N" )]
      [XmlElement(ElementName="AppTypeId_N" )]
      public short gxTpr_Apptypeid_N
      {
         get {
            return gxTv_SdtApplication_Apptypeid_N ;
         }

         set {
            gxTv_SdtApplication_Apptypeid_N = value;
         }

      }

      public void gxTv_SdtApplication_Apptypeid_N_SetNull( )
      {
         gxTv_SdtApplication_Apptypeid_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Apptypeid_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Flag named for the creation date; separate from the date's own `MinValue` emptiness
      /// convention, and not synchronized with it by any code here.
      /// </summary>
      [SoapElement(ElementName="AppCreDate_N" )]
      [XmlElement(ElementName="AppCreDate_N" )]
      public short gxTpr_Appcredate_N
      {
         get {
            return gxTv_SdtApplication_Appcredate_N ;
         }

         set {
            gxTv_SdtApplication_Appcredate_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcredate_N_SetNull( )
      {
         gxTv_SdtApplication_Appcredate_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcredate_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppCreUser_N" )]
      [XmlElement(ElementName="AppCreUser_N" )]
      public short gxTpr_Appcreuser_N
      {
         get {
            return gxTv_SdtApplication_Appcreuser_N ;
         }

         set {
            gxTv_SdtApplication_Appcreuser_N = value;
         }

      }

      public void gxTv_SdtApplication_Appcreuser_N_SetNull( )
      {
         gxTv_SdtApplication_Appcreuser_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcreuser_N_IsNull( )
      {
         return false ;
      }

      [SoapElement(ElementName="AppUpdDate_N" )]
      [XmlElement(ElementName="AppUpdDate_N" )]
      public short gxTpr_Appupddate_N
      {
         get {
            return gxTv_SdtApplication_Appupddate_N ;
         }

         set {
            gxTv_SdtApplication_Appupddate_N = value;
         }

      }

      public void gxTv_SdtApplication_Appupddate_N_SetNull( )
      {
         gxTv_SdtApplication_Appupddate_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appupddate_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Last `_N` flag; same reset-to-zero and always-false pattern.
      /// </summary>
      [SoapElement(ElementName="AppUpdUser_N" )]
      [XmlElement(ElementName="AppUpdUser_N" )]
      public short gxTpr_Appupduser_N
      {
         get {
            return gxTv_SdtApplication_Appupduser_N ;
         }

         set {
            gxTv_SdtApplication_Appupduser_N = value;
         }

      }

      public void gxTv_SdtApplication_Appupduser_N_SetNull( )
      {
         gxTv_SdtApplication_Appupduser_N = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appupduser_N_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Returns the record to its starting state and wires up its transaction. It first assigns
      /// defaults to the main fields and their `_Z` counterparts (empty strings, `MinValue` dates,
      /// false booleans, zero order). It then clears the serialization helpers and finally creates
      /// and links the companion transaction object.
      /// </summary>
      public void initialize( )
      {
         // Strings start as empty rather than null, so later string operations on a fresh instance
         // do not meet null.
         gxTv_SdtApplication_Appguid = "";
         gxTv_SdtApplication_Appver = "";
         gxTv_SdtApplication_Appname = "";
         gxTv_SdtApplication_Appdsc = "";
         gxTv_SdtApplication_Appcomname = "";
         gxTv_SdtApplication_Appcopyright = "";
         gxTv_SdtApplication_Appcliid = "";
         gxTv_SdtApplication_Appclisecret = "";
         // Dates use `MinValue` as their empty marker, matching what the nullable string
         // properties turn into null.
         gxTv_SdtApplication_Appclirevoked = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplication_Appclilocalloginurl = "";
         gxTv_SdtApplication_Appclisitedomain = "";
         gxTv_SdtApplication_Appclisiteurl = "";
         gxTv_SdtApplication_Appcliimageurl = "";
         gxTv_SdtApplication_Appclienckey = "";
         gxTv_SdtApplication_Appcliuserguid = "";
         gxTv_SdtApplication_Appclidefprmguid = "";
         gxTv_SdtApplication_Appcredate = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplication_Appcreuser = "";
         // Unlike the creation date, the update date starts at the current time from the request
         // context, so a fresh record already carries a non-empty update timestamp.
         gxTv_SdtApplication_Appupddate = DateTimeUtil.Now( context);
         gxTv_SdtApplication_Appupduser = "";
         // Mode starts empty here; the companion's mode is set separately at the end of this
         // method.
         gxTv_SdtApplication_Mode = "";
         // The `_Z` copies are reset to the same empty defaults as the main fields, so both sets
         // start out equal for these fields.
         gxTv_SdtApplication_Appguid_Z = "";
         gxTv_SdtApplication_Appver_Z = "";
         gxTv_SdtApplication_Appname_Z = "";
         gxTv_SdtApplication_Appdsc_Z = "";
         gxTv_SdtApplication_Appcomname_Z = "";
         gxTv_SdtApplication_Appcopyright_Z = "";
         gxTv_SdtApplication_Appcliid_Z = "";
         gxTv_SdtApplication_Appclisecret_Z = "";
         gxTv_SdtApplication_Appclirevoked_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplication_Appclilocalloginurl_Z = "";
         gxTv_SdtApplication_Appclisitedomain_Z = "";
         gxTv_SdtApplication_Appclisiteurl_Z = "";
         gxTv_SdtApplication_Appcliimageurl_Z = "";
         gxTv_SdtApplication_Appclienckey_Z = "";
         gxTv_SdtApplication_Appcliuserguid_Z = "";
         gxTv_SdtApplication_Appclidefprmguid_Z = "";
         gxTv_SdtApplication_Appcredate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplication_Appcreuser_Z = "";
         // Both `_Z` dates go to `MinValue`, so they serialize as null until assigned.
         gxTv_SdtApplication_Appupddate_Z = (DateTime)(DateTime.MinValue);
         gxTv_SdtApplication_Appupduser_Z = "";
         // Boolean options default to false and order to zero.
         gxTv_SdtApplication_Appretmnuoptwithoutprm = false;
         gxTv_SdtApplication_Appaccessreqprm = false;
         gxTv_SdtApplication_Apporder = 0;
         gxTv_SdtApplication_Appisbaseapplication = false;
         gxTv_SdtApplication_Appcliaccessuniquebyuser = false;
         gxTv_SdtApplication_Appcliautoreganomymoususer = false;
         // The type starts at 1 rather than zero, so a new record has a non-zero type before
         // anything is assigned.
         gxTv_SdtApplication_Apptype = 1;
         // Scratch fields used during serialization and date conversion are cleared so nothing
         // carries over from earlier use.
         sTagName = "";
         sDateCnv = "";
         sNumToPad = "";
         datetime_STZ = (DateTime)(DateTime.MinValue);
         IGxSilentTrn obj;
         // Looks up the companion by name in this assembly's loading context, passing the current
         // context to its constructor. The result is cast to `IGxSilentTrn`, so an instance of
         // another type throws `InvalidCastException` here.
         obj = (IGxSilentTrn)(ClassLoader.FindInstance( "application", "Jalnora.Security.API.MySQL.application_bc", new Object[] {context}, constructorCallingAssembly));;
         // The companion is initialized before it is given this record, so its own reset cannot
         // overwrite the link made next.
         obj.initialize();
         // Hands this record to the companion so both refer to the same data.
         obj.SetSDT(this, 1);
         // Registers the companion as this record's transaction; from here on calls routed through
         // the base class reach it.
         setTransaction( obj) ;
         // Insert mode is set last, after registration, so a freshly initialized record starts as
         // a new row.
         obj.SetMode("INS");
      }


      /// <summary>
      /// Subclass of the language item type with no added members, giving the same shape a second
      /// type name; the empty constructor only allows parameterless creation, for example by
      /// serializers.
      /// </summary>
      public class gxTv_SdtApplication_Lng_SdtApplication_Language_80compatibility : SdtApplication_Language
      {
         public gxTv_SdtApplication_Lng_SdtApplication_Language_80compatibility( )
         {
         }
      }

      /// <summary>
      /// Same pattern for the property item type: no new state or behaviour, just an alternate
      /// name.
      /// </summary>
      public class gxTv_SdtApplication_Prop_SdtApplication_Property_80compatibility : SdtApplication_Property
      {
         public gxTv_SdtApplication_Prop_SdtApplication_Property_80compatibility( )
         {
         }
      }

      /// <summary>
      /// Same pattern for the numerator item type; instances behave exactly like the base type.
      /// </summary>
      public class gxTv_SdtApplication_Num_SdtApplication_Numerator_80compatibility : SdtApplication_Numerator
      {
         public gxTv_SdtApplication_Num_SdtApplication_Numerator_80compatibility( )
         {
         }
      }
   }

}
