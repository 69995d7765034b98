/*
 * Exposes a user application parameter as a REST data contract by wrapping an SdtUserAppPrm object
 * and passing every member through to it. Numeric ids are sent as trimmed decimal text and parsed
 * back with "." as the decimal separator, padded strings are right-trimmed on read, and date-times
 * are converted to and from text. Its Prop member nests a collection of
 * SdtUserAppPrm_Property_RESTInterface wrappers over the parameter's property list. A hash member
 * is computed on first read and cached, and a deserialization hook makes sure the wrapped object
 * exists before setters run.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using System.Runtime.Serialization;
using System.Web.SessionState;
using Jalnora.Security.API.MySQL;

namespace Jalnora.Security.API.MySQL
{ 
   [DataContract(Name=@"UserAppPrm", Namespace="jalnora.security")]
   public class SdtUserAppPrm_RESTInterface : GxGenericCollectionItem<SdtUserAppPrm>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtUserAppPrm_RESTInterface( ): base()
      {
      }

      public SdtUserAppPrm_RESTInterface( SdtUserAppPrm psdt ): base(psdt)
      {
      }

        /// <summary>
        /// Formatted to width 9 with no decimals, then left-trimmed, so a RepId of 42 is sent as
        /// "42" rather than a padded string.
        /// </summary>
        [GxSeudo()]
        [DataMember( Name="RepId" , Order=0 )]
        public string gxTpr_Repid
        {
           get {
                  return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Repid), 9, 0) );
           }

           // Incoming text is parsed with "." as the decimal separator and cast to int, so any
           // fractional part is dropped by the cast.
           set {
                  sdt.gxTpr_Repid= (int)(NumberUtil.Val( value, "."));
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserGUID" , Order=1 )]
        public string gxTpr_Userguid
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Userguid);
           }

           set {
                   sdt.gxTpr_Userguid = value;
           }

        }

        /// <summary>
        /// Same scheme as RepId, but width 12 and a long, so larger ids fit.
        /// </summary>
        [GxSeudo()]
        [DataMember( Name="AppId" , Order=2 )]
        public string gxTpr_Appid
        {
           get {
                  return StringUtil.LTrim( StringUtil.Str( (decimal)(sdt.gxTpr_Appid), 12, 0) );
           }

           set {
                  sdt.gxTpr_Appid= (long)(NumberUtil.Val( value, "."));
           }

        }

        [GxSeudo()]
        [DataMember( Name="AppPrmGUID" , Order=3 )]
        public string gxTpr_Appprmguid
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Appprmguid);
           }

           set {
                   sdt.gxTpr_Appprmguid = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="AppPrmName" , Order=4 )]
        public string gxTpr_Appprmname
        {
           get {
                   return StringUtil.RTrim( sdt.gxTpr_Appprmname);
           }

           set {
                   sdt.gxTpr_Appprmname = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="AppPrmDsc" , Order=5 )]
        public string gxTpr_Appprmdsc
        {
           get {
                   return StringUtil.RTrim( sdt.gxTpr_Appprmdsc);
           }

           set {
                   sdt.gxTpr_Appprmdsc = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmToken" , Order=6 )]
        public string gxTpr_Userappprmtoken
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Userappprmtoken);
           }

           set {
                   sdt.gxTpr_Userappprmtoken = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmType" , Order=7 )]
        public string gxTpr_Userappprmtype
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Userappprmtype);
           }

           set {
                   sdt.gxTpr_Userappprmtype = value;
           }

        }

        /// <summary>
        /// Booleans need no conversion and pass straight through as JSON true or false.
        /// </summary>
        [GxSeudo()]
        [DataMember( Name="UserAppPrmInh" , Order=8 )]
        public bool gxTpr_Userappprminh
        {
           get {
                   return sdt.gxTpr_Userappprminh;
           }

           set {
                   sdt.gxTpr_Userappprminh = value;
           }

        }

        /// <summary>
        /// Unlike the scalar members, this one carries no GxSeudo attribute.
        /// </summary>
        [DataMember( Name="Prop" , Order=9 )]
        public GxGenericCollection<SdtUserAppPrm_Property_RESTInterface> gxTpr_Prop
        {
           get {
                  // A new wrapper collection is built over the wrapped object's property list on
                  // every read, so callers should not keep it expecting it to be the same instance
                  // next time.
                  return new GxGenericCollection<SdtUserAppPrm_Property_RESTInterface>(sdt.gxTpr_Prop);
           }

           set {
                  // Rather than replacing the reference, the incoming collection is handed the
                  // wrapped object's own property list to load into.
                  value.LoadCollection(sdt.gxTpr_Prop);
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmCreDate" , Order=10 )]
        public string gxTpr_Userappprmcredate
        { 
           // Creation and update dates use the same text conversion as the property entries.
           get {
                  return DateTimeUtil.TToC2( sdt.gxTpr_Userappprmcredate) ;
           }

           set {
                  sdt.gxTpr_Userappprmcredate = DateTimeUtil.CToT2( value);
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmCreUser" , Order=11 )]
        public string gxTpr_Userappprmcreuser
        { 
           get {
                   return sdt.gxTpr_Userappprmcreuser;
           }

           set {
                   sdt.gxTpr_Userappprmcreuser = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmUpdDate" , Order=12 )]
        public string gxTpr_Userappprmupddate
        { 
           get {
                  return DateTimeUtil.TToC2( sdt.gxTpr_Userappprmupddate) ;
           }

           set {
                  sdt.gxTpr_Userappprmupddate = DateTimeUtil.CToT2( value);
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmUpdUser" , Order=13 )]
        public string gxTpr_Userappprmupduser
        { 
           get {
                   return sdt.gxTpr_Userappprmupduser;
           }

           set {
                   sdt.gxTpr_Userappprmupduser = value;
           }

        }

        public SdtUserAppPrm sdt
        {
           get {
                  return (SdtUserAppPrm)Sdt ;
           }

           set {
                  Sdt = value ;
           }

        }

        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
           // Runs before members are set during deserialization, because the serializer skips
           // constructors and every setter dereferences sdt.
           if ( sdt == null )
           {
              sdt = new SdtUserAppPrm() ;
           }
        }

        /// <summary>
        /// Read lazily: the first get fills the cache from getHash, and later gets return the
        /// cached text until the setter overwrites it.
        /// </summary>
        [DataMember(Name="gx_md5_hash", Order=34)]
        public string Hash
        {
            get{
                // Only computes when the cached value compares equal to null, so a value assigned
                // through the setter is never recomputed.
                if ( StringUtil.StrCmp(md5Hash, null) == 0 )
                {
                    md5Hash = (string)getHash();
                }
                return md5Hash ;
            }
            set{
                md5Hash = value ;
            }
        }

        /// <summary>
        /// Cache behind Hash; starts null on each instance.
        /// </summary>
        private string md5Hash ;
   }
}
