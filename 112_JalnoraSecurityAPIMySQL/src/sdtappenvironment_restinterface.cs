/*
 * Maps an application environment record to and from a REST data contract by wrapping a
 * SdtAppEnvironment held in the base class. Numeric fields travel as left-trimmed text and are
 * parsed back on write. Dates are converted through DateTimeUtil, and the language list is wrapped
 * in per-item REST interfaces. Before deserialization fills the members, the hook creates an empty
 * wrapped object, because each setter writes straight into it. A hash member is computed lazily
 * from getHash and cached in a private field.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.XML;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"AppEnvironment", Namespace = "jalnora.security")]
   public class SdtAppEnvironment_RESTInterface : GxGenericCollectionItem<SdtAppEnvironment>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppEnvironment_RESTInterface( ) : base()
      {
      }

      public SdtAppEnvironment_RESTInterface( SdtAppEnvironment psdt ) : base(psdt)
      {
      }
      [DataMember( Name = "RepId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Repid
      {
         get {
            // The id is formatted at width 9 with no decimals, then left-trimmed; for example 42
            // becomes "       42" and then "42".
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0)) ;
         }

         set {
            // Text is parsed with "." as the decimal separator, and the cast drops any fractional
            // part, so "7.9" stores 7.
            sdt.gxTpr_Repid = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppId", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Appid
      {
         get {
            // Same text form as RepId, but 12 wide to fit the long id.
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Appid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppEnvId", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appenvid
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appenvid), 12, 0)) ;
         }

         set {
            sdt.gxTpr_Appenvid = (long)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "AppEnvGUID", Order = 3 )]
      [GxSeudo()]
      public  string gxTpr_Appenvguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvguid) ;
         }

         set {
            sdt.gxTpr_Appenvguid = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvSrvHost", Order = 4 )]
      [GxSeudo()]
      public  string gxTpr_Appenvsrvhost
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvsrvhost) ;
         }

         set {
            sdt.gxTpr_Appenvsrvhost = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvSrvPort", Order = 5 )]
      [GxSeudo()]
      public Nullable<int> gxTpr_Appenvsrvport
      {
         get {
            return sdt.gxTpr_Appenvsrvport ;
         }

         set {
            // A null port is stored as 0, so after a round trip a null input reads back as 0
            // rather than null.
            if (value.HasValue)
            {
               sdt.gxTpr_Appenvsrvport = (int)value.Value;
            }
            else
            {
               sdt.gxTpr_Appenvsrvport = (int)(0);
            }
         }

      }

      [DataMember( Name = "AppEnvSrvVirDir", Order = 6 )]
      [GxSeudo()]
      public  string gxTpr_Appenvsrvvirdir
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvsrvvirdir) ;
         }

         set {
            sdt.gxTpr_Appenvsrvvirdir = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvSrvHttps", Order = 7 )]
      [GxSeudo()]
      public bool gxTpr_Appenvsrvhttps
      {
         get {
            return sdt.gxTpr_Appenvsrvhttps ;
         }

         set {
            sdt.gxTpr_Appenvsrvhttps = value;
         }

      }

      [DataMember( Name = "AppEnvSrvPgmPac", Order = 8 )]
      [GxSeudo()]
      public  string gxTpr_Appenvsrvpgmpac
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvsrvpgmpac) ;
         }

         set {
            sdt.gxTpr_Appenvsrvpgmpac = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvSrvPgmExt", Order = 9 )]
      [GxSeudo()]
      public  string gxTpr_Appenvsrvpgmext
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvsrvpgmext) ;
         }

         set {
            sdt.gxTpr_Appenvsrvpgmext = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvName", Order = 10 )]
      [GxSeudo()]
      public  string gxTpr_Appenvname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvname) ;
         }

         set {
            sdt.gxTpr_Appenvname = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvOrder", Order = 11 )]
      [GxSeudo()]
      public  string gxTpr_Appenvorder
      {
         get {
            return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appenvorder), 9, 0)) ;
         }

         set {
            sdt.gxTpr_Appenvorder = (int)(NumberUtil.Val( value, "."));
         }

      }

      [DataMember( Name = "Lng", Order = 12 )]
      public GxGenericCollection<SdtAppEnvironment_Language_RESTInterface> gxTpr_Lng
      {
         get {
            // Each read builds a new wrapper collection over the wrapped language list, so every
            // item is exposed as a SdtAppEnvironment_Language_RESTInterface.
            return new GxGenericCollection<SdtAppEnvironment_Language_RESTInterface>(sdt.gxTpr_Lng) ;
         }

         set {
            // The incoming collection's LoadCollection is handed the wrapped language list; a null
            // value would throw here.
            value.LoadCollection(sdt.gxTpr_Lng);
         }

      }

      [DataMember( Name = "AppEnvCreDate", Order = 13 )]
      [GxSeudo()]
      public  string gxTpr_Appenvcredate
      {
         get {
            // Timestamps cross the contract as text produced by TToC2; the setter parses them back
            // with CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Appenvcredate) ;
         }

         set {
            sdt.gxTpr_Appenvcredate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppEnvCreUser", Order = 14 )]
      [GxSeudo()]
      public  string gxTpr_Appenvcreuser
      {
         get {
            // Unlike the other string members, the user fields are returned without
            // right-trimming.
            return sdt.gxTpr_Appenvcreuser ;
         }

         set {
            sdt.gxTpr_Appenvcreuser = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvUpdDate", Order = 15 )]
      [GxSeudo()]
      public  string gxTpr_Appenvupddate
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Appenvupddate) ;
         }

         set {
            sdt.gxTpr_Appenvupddate = DateTimeUtil.CToT2( value);
         }

      }

      [DataMember( Name = "AppEnvUpdUser", Order = 16 )]
      [GxSeudo()]
      public  string gxTpr_Appenvupduser
      {
         get {
            return sdt.gxTpr_Appenvupduser ;
         }

         set {
            sdt.gxTpr_Appenvupduser = (string)(value);
         }

      }

      public SdtAppEnvironment sdt
      {
         get {
            return (SdtAppEnvironment)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppEnvironment() ;
         }
      }

      [DataMember( Name = "gx_md5_hash", Order = 44 )]
      public string Hash
      {
         get {
            // The hash is computed only while no value is cached; later reads reuse it, and a
            // value assigned through the setter is returned without recomputation.
            if ( StringUtil.StrCmp(md5Hash, null) == 0 )
            {
               md5Hash = (string)(getHash());
            }
            return md5Hash ;
         }

         set {
            md5Hash = (string)(value);
         }

      }

      /// <summary>
      /// Cache behind Hash; it stays null until Hash is read or set.
      /// </summary>
      private string md5Hash ;
   }
}
