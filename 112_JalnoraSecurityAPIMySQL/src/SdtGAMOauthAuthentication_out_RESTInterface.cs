/*
 * Exposes an SdtGAMOauthAuthentication_out through the "GAMOauthAuthentication_out" data contract,
 * forwarding each of its four members to the wrapped object. The contract member names match the
 * lower-case names the wrapped object uses in XML and JSON, and every value is right-trimmed when
 * read.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"GAMOauthAuthentication_out", Namespace="jalnora.security")]
   public class SdtGAMOauthAuthentication_out_RESTInterface : GxGenericCollectionItem<SdtGAMOauthAuthentication_out>, IRequiresSessionState
   {
      public SdtGAMOauthAuthentication_out_RESTInterface( ) : base()
      {
      }

      public SdtGAMOauthAuthentication_out_RESTInterface( SdtGAMOauthAuthentication_out psdt ) : base(psdt)
      {
      }

      /// <summary>
      /// Setters store values untrimmed; only reading trims, so a value set with trailing spaces
      /// keeps them inside the wrapped object.
      /// </summary>
      [DataMember( Name="access_token" , Order=0 )]
      public  string gxTpr_Access_token
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Access_token) ;
         }

         set {
            sdt.gxTpr_Access_token = value;
         }

      }

      [DataMember( Name="scope" , Order=1 )]
      public  string gxTpr_Scope
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Scope) ;
         }

         set {
            sdt.gxTpr_Scope = value;
         }

      }

      [DataMember( Name="refresh_token" , Order=2 )]
      public  string gxTpr_Refresh_token
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Refresh_token) ;
         }

         set {
            sdt.gxTpr_Refresh_token = value;
         }

      }

      [DataMember( Name="user_guid" , Order=3 )]
      public  string gxTpr_User_guid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_User_guid) ;
         }

         set {
            sdt.gxTpr_User_guid = value;
         }

      }

      public SdtGAMOauthAuthentication_out sdt
      {
         get {
            return (SdtGAMOauthAuthentication_out)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// Creates the wrapped object before deserialization fills the members, because the
      /// data-contract serializer does not call a constructor and sdt would otherwise be null.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtGAMOauthAuthentication_out() ;
         }
      }

   }
}
