using System;
using System.Security;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus;
using GeneXus.Application;
using GeneXus.Cache;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Reorg;
using GeneXus.Resources;
using GeneXus.Search;
using GeneXus.Utils;
using GeneXus.Web;
using GeneXus.WebControls;
using GeneXus.WebServices;
using GeneXus.WebServices.WSAddress;
using GeneXus.WebServices.WSSecurity;
using GeneXus.WebServices.WSSecurity.Token;
using GeneXus.WebServices.WSSecurity.X509;
using GeneXus.WebServices.WSSecurity.Xml;
using GeneXus.WebServices.WSSecurity.Xml.AlgorithmSuiteQuery;
using Jalnora.Security.API.DynamicCall;
namespace Jalnora.Security.API.MySQL
{
   public partial class SdtApplication : GxSilentTrnSdt, IRequiresSessionState
   {
      /// <summary>
      /// Serialized view of the Lng collection. XmlArray writes it under a Lng element with one
      /// Application.Language child per item, and XmlArrayItem tells the serializer to build
      /// SdtApplication_Language objects for those children when reading.
      /// </summary>
      [SoapElement( ElementName = "Lng" )]
      [XmlArray( ElementName = "Lng"  )]
      [XmlArrayItem(Type= typeof( SdtApplication_Language ), ElementName= "Application.Language"  , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Lng_GxSilentTrnGridCollection
      {
         get {
            // Any read while the field is null, including a read made by a serializer, replaces
            // the null with an empty collection. As a result this getter never returns null, and
            // Lng_IsNull turns false as soon as it runs.
            if ( gxTv_SdtApplication_Lng == null )
            {
               // The constructor repeats the element name Application.Language and the type name
               // SdtApplication_Language from the attributes above. The same call appears three
               // times for this field, and all three must stay identical or reads through
               // different accessors would build differently configured collections.
               gxTv_SdtApplication_Lng = new GxSilentTrnGridCollection( context, "Application.Language", "jalnora.security", "SdtApplication_Language", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Lng ;
         }
         set {
            // The setter first fills a null field and then overwrites it with the incoming value,
            // so the end result equals a plain assignment. Passing null leaves the field null
            // until the next read recreates an empty collection.
            if ( gxTv_SdtApplication_Lng == null )
            {
               gxTv_SdtApplication_Lng = new GxSilentTrnGridCollection( context, "Application.Language", "jalnora.security", "SdtApplication_Language", "Jalnora.Security.API.MySQL"  );
            }
            gxTv_SdtApplication_Lng = value;
         }
      }

      /// <summary>
      /// Code-facing twin of the property above, hidden from XML and SOAP so the Lng element is
      /// written only once. It shares the same field and the same lazy creation on read.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Lng
      {
         get {
            if ( gxTv_SdtApplication_Lng == null )
            {
               gxTv_SdtApplication_Lng = new GxSilentTrnGridCollection( context, "Application.Language", "jalnora.security", "SdtApplication_Language", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Lng ;
         }
         // Assigns directly. A null value makes Lng_IsNull report true until either getter runs
         // again.
         set
         {
            gxTv_SdtApplication_Lng = value;
         }
      }

      /// <summary>
      /// Drops the collection reference instead of clearing its items. The next read through either
      /// Lng property builds a fresh, empty collection, so items held before this call are no
      /// longer reachable through this object, although another holder of the old reference keeps
      /// them.
      /// </summary>
      public void gxTv_SdtApplication_Lng_SetNull( )
      {
         gxTv_SdtApplication_Lng = null;
         return  ;
      }

      /// <summary>
      /// True only while the field is null, meaning after SetNull or a null assignment and before
      /// any getter runs. Example: call SetNull and IsNull gives true; read gxTpr_Lng once and
      /// IsNull gives false, even though the new collection has zero items.
      /// </summary>
      public bool gxTv_SdtApplication_Lng_IsNull( )
      {
         if ( gxTv_SdtApplication_Lng == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Serialized view of the Prop collection, built the same way as Lng. Items are written as
      /// Application.Property elements under Prop and read back as SdtApplication_Property objects.
      /// </summary>
      [SoapElement( ElementName = "Prop" )]
      [XmlArray( ElementName = "Prop"  )]
      [XmlArrayItem(Type= typeof( SdtApplication_Property ), ElementName= "Application.Property"  , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Prop_GxSilentTrnGridCollection
      {
         get {
            // An empty collection is created on demand, so callers may add items through this
            // property without checking for null first.
            if ( gxTv_SdtApplication_Prop == null )
            {
               gxTv_SdtApplication_Prop = new GxSilentTrnGridCollection( context, "Application.Property", "jalnora.security", "SdtApplication_Property", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Prop ;
         }
         set {
            // The collection made here is replaced immediately by the incoming value, so assigning
            // null leaves the field null.
            if ( gxTv_SdtApplication_Prop == null )
            {
               gxTv_SdtApplication_Prop = new GxSilentTrnGridCollection( context, "Application.Property", "jalnora.security", "SdtApplication_Property", "Jalnora.Security.API.MySQL"  );
            }
            gxTv_SdtApplication_Prop = value;
         }
      }

      /// <summary>
      /// Typed access to the Prop collection, excluded from serialization so that only the Prop
      /// array appears in the XML. It shares the field and the lazy creation on read.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Prop
      {
         get {
            if ( gxTv_SdtApplication_Prop == null )
            {
               gxTv_SdtApplication_Prop = new GxSilentTrnGridCollection( context, "Application.Property", "jalnora.security", "SdtApplication_Property", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Prop ;
         }
         set
         {
            gxTv_SdtApplication_Prop = value;
         }
      }

      /// <summary>
      /// Nulls the reference. A later read of either Prop property restores an empty collection,
      /// not the old items.
      /// </summary>
      public void gxTv_SdtApplication_Prop_SetNull( )
      {
         gxTv_SdtApplication_Prop = null;
         return  ;
      }

      /// <summary>
      /// Reports true only between a null assignment or SetNull and the next read of either Prop
      /// property.
      /// </summary>
      public bool gxTv_SdtApplication_Prop_IsNull( )
      {
         if ( gxTv_SdtApplication_Prop == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// Serialized view of the Num collection. Items are written as Application.Numerator children
      /// of a Num element and read back as SdtApplication_Numerator objects.
      /// </summary>
      [SoapElement( ElementName = "Num" )]
      [XmlArray( ElementName = "Num"  )]
      [XmlArrayItem(Type= typeof( SdtApplication_Numerator ), ElementName= "Application.Numerator"  , IsNullable=false)]
      public GxSilentTrnGridCollection gxTpr_Num_GxSilentTrnGridCollection
      {
         get {
            // Lazy creation follows the same pattern as Lng and Prop, so a read of the Num
            // property never returns null.
            if ( gxTv_SdtApplication_Num == null )
            {
               gxTv_SdtApplication_Num = new GxSilentTrnGridCollection( context, "Application.Numerator", "jalnora.security", "SdtApplication_Numerator", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Num ;
         }
         set {
            if ( gxTv_SdtApplication_Num == null )
            {
               gxTv_SdtApplication_Num = new GxSilentTrnGridCollection( context, "Application.Numerator", "jalnora.security", "SdtApplication_Numerator", "Jalnora.Security.API.MySQL"  );
            }
            gxTv_SdtApplication_Num = value;
         }
      }

      /// <summary>
      /// Typed twin of the Num collection, hidden from XML and SOAP and backed by the same field.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public GxSilentTrnGridCollection gxTpr_Num
      {
         get {
            if ( gxTv_SdtApplication_Num == null )
            {
               gxTv_SdtApplication_Num = new GxSilentTrnGridCollection( context, "Application.Numerator", "jalnora.security", "SdtApplication_Numerator", "Jalnora.Security.API.MySQL"  );
            }
            return gxTv_SdtApplication_Num ;
         }
         set
         {
            gxTv_SdtApplication_Num = value;
         }
      }

      /// <summary>
      /// Clears the reference only. Reading gxTpr_Num afterwards yields a new empty collection.
      /// </summary>
      public void gxTv_SdtApplication_Num_SetNull( )
      {
         gxTv_SdtApplication_Num = null;
         return  ;
      }

      /// <summary>
      /// True while the field is null, which lasts only until the next read of either Num property.
      /// </summary>
      public bool gxTv_SdtApplication_Num_IsNull( )
      {
         if ( gxTv_SdtApplication_Num == null )
         {
            return true ;
         }
         return false ;
      }

      /// <summary>
      /// String form of AppCreDate used for XML and SOAP. DateTime.MinValue stands for "no value":
      /// the getter turns it into null, which IsNullable=true lets the serializer write as a nil
      /// element, and any other date is formatted through GxDatetimeString.
      /// </summary>
      [SoapElement( ElementName = "AppCreDate" )]
      [XmlElement( ElementName = "AppCreDate" , IsNullable=true )]
      public string gxTpr_Appcredate_Nullable
      {
         get {
            if ( gxTv_SdtApplication_Appcredate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtApplication_Appcredate).value ;
         }
         set {
            // The flag is cleared before the incoming string is checked, so it is cleared even
            // when the string is null. Reading a nil AppCreDate element therefore leaves the date
            // at MinValue, and Appcredate_IsNull returns false; only SetNull sets the flag to 1.
            gxTv_SdtApplication_Appcredate_N = 0;
            // A null string and GxDatetimeString.NullValue both map to MinValue, and any other
            // text goes to DateTime.Parse. Parse throws FormatException on text it cannot read, in
            // which case the date keeps its previous value while the flag has already become 0.
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtApplication_Appcredate = DateTime.MinValue;
            else
               gxTv_SdtApplication_Appcredate = DateTime.Parse( value);
         }
      }

      /// <summary>
      /// Typed access for code to the same field as the string property. It also clears _N, so any
      /// assignment marks the value as present, MinValue included.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public DateTime gxTpr_Appcredate
      {
         get {
            return gxTv_SdtApplication_Appcredate ;
         }
         set {
            gxTv_SdtApplication_Appcredate_N = 0;
            gxTv_SdtApplication_Appcredate = value;
         }
      }

      /// <summary>
      /// Sets _N to 1 and the date to MinValue. After this call IsNull returns true and the string
      /// getter returns null.
      /// </summary>
      public void gxTv_SdtApplication_Appcredate_SetNull( )
      {
         gxTv_SdtApplication_Appcredate_N = 1;
         gxTv_SdtApplication_Appcredate = DateTime.MinValue;
         return  ;
      }

      /// <summary>
      /// Decided by the _N flag alone, not by the date. A date set to MinValue through either
      /// setter still reports false here.
      /// </summary>
      public bool gxTv_SdtApplication_Appcredate_IsNull( )
      {
         return (gxTv_SdtApplication_Appcredate_N==1) ;
      }

      /// <summary>
      /// Plain string element. Every assignment clears _N, including an assignment of null or an
      /// empty string.
      /// </summary>
      [SoapElement( ElementName = "AppCreUser" )]
      [XmlElement( ElementName = "AppCreUser"   )]
      public string gxTpr_Appcreuser
      {
         get {
            return gxTv_SdtApplication_Appcreuser ;
         }
         set {
            gxTv_SdtApplication_Appcreuser_N = 0;
            gxTv_SdtApplication_Appcreuser = (string)(value);
         }
      }

      /// <summary>
      /// Sets _N to 1 and the text to an empty string, so a read after SetNull gives "" rather than
      /// null.
      /// </summary>
      public void gxTv_SdtApplication_Appcreuser_SetNull( )
      {
         gxTv_SdtApplication_Appcreuser_N = 1;
         gxTv_SdtApplication_Appcreuser = "";
         return  ;
      }

      /// <summary>
      /// Only the flag decides. An empty string written through the setter reports false.
      /// </summary>
      public bool gxTv_SdtApplication_Appcreuser_IsNull( )
      {
         return (gxTv_SdtApplication_Appcreuser_N==1) ;
      }

      /// <summary>
      /// String form of AppUpdDate, with the same MinValue-to-null mapping and the same
      /// GxDatetimeString formatting as AppCreDate.
      /// </summary>
      [SoapElement( ElementName = "AppUpdDate" )]
      [XmlElement( ElementName = "AppUpdDate" , IsNullable=true )]
      public string gxTpr_Appupddate_Nullable
      {
         get {
            if ( gxTv_SdtApplication_Appupddate == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtApplication_Appupddate).value ;
         }
         set {
            // The flag is cleared before the null check, so a nil element read from XML still
            // leaves Appupddate_IsNull false.
            gxTv_SdtApplication_Appupddate_N = 0;
            // Null and GxDatetimeString.NullValue become MinValue. Other text goes through
            // DateTime.Parse, which throws FormatException on unreadable input after the flag is
            // already 0.
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtApplication_Appupddate = DateTime.MinValue;
            else
               gxTv_SdtApplication_Appupddate = DateTime.Parse( value);
         }
      }

      /// <summary>
      /// Typed twin of AppUpdDate. Any assignment clears the _N flag.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public DateTime gxTpr_Appupddate
      {
         get {
            return gxTv_SdtApplication_Appupddate ;
         }
         set {
            gxTv_SdtApplication_Appupddate_N = 0;
            gxTv_SdtApplication_Appupddate = value;
         }
      }

      /// <summary>
      /// Sets the flag to 1 and resets the date to MinValue, so IsNull and the string getter both
      /// report the value as absent.
      /// </summary>
      public void gxTv_SdtApplication_Appupddate_SetNull( )
      {
         gxTv_SdtApplication_Appupddate_N = 1;
         gxTv_SdtApplication_Appupddate = DateTime.MinValue;
         return  ;
      }

      /// <summary>
      /// Reads the flag only. The date value does not affect the result.
      /// </summary>
      public bool gxTv_SdtApplication_Appupddate_IsNull( )
      {
         return (gxTv_SdtApplication_Appupddate_N==1) ;
      }

      /// <summary>
      /// String element with the same flag handling as AppCreUser: every set clears _N.
      /// </summary>
      [SoapElement( ElementName = "AppUpdUser" )]
      [XmlElement( ElementName = "AppUpdUser"   )]
      public string gxTpr_Appupduser
      {
         get {
            return gxTv_SdtApplication_Appupduser ;
         }
         set {
            gxTv_SdtApplication_Appupduser_N = 0;
            gxTv_SdtApplication_Appupduser = (string)(value);
         }
      }

      /// <summary>
      /// Flags the value as null and stores an empty string.
      /// </summary>
      public void gxTv_SdtApplication_Appupduser_SetNull( )
      {
         gxTv_SdtApplication_Appupduser_N = 1;
         gxTv_SdtApplication_Appupduser = "";
         return  ;
      }

      /// <summary>
      /// True only after SetNull and before the next assignment through the setter.
      /// </summary>
      public bool gxTv_SdtApplication_Appupduser_IsNull( )
      {
         return (gxTv_SdtApplication_Appupduser_N==1) ;
      }

      /// <summary>
      /// Mode has no null flag. SetNull stores an empty string and IsNull is fixed at false, so a
      /// reset Mode cannot be told apart from one assigned an empty string.
      /// </summary>
      [SoapElement( ElementName = "Mode" )]
      [XmlElement( ElementName = "Mode"   )]
      public string gxTpr_Mode
      {
         get {
            return gxTv_SdtApplication_Mode ;
         }
         set {
            gxTv_SdtApplication_Mode = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Mode_SetNull( )
      {
         gxTv_SdtApplication_Mode = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Mode_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// A short value with no null flag. SetNull resets it to 0 and IsNull never reports true.
      /// </summary>
      [SoapElement( ElementName = "Initialized" )]
      [XmlElement( ElementName = "Initialized"  )]
      public short gxTpr_Initialized
      {
         get {
            return gxTv_SdtApplication_Initialized ;
         }
         set {
            gxTv_SdtApplication_Initialized = (short)(value);
         }
      }

      public void gxTv_SdtApplication_Initialized_SetNull( )
      {
         gxTv_SdtApplication_Initialized = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Initialized_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// From here on, each _Z-suffixed value follows one pattern: a serialized get/set that stores
      /// the value as given, a SetNull that writes the type's default (0, an empty string, false or
      /// DateTime.MinValue), and an IsNull that returns false. Example: after
      /// gxTv_SdtApplication_Repid_Z_SetNull, gxTpr_Repid_Z reads 0 and Repid_Z_IsNull still
      /// returns false.
      /// </summary>
      [SoapElement( ElementName = "RepId_Z" )]
      [XmlElement( ElementName = "RepId_Z"  )]
      public int gxTpr_Repid_Z
      {
         get {
            return gxTv_SdtApplication_Repid_Z ;
         }
         set {
            gxTv_SdtApplication_Repid_Z = (int)(value);
         }
      }

      public void gxTv_SdtApplication_Repid_Z_SetNull( )
      {
         gxTv_SdtApplication_Repid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Repid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Held as a long, unlike RepId_Z, which is an int. SetNull writes 0.
      /// </summary>
      [SoapElement( ElementName = "AppId_Z" )]
      [XmlElement( ElementName = "AppId_Z"  )]
      public long gxTpr_Appid_Z
      {
         get {
            return gxTv_SdtApplication_Appid_Z ;
         }
         set {
            gxTv_SdtApplication_Appid_Z = (long)(value);
         }
      }

      public void gxTv_SdtApplication_Appid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value. SetNull writes an empty string, but a null passed to the setter is stored as
      /// null because the cast performs no conversion.
      /// </summary>
      [SoapElement( ElementName = "AppGUID_Z" )]
      [XmlElement( ElementName = "AppGUID_Z"   )]
      public string gxTpr_Appguid_Z
      {
         get {
            return gxTv_SdtApplication_Appguid_Z ;
         }
         set {
            gxTv_SdtApplication_Appguid_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appguid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appguid_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appguid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same string pattern: an empty string after SetNull, with no flag recording that SetNull
      /// ran.
      /// </summary>
      [SoapElement( ElementName = "AppVer_Z" )]
      [XmlElement( ElementName = "AppVer_Z"   )]
      public string gxTpr_Appver_Z
      {
         get {
            return gxTv_SdtApplication_Appver_Z ;
         }
         set {
            gxTv_SdtApplication_Appver_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appver_Z_SetNull( )
      {
         gxTv_SdtApplication_Appver_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appver_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppName_Z" )]
      [XmlElement( ElementName = "AppName_Z"   )]
      public string gxTpr_Appname_Z
      {
         get {
            return gxTv_SdtApplication_Appname_Z ;
         }
         set {
            gxTv_SdtApplication_Appname_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appname_Z_SetNull( )
      {
         gxTv_SdtApplication_Appname_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appname_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value. After SetNull it reads "", the same result as assigning "".
      /// </summary>
      [SoapElement( ElementName = "AppDsc_Z" )]
      [XmlElement( ElementName = "AppDsc_Z"   )]
      public string gxTpr_Appdsc_Z
      {
         get {
            return gxTv_SdtApplication_Appdsc_Z ;
         }
         set {
            gxTv_SdtApplication_Appdsc_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appdsc_Z_SetNull( )
      {
         gxTv_SdtApplication_Appdsc_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appdsc_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Held as a long. A reset value of 0 is indistinguishable from an assigned 0.
      /// </summary>
      [SoapElement( ElementName = "AppCurEnvId_Z" )]
      [XmlElement( ElementName = "AppCurEnvId_Z"  )]
      public long gxTpr_Appcurenvid_Z
      {
         get {
            return gxTv_SdtApplication_Appcurenvid_Z ;
         }
         set {
            gxTv_SdtApplication_Appcurenvid_Z = (long)(value);
         }
      }

      public void gxTv_SdtApplication_Appcurenvid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcurenvid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcurenvid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Held as an int. SetNull writes 0, and IsNull ignores the stored number.
      /// </summary>
      [SoapElement( ElementName = "AppCurEnvOrder_Z" )]
      [XmlElement( ElementName = "AppCurEnvOrder_Z"  )]
      public int gxTpr_Appcurenvorder_Z
      {
         get {
            return gxTv_SdtApplication_Appcurenvorder_Z ;
         }
         set {
            gxTv_SdtApplication_Appcurenvorder_Z = (int)(value);
         }
      }

      public void gxTv_SdtApplication_Appcurenvorder_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcurenvorder_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcurenvorder_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value following the same empty-string reset.
      /// </summary>
      [SoapElement( ElementName = "AppComName_Z" )]
      [XmlElement( ElementName = "AppComName_Z"   )]
      public string gxTpr_Appcomname_Z
      {
         get {
            return gxTv_SdtApplication_Appcomname_Z ;
         }
         set {
            gxTv_SdtApplication_Appcomname_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appcomname_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcomname_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appcomname_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppCopyright_Z" )]
      [XmlElement( ElementName = "AppCopyright_Z"   )]
      public string gxTpr_Appcopyright_Z
      {
         get {
            return gxTv_SdtApplication_Appcopyright_Z ;
         }
         set {
            gxTv_SdtApplication_Appcopyright_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appcopyright_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcopyright_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appcopyright_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Held as a long with 0 after SetNull. IsNull reports false for every stored value, 0
      /// included.
      /// </summary>
      [SoapElement( ElementName = "AppParAppId_Z" )]
      [XmlElement( ElementName = "AppParAppId_Z"  )]
      public long gxTpr_Appparappid_Z
      {
         get {
            return gxTv_SdtApplication_Appparappid_Z ;
         }
         set {
            gxTv_SdtApplication_Appparappid_Z = (long)(value);
         }
      }

      public void gxTv_SdtApplication_Appparappid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appparappid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appparappid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same long pattern as AppParAppId_Z: SetNull writes 0.
      /// </summary>
      [SoapElement( ElementName = "AppBaseAppId_Z" )]
      [XmlElement( ElementName = "AppBaseAppId_Z"  )]
      public long gxTpr_Appbaseappid_Z
      {
         get {
            return gxTv_SdtApplication_Appbaseappid_Z ;
         }
         set {
            gxTv_SdtApplication_Appbaseappid_Z = (long)(value);
         }
      }

      public void gxTv_SdtApplication_Appbaseappid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appbaseappid_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Appbaseappid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// The bool values in this group reset to false in SetNull, the same value an explicit
      /// assignment of false leaves, so a reset cannot be told from an explicit false.
      /// </summary>
      [SoapElement( ElementName = "AppRetMnuOptWithoutPrm_Z" )]
      [XmlElement( ElementName = "AppRetMnuOptWithoutPrm_Z"  )]
      public bool gxTpr_Appretmnuoptwithoutprm_Z
      {
         get {
            return gxTv_SdtApplication_Appretmnuoptwithoutprm_Z ;
         }
         set {
            gxTv_SdtApplication_Appretmnuoptwithoutprm_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appretmnuoptwithoutprm_Z_SetNull( )
      {
         gxTv_SdtApplication_Appretmnuoptwithoutprm_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appretmnuoptwithoutprm_Z_IsNull( )
      {
         return false ;
      }

      [SoapElement( ElementName = "AppAccessReqPrm_Z" )]
      [XmlElement( ElementName = "AppAccessReqPrm_Z"  )]
      public bool gxTpr_Appaccessreqprm_Z
      {
         get {
            return gxTv_SdtApplication_Appaccessreqprm_Z ;
         }
         set {
            gxTv_SdtApplication_Appaccessreqprm_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appaccessreqprm_Z_SetNull( )
      {
         gxTv_SdtApplication_Appaccessreqprm_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appaccessreqprm_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Held as an int. SetNull writes 0.
      /// </summary>
      [SoapElement( ElementName = "AppOrder_Z" )]
      [XmlElement( ElementName = "AppOrder_Z"  )]
      public int gxTpr_Apporder_Z
      {
         get {
            return gxTv_SdtApplication_Apporder_Z ;
         }
         set {
            gxTv_SdtApplication_Apporder_Z = (int)(value);
         }
      }

      public void gxTv_SdtApplication_Apporder_Z_SetNull( )
      {
         gxTv_SdtApplication_Apporder_Z = 0;
         return  ;
      }

      public bool gxTv_SdtApplication_Apporder_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// bool value. SetNull writes false, and IsNull returns false.
      /// </summary>
      [SoapElement( ElementName = "AppIsBaseApplication_Z" )]
      [XmlElement( ElementName = "AppIsBaseApplication_Z"  )]
      public bool gxTpr_Appisbaseapplication_Z
      {
         get {
            return gxTv_SdtApplication_Appisbaseapplication_Z ;
         }
         set {
            gxTv_SdtApplication_Appisbaseapplication_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appisbaseapplication_Z_SetNull( )
      {
         gxTv_SdtApplication_Appisbaseapplication_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appisbaseapplication_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value written under the AppCliId_Z element. SetNull writes "".
      /// </summary>
      [SoapElement( ElementName = "AppCliId_Z" )]
      [XmlElement( ElementName = "AppCliId_Z"   )]
      public string gxTpr_Appcliid_Z
      {
         get {
            return gxTv_SdtApplication_Appcliid_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliid_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliid_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliid_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Serialized like the other string values here, under the AppCliSecret_Z element. SetNull
      /// writes an empty string.
      /// </summary>
      [SoapElement( ElementName = "AppCliSecret_Z" )]
      [XmlElement( ElementName = "AppCliSecret_Z"   )]
      public string gxTpr_Appclisecret_Z
      {
         get {
            return gxTv_SdtApplication_Appclisecret_Z ;
         }
         set {
            gxTv_SdtApplication_Appclisecret_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appclisecret_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclisecret_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisecret_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// bool value with the usual false-on-reset behaviour.
      /// </summary>
      [SoapElement( ElementName = "AppCliAccessUniqueByUser_Z" )]
      [XmlElement( ElementName = "AppCliAccessUniqueByUser_Z"  )]
      public bool gxTpr_Appcliaccessuniquebyuser_Z
      {
         get {
            return gxTv_SdtApplication_Appcliaccessuniquebyuser_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliaccessuniquebyuser_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliaccessuniquebyuser_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliaccessuniquebyuser_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliaccessuniquebyuser_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String form of AppCliRevoked_Z for XML and SOAP. The getter maps DateTime.MinValue to
      /// null, and the setter maps null or GxDatetimeString.NullValue back to MinValue. Unlike
      /// AppCreDate and AppUpdDate there is no _N flag, so MinValue alone represents the empty
      /// state.
      /// </summary>
      [SoapElement( ElementName = "AppCliRevoked_Z" )]
      [XmlElement( ElementName = "AppCliRevoked_Z" , IsNullable=true )]
      public string gxTpr_Appclirevoked_Z_Nullable
      {
         get {
            if ( gxTv_SdtApplication_Appclirevoked_Z == DateTime.MinValue)
               return null;
            return new GxDatetimeString(gxTv_SdtApplication_Appclirevoked_Z).value ;
         }
         set {
            // Other text goes through DateTime.Parse. On text it cannot read, Parse throws
            // FormatException and the field keeps its previous date.
            if (value == null || value == GxDatetimeString.NullValue )
               gxTv_SdtApplication_Appclirevoked_Z = DateTime.MinValue;
            else
               gxTv_SdtApplication_Appclirevoked_Z = DateTime.Parse( value);
         }
      }

      /// <summary>
      /// Typed twin hidden from serialization. Assigning MinValue here makes the string property
      /// above return null.
      /// </summary>
      [System.Xml.Serialization.XmlIgnore]
      [SoapIgnore]
      public DateTime gxTpr_Appclirevoked_Z
      {
         get {
            return gxTv_SdtApplication_Appclirevoked_Z ;
         }
         set {
            gxTv_SdtApplication_Appclirevoked_Z = value;
         }
      }

      /// <summary>
      /// Resets to MinValue, which the string getter turns into null, while IsNull below still
      /// returns false.
      /// </summary>
      public void gxTv_SdtApplication_Appclirevoked_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclirevoked_Z = DateTime.MinValue;
         return  ;
      }

      public bool gxTv_SdtApplication_Appclirevoked_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// bool value. SetNull writes false.
      /// </summary>
      [SoapElement( ElementName = "AppCliAllowRemoteAuth_Z" )]
      [XmlElement( ElementName = "AppCliAllowRemoteAuth_Z"  )]
      public bool gxTpr_Appcliallowremoteauth_Z
      {
         get {
            return gxTv_SdtApplication_Appcliallowremoteauth_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliallowremoteauth_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliallowremoteauth_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowremoteauth_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowremoteauth_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same bool pattern: a reset leaves false.
      /// </summary>
      [SoapElement( ElementName = "AppCliAllowGetUserRoles_Z" )]
      [XmlElement( ElementName = "AppCliAllowGetUserRoles_Z"  )]
      public bool gxTpr_Appcliallowgetuserroles_Z
      {
         get {
            return gxTv_SdtApplication_Appcliallowgetuserroles_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliallowgetuserroles_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliallowgetuserroles_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowgetuserroles_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowgetuserroles_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// bool value that resets to false, the same as the other flags in this group.
      /// </summary>
      [SoapElement( ElementName = "AppCliAllowGetUserAdditionalData_Z" )]
      [XmlElement( ElementName = "AppCliAllowGetUserAdditionalData_Z"  )]
      public bool gxTpr_Appcliallowgetuseradditionaldata_Z
      {
         get {
            return gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z = (bool)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z = false;
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliallowgetuseradditionaldata_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value. SetNull writes an empty string, and the setter stores whatever reference it
      /// is given.
      /// </summary>
      [SoapElement( ElementName = "AppCliLocalLoginURL_Z" )]
      [XmlElement( ElementName = "AppCliLocalLoginURL_Z"   )]
      public string gxTpr_Appclilocalloginurl_Z
      {
         get {
            return gxTv_SdtApplication_Appclilocalloginurl_Z ;
         }
         set {
            gxTv_SdtApplication_Appclilocalloginurl_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appclilocalloginurl_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclilocalloginurl_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclilocalloginurl_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value with an empty-string reset.
      /// </summary>
      [SoapElement( ElementName = "AppCliSiteDomain_Z" )]
      [XmlElement( ElementName = "AppCliSiteDomain_Z"   )]
      public string gxTpr_Appclisitedomain_Z
      {
         get {
            return gxTv_SdtApplication_Appclisitedomain_Z ;
         }
         set {
            gxTv_SdtApplication_Appclisitedomain_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appclisitedomain_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclisitedomain_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisitedomain_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Same string pattern as the other _Z strings.
      /// </summary>
      [SoapElement( ElementName = "AppCliSiteURL_Z" )]
      [XmlElement( ElementName = "AppCliSiteURL_Z"   )]
      public string gxTpr_Appclisiteurl_Z
      {
         get {
            return gxTv_SdtApplication_Appclisiteurl_Z ;
         }
         set {
            gxTv_SdtApplication_Appclisiteurl_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appclisiteurl_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclisiteurl_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclisiteurl_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value. SetNull writes "".
      /// </summary>
      [SoapElement( ElementName = "AppCliImageURL_Z" )]
      [XmlElement( ElementName = "AppCliImageURL_Z"   )]
      public string gxTpr_Appcliimageurl_Z
      {
         get {
            return gxTv_SdtApplication_Appcliimageurl_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliimageurl_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliimageurl_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliimageurl_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appcliimageurl_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// String value serialized under AppCliEncKey_Z. SetNull writes an empty string.
      /// </summary>
      [SoapElement( ElementName = "AppCliEncKey_Z" )]
      [XmlElement( ElementName = "AppCliEncKey_Z"   )]
      public string gxTpr_Appclienckey_Z
      {
         get {
            return gxTv_SdtApplication_Appclienckey_Z ;
         }
         set {
            gxTv_SdtApplication_Appclienckey_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appclienckey_Z_SetNull( )
      {
         gxTv_SdtApplication_Appclienckey_Z = "";
         return  ;
      }

      public bool gxTv_SdtApplication_Appclienckey_Z_IsNull( )
      {
         return false ;
      }

      /// <summary>
      /// Last string in the _Z group. It follows the same set and reset pattern as the others.
      /// </summary>
      [SoapElement( ElementName = "AppCliUserGUID_Z" )]
      [XmlElement( ElementName = "AppCliUserGUID_Z"   )]
      public string gxTpr_Appcliuserguid_Z
      {
         get {
            return gxTv_SdtApplication_Appcliuserguid_Z ;
         }
         set {
            gxTv_SdtApplication_Appcliuserguid_Z = (string)(value);
         }
      }

      public void gxTv_SdtApplication_Appcliuserguid_Z_SetNull( )
      {
         gxTv_SdtApplication_Appcliuserguid_Z = "";
         return  ;
      }

      /// <summary>
      /// Like the other IsNull methods in this group, the answer does not depend on the stored
      /// text, empty or not.
      /// </summary>
      public bool gxTv_SdtApplication_Appcliuserguid_Z_IsNull( )
      {
         return false ;
      }

   }

}
