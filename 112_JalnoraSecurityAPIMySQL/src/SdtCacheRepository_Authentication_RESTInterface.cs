/*
 * Exposes one authentication entry of a cached repository as a data contract for REST
 * serialization by wrapping a SdtCacheRepository_Authentication held in the base class and
 * forwarding every property to it. On read, text values come back with trailing blanks removed and
 * booleans pass through unchanged. Each nested provider section (external web service, custom,
 * OpenId, Facebook, Twitter, Google, GAMRemote) is wrapped in its own REST interface type on read
 * and unwrapped to its inner SDT on write. Instances of this class are what
 * SdtCacheRepository_RESTInterface produces for its Authentications collection. Every property
 * goes through the typed sdt accessor, so the inner object must exist before any member is
 * touched.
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
	[DataContract(Name=@"CacheRepository.Authentication", Namespace="jalnora.security")]
    public class SdtCacheRepository_Authentication_RESTInterface : GxGenericCollectionItem<SdtCacheRepository_Authentication>, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Data contract deserialization does not run constructors, so this hook runs before any
      /// member is set and creates an empty inner SDT when none exists. Without it, the first
      /// property setter called by the serializer would dereference a null sdt.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
   {
         if ( sdt == null )
         {
            sdt = new SdtCacheRepository_Authentication() ;
         }
      }
      public SdtCacheRepository_Authentication_RESTInterface( ) : base()
      {	
      }

      public SdtCacheRepository_Authentication_RESTInterface( SdtCacheRepository_Authentication psdt ) : base(psdt)
      {	
      }
      #region Rest Properties
      /// <summary>
      /// Name is the wire name and Order fixes the member's position in the serialized output, so
      /// renaming the C# property leaves the contract unchanged. The getter strips trailing blanks
      /// from the stored text, and the setter stores the incoming value as received.
      /// </summary>
      [DataMember( Name = "Name" , Order = 0 )]
      public string gxTpr_Name 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Name) ;
         }
         set {
            sdt.gxTpr_Name = value;
         }
      
      }

      [DataMember( Name = "Type" , Order = 1 )]
      public string gxTpr_Type 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Type) ;
         }
         set {
            sdt.gxTpr_Type = value;
         }
      
      }

      [DataMember( Name = "Function" , Order = 2 )]
      public string gxTpr_Function 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Function) ;
         }
         set {
            sdt.gxTpr_Function = value;
         }
      
      }

      /// <summary>
      /// Boolean members pass straight through in both directions with no conversion, and a missing
      /// member in the input leaves the value that the inner SDT already holds.
      /// </summary>
      [DataMember( Name = "NeedUserName" , Order = 3 )]
      public bool gxTpr_Needusername 
      {
         get { 
            return sdt.gxTpr_Needusername ;
         }
         set {
            sdt.gxTpr_Needusername = value;
         }
      
      }

      [DataMember( Name = "RedirToAuthenticate" , Order = 4 )]
      public bool gxTpr_Redirtoauthenticate 
      {
         get { 
            return sdt.gxTpr_Redirtoauthenticate ;
         }
         set {
            sdt.gxTpr_Redirtoauthenticate = value;
         }
      
      }

      /// <summary>
      /// Each read builds a new wrapper around the current nested object, so edits made through the
      /// returned wrapper reach the inner SDT itself. The setter stores the incoming wrapper's
      /// inner SDT by reference and reads value.sdt directly, so a null value throws a
      /// NullReferenceException. The six provider sections that follow use the same pattern.
      /// </summary>
      [DataMember( Name = "ExternalWebService" , Order = 5 )]
      public SdtAuthenticationWebServiceSDT_RESTInterface gxTpr_Externalwebservice 
      {
         get { 
            return new SdtAuthenticationWebServiceSDT_RESTInterface(sdt.gxTpr_Externalwebservice) ;
         }
         set {
            sdt.gxTpr_Externalwebservice = value.sdt;
         }
      
      }

      [DataMember( Name = "Custom" , Order = 6 )]
      public SdtAuthenticationCustomSDT_RESTInterface gxTpr_Custom 
      {
         get { 
            return new SdtAuthenticationCustomSDT_RESTInterface(sdt.gxTpr_Custom) ;
         }
         set {
            sdt.gxTpr_Custom = value.sdt;
         }
      
      }

      [DataMember( Name = "OpenId" , Order = 7 )]
      public SdtAuthenticationOpenIdSDT_RESTInterface gxTpr_Openid 
      {
         get { 
            return new SdtAuthenticationOpenIdSDT_RESTInterface(sdt.gxTpr_Openid) ;
         }
         set {
            sdt.gxTpr_Openid = value.sdt;
         }
      
      }

      [DataMember( Name = "Facebook" , Order = 8 )]
      public SdtAuthenticationFacebookSDT_RESTInterface gxTpr_Facebook 
      {
         get { 
            return new SdtAuthenticationFacebookSDT_RESTInterface(sdt.gxTpr_Facebook) ;
         }
         set {
            sdt.gxTpr_Facebook = value.sdt;
         }
      
      }

      [DataMember( Name = "Twitter" , Order = 9 )]
      public SdtAuthenticationTwitterSDT_RESTInterface gxTpr_Twitter 
      {
         get { 
            return new SdtAuthenticationTwitterSDT_RESTInterface(sdt.gxTpr_Twitter) ;
         }
         set {
            sdt.gxTpr_Twitter = value.sdt;
         }
      
      }

      [DataMember( Name = "Google" , Order = 10 )]
      public SdtAuthenticationGoogleSDT_RESTInterface gxTpr_Google 
      {
         get { 
            return new SdtAuthenticationGoogleSDT_RESTInterface(sdt.gxTpr_Google) ;
         }
         set {
            sdt.gxTpr_Google = value.sdt;
         }
      
      }

      [DataMember( Name = "GAMRemote" , Order = 11 )]
      public SdtAuthenticationGAMRemoteSDT_RESTInterface gxTpr_Gamremote 
      {
         get { 
            return new SdtAuthenticationGAMRemoteSDT_RESTInterface(sdt.gxTpr_Gamremote) ;
         }
         set {
            sdt.gxTpr_Gamremote = value.sdt;
         }
      
      }

      /// <summary>
      /// The getter trims trailing blanks like the other text members, so a stored "abc  " is sent
      /// as "abc".
      /// </summary>
      [DataMember( Name = "Impersonate" , Order = 12 )]
      public string gxTpr_Impersonate 
      {
         get { 
            return StringUtil.RTrim( sdt.gxTpr_Impersonate) ;
         }
         set {
            sdt.gxTpr_Impersonate = value;
         }
      
      }

      #endregion
      #region Native Properties
      /// <summary>
      /// This is the typed view over the base class's Sdt storage that every REST property above
      /// reads and writes through. The getter casts, so an inner object of another type throws
      /// InvalidCastException, while a null passes through and only fails when a property
      /// dereferences it.
      /// </summary>
      public SdtCacheRepository_Authentication sdt
      {
         get { 
            return (SdtCacheRepository_Authentication)Sdt;
         }
         set { 
            Sdt = value;
         }
      }
        #endregion
    }
}
