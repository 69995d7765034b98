/*
 * Exposes SdtOAuthPermissionFilterSDT as a data contract named OAuthPermissionFilterSDT for REST
 * serialization. Each DataMember property reads and writes straight through to the wrapped sdt,
 * and the Order values fix the member sequence from Code to Limit. Most string getters right-trim
 * their value, while UserName and UserEmail pass through unchanged. checkSdt makes sure a wrapped
 * instance exists before the serializer starts assigning members.
 */
using System;
using System.Runtime.Serialization;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name="OAuthPermissionFilterSDT", Namespace="jalnora.security")]
   public class SdtOAuthPermissionFilterSDT_RESTInterface : GxGenericCollectionItem<SdtOAuthPermissionFilterSDT>,System.Web.SessionState.IRequiresSessionState
   {
      public SdtOAuthPermissionFilterSDT_RESTInterface( ) : base()
      {
      }

      /// <summary>
      /// Hands psdt to the base class. The sdt property later reads it back through Sdt, so changes
      /// made through this wrapper land on the caller's object.
      /// </summary>
      public SdtOAuthPermissionFilterSDT_RESTInterface( SdtOAuthPermissionFilterSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember( Name = "Code", Order = 0 )]
      public  string gxTpr_Code
      {
         get {
            // Trimming happens only on read, and the setter stores the value as given: a stored "
            // ab  " is returned as " ab".
            return StringUtil.RTrim( sdt.gxTpr_Code) ;
         }

         set {
            sdt.gxTpr_Code = value;
         }

      }

      [DataMember( Name = "UserGUID", Order = 1 )]
      public  string gxTpr_Userguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Userguid) ;
         }

         set {
            sdt.gxTpr_Userguid = value;
         }

      }

      [DataMember( Name = "UserName", Order = 2 )]
      public  string gxTpr_Username
      {
         get {
            // Unlike most string members, UserName and UserEmail are returned without
            // right-trimming.
            return sdt.gxTpr_Username ;
         }

         set {
            sdt.gxTpr_Username = value;
         }

      }

      [DataMember( Name = "UserEmail", Order = 3 )]
      public  string gxTpr_Useremail
      {
         get {
            return sdt.gxTpr_Useremail ;
         }

         set {
            sdt.gxTpr_Useremail = value;
         }

      }

      [DataMember( Name = "ClientApplicationId", Order = 4 )]
      public  string gxTpr_Clientapplicationid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientapplicationid) ;
         }

         set {
            sdt.gxTpr_Clientapplicationid = value;
         }

      }

      [DataMember( Name = "ClientApplicationGUID", Order = 5 )]
      public  string gxTpr_Clientapplicationguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientapplicationguid) ;
         }

         set {
            sdt.gxTpr_Clientapplicationguid = value;
         }

      }

      [DataMember( Name = "ClientApplicationName", Order = 6 )]
      public  string gxTpr_Clientapplicationname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientapplicationname) ;
         }

         set {
            sdt.gxTpr_Clientapplicationname = value;
         }

      }

      [DataMember( Name = "ClientApplicationDescription", Order = 7 )]
      public  string gxTpr_Clientapplicationdescription
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Clientapplicationdescription) ;
         }

         set {
            sdt.gxTpr_Clientapplicationdescription = value;
         }

      }

      [DataMember( Name = "PermissionGUID", Order = 8 )]
      public  string gxTpr_Permissionguid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissionguid) ;
         }

         set {
            sdt.gxTpr_Permissionguid = value;
         }

      }

      [DataMember( Name = "PermissionName", Order = 9 )]
      public  string gxTpr_Permissionname
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissionname) ;
         }

         set {
            sdt.gxTpr_Permissionname = value;
         }

      }

      [DataMember( Name = "PermissionDescription", Order = 10 )]
      public  string gxTpr_Permissiondescription
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissiondescription) ;
         }

         set {
            sdt.gxTpr_Permissiondescription = value;
         }

      }

      [DataMember( Name = "PermissionProgram", Order = 11 )]
      public  string gxTpr_Permissionprogram
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Permissionprogram) ;
         }

         set {
            sdt.gxTpr_Permissionprogram = value;
         }

      }

      [DataMember( Name = "Scope", Order = 12 )]
      public  string gxTpr_Scope
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Scope) ;
         }

         set {
            sdt.gxTpr_Scope = value;
         }

      }

      [DataMember( Name = "ShowRevoked", Order = 13 )]
      public  bool gxTpr_Showrevoked
      {
         // Passes the flag through unchanged in both directions.
         get {
            return sdt.gxTpr_Showrevoked ;
         }

         set {
            sdt.gxTpr_Showrevoked = value;
         }

      }

      [DataMember( Name = "Start", Order = 14 )]
      public  Nullable<int> gxTpr_Start
      {
         get {
            return sdt.gxTpr_Start ;
         }

         set {
            // An explicit null is stored as 0. The getter wraps the stored int, so it always
            // returns a value, never null.
            sdt.gxTpr_Start = (int)(value.HasValue ? value.Value : 0);
         }

      }

      [DataMember( Name = "Limit", Order = 15 )]
      public  Nullable<int> gxTpr_Limit
      {
         get {
            return sdt.gxTpr_Limit ;
         }

         set {
            // As with Start, a null Limit becomes 0, and reading back gives 0 rather than null.
            sdt.gxTpr_Limit = (int)(value.HasValue ? value.Value : 0);
         }

      }


      #endregion

      #region Sdt

      /// <summary>
      /// Casts the base Sdt to the concrete filter type. Every DataMember accessor goes through
      /// this property.
      /// </summary>
      public SdtOAuthPermissionFilterSDT sdt
      {
         get {
            return ( SdtOAuthPermissionFilterSDT )Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// Runs before any member is assigned. DataContractSerializer does not run constructors, so
      /// without this step sdt would be null and the first property setter would throw a
      /// NullReferenceException.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtOAuthPermissionFilterSDT() ;
         }
      }


      #endregion
   }
}
