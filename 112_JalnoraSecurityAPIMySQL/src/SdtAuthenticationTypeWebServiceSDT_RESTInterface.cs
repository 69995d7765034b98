/*
 * Exposes a SdtAuthenticationTypeWebServiceSDT to data-contract serialization under the contract
 * name AuthenticationTypeWebServiceSDT. Each serialized member reads or writes the same field on
 * the wrapped object. Strings are right-trimmed on output, dates pass through DateTimeUtil string
 * conversions, and the nested web service and the description list are wrapped in their own REST
 * interface types. A deserialization hook creates the wrapped object before any member setter can
 * write to it.
 */
using System.Web.Script.Serialization;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using GeneXus.Reflection;
using GeneXus.Http.Server;
using GeneXus.XML;
using GeneXus.Search;
using System.Web.SessionState;
using Jalnora.Security.Common.Definitions;
using Jalnora.Security.Common.Objects;
using Jalnora.Security.API.Cookie;
using Jalnora.Security.API.Resources;
using Jalnora.Security.API.Cryptography;
using Jalnora.Security.API.DynamicCall;
using Jalnora.Security.API.OAuthLib;
using Jalnora.Security.API.Cache;
using Jalnora.Security.API.CallWcfLib;
using Jalnora.Security.WCFData.WCFServices;
using Jalnora.Security.API.MailLib;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name="AuthenticationTypeWebServiceSDT", Namespace="jalnora.security")]
   public class SdtAuthenticationTypeWebServiceSDT_RESTInterface : GxGenericCollectionItem<SdtAuthenticationTypeWebServiceSDT>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAuthenticationTypeWebServiceSDT_RESTInterface( ) : base()
      {	
      }

      /// <summary>
      /// The wrapper keeps the given object, so setters change that instance.
      /// </summary>
      public SdtAuthenticationTypeWebServiceSDT_RESTInterface( SdtAuthenticationTypeWebServiceSDT psdt ) : base(psdt)
      {
      }
      #region Json

        #pragma warning disable CS0169
        #pragma warning disable CS0649
        #pragma warning disable CS1591
      /// <summary>
      /// The Order values fix the member sequence in the serialized output, from Name at 0 to
      /// Descriptions at 10.
      /// </summary>
      [DataMember( Name = "Name", Order = 0 )]
      public  string gxTpr_Name
      {
         get {
            // Trailing blanks are stripped only when reading, so "Basic  " is sent as "Basic"; the
            // setter stores the value unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Name);
         }

         set {
            sdt.gxTpr_Name = value;
         }
      }
      [DataMember( Name = "FunctionId", Order = 1 )]
      public  string gxTpr_Functionid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Functionid);
         }

         set {
            sdt.gxTpr_Functionid = value;
         }
      }
      [DataMember( Name = "IsEnable", Order = 2 )]
      public bool gxTpr_Isenable
      {
         get {
            return sdt.gxTpr_Isenable;
         }

         set {
            sdt.gxTpr_Isenable = value;
         }
      }
      [DataMember( Name = "Description", Order = 3 )]
      public  string gxTpr_Description
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Description);
         }

         set {
            sdt.gxTpr_Description = value;
         }
      }
      [DataMember( Name = "Impersonate", Order = 4 )]
      public  string gxTpr_Impersonate
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Impersonate);
         }

         set {
            sdt.gxTpr_Impersonate = value;
         }
      }
      [DataMember( Name = "WebService", Order = 5 )]
      public SdtAuthenticationWebServiceSDT_RESTInterface gxTpr_Webservice
      {
         get {
            // Each read builds a new wrapper around the same nested object. The setter
            // dereferences value.sdt, so assigning null throws instead of clearing the field.
            return new SdtAuthenticationWebServiceSDT_RESTInterface(sdt.gxTpr_Webservice) ;
         }

         set {
            sdt.gxTpr_Webservice = value.sdt;
         }
      }
      [DataMember( Name = "DateCreated", Order = 6 )]
      public string gxTpr_Datecreated
      {
         get {
            // The date leaves as text from TToC2, and the setter parses incoming text back with
            // CToT2.
            return DateTimeUtil.TToC2( sdt.gxTpr_Datecreated) ;
         }

         set {
            sdt.gxTpr_Datecreated = DateTimeUtil.CToT2( value);
         }
      }
      [DataMember( Name = "UserCreated", Order = 7 )]
      public  string gxTpr_Usercreated
      {
         get {
            // Unlike the other string members, UserCreated and UserUpdated are returned without
            // RTrim.
            return sdt.gxTpr_Usercreated;
         }

         set {
            sdt.gxTpr_Usercreated = value;
         }
      }
      [DataMember( Name = "DateUpdated", Order = 8 )]
      public string gxTpr_Dateupdated
      {
         get {
            return DateTimeUtil.TToC2( sdt.gxTpr_Dateupdated) ;
         }

         set {
            sdt.gxTpr_Dateupdated = DateTimeUtil.CToT2( value);
         }
      }
      [DataMember( Name = "UserUpdated", Order = 9 )]
      public  string gxTpr_Userupdated
      {
         get {
            return sdt.gxTpr_Userupdated;
         }

         set {
            sdt.gxTpr_Userupdated = value;
         }
      }
      [DataMember( Name = "Descriptions", Order = 10 )]
      public GxGenericCollection<SdtDescriptionSDT_RESTInterface> gxTpr_Descriptions
      {
         get {
            // Each read wraps the underlying collection in a new generic collection.
            return new GxGenericCollection<SdtDescriptionSDT_RESTInterface>(sdt.gxTpr_Descriptions);
         }

         set {
            // Incoming items are loaded into the wrapped object's own collection, not assigned as
            // a new list.
            value.LoadCollection(sdt.gxTpr_Descriptions);
         }
      }
      #pragma warning restore CS0169
      #pragma warning restore CS0649
      #pragma warning restore CS1591
     #endregion
      public SdtAuthenticationTypeWebServiceSDT sdt
      {
         get { 
            // The base class stores the item as Sdt, and this property casts it to the concrete
            // type.
            return (SdtAuthenticationTypeWebServiceSDT)Sdt;
         }

         set { 
			Sdt = value;
         }
      }

      /// <summary>
      /// Data-contract deserialization does not run constructors, so sdt would be null when the
      /// member setters run. This hook creates an empty instance first.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAuthenticationTypeWebServiceSDT() ;
         }
      }
   }
}
