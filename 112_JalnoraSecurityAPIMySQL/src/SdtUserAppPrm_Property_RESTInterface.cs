/*
 * Exposes one property entry of a user application parameter as a data contract for REST
 * serialization, as a wrapper around an SdtUserAppPrm_Property object held by the generic
 * collection-item base. Each serialized member reads from and writes through to that wrapped
 * object, so the wrapper keeps no values of its own. Strings come back right-trimmed where a field
 * may be padded, and date-times travel as text converted with DateTimeUtil. A deserialization hook
 * creates the wrapped object before any member setter runs.
 */
using GeneXus.Utils;
using GeneXus.Resources;
using System.Runtime.Serialization;
using System.Web.SessionState;
using Jalnora.Security.API.MySQL;

namespace Jalnora.Security.API.MySQL
{ 
   /// <summary>
   /// These contract names and member names are what REST clients see, so renaming them changes the
   /// payload; IRequiresSessionState marks the type as needing read/write ASP.NET session state.
   /// </summary>
   [DataContract(Name=@"UserAppPrm.Property", Namespace="jalnora.security")]
   public class SdtUserAppPrm_Property_RESTInterface : GxGenericCollectionItem<SdtUserAppPrm_Property>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtUserAppPrm_Property_RESTInterface( ): base()
      {
      }

      public SdtUserAppPrm_Property_RESTInterface( SdtUserAppPrm_Property psdt ): base(psdt)
      {
      }

        /// <summary>
        /// Reads are right-trimmed to drop trailing padding, but writes store the value as given,
        /// so setting "ab  " reads back as "ab".
        /// </summary>
        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropId" , Order=0 )]
        public string gxTpr_Userappprmpropid
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Userappprmpropid);
           }

           set {
                   sdt.gxTpr_Userappprmpropid = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropToken" , Order=1 )]
        public string gxTpr_Userappprmproptoken
        {
           get {
                  return StringUtil.RTrim( sdt.gxTpr_Userappprmproptoken);
           }

           set {
                   sdt.gxTpr_Userappprmproptoken = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropValue" , Order=2 )]
        public string gxTpr_Userappprmpropvalue
        {
           // Unlike the id and token, the value is neither trimmed on read nor on write.
           get {
                   return sdt.gxTpr_Userappprmpropvalue;
           }

           set {
                   sdt.gxTpr_Userappprmpropvalue = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropCreDate" , Order=3 )]
        public string gxTpr_Userappprmpropcredate
        { 
           // The date-time is exchanged as text: TToC2 formats it on read and CToT2 parses
           // incoming text back into a date-time on write.
           get {
                  return DateTimeUtil.TToC2( sdt.gxTpr_Userappprmpropcredate) ;
           }

           set {
                  sdt.gxTpr_Userappprmpropcredate = DateTimeUtil.CToT2( value);
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropCreUser" , Order=4 )]
        public string gxTpr_Userappprmpropcreuser
        { 
           get {
                   return sdt.gxTpr_Userappprmpropcreuser;
           }

           set {
                   sdt.gxTpr_Userappprmpropcreuser = value;
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropUpdDate" , Order=5 )]
        public string gxTpr_Userappprmpropupddate
        { 
           get {
                  return DateTimeUtil.TToC2( sdt.gxTpr_Userappprmpropupddate) ;
           }

           set {
                  sdt.gxTpr_Userappprmpropupddate = DateTimeUtil.CToT2( value);
           }

        }

        [GxSeudo()]
        [DataMember( Name="UserAppPrmPropUpdUser" , Order=6 )]
        public string gxTpr_Userappprmpropupduser
        { 
           get {
                   return sdt.gxTpr_Userappprmpropupduser;
           }

           set {
                   sdt.gxTpr_Userappprmpropupduser = value;
           }

        }

        /// <summary>
        /// Typed view of the base class's Sdt, cast on every read; all members above go through it.
        /// </summary>
        public SdtUserAppPrm_Property sdt
        {
           get {
                  return (SdtUserAppPrm_Property)Sdt ;
           }

           set {
                  Sdt = value ;
           }

        }

        /// <summary>
        /// DataContractSerializer does not run constructors, so without this hook the wrapped
        /// object would be null when the member setters are called during deserialization.
        /// </summary>
        [OnDeserializing]
        void checkSdt( StreamingContext ctx )
        {
           if ( sdt == null )
           {
              sdt = new SdtUserAppPrm_Property() ;
           }
        }

   }
}
