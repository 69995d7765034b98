/*
 * Lets a single role entry, holding only a role code, take part in REST data-contract
 * serialization. It wraps the role-item SDT kept in the generic collection-item base, so a user's
 * role list can be sent as a collection of these wrappers.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.SessionState;
using System.Web;
using System.Security.Principal;
using System.Runtime.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Procedure;
using GeneXus.Http.Server;
using GeneXus.Http.Client;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
namespace Jalnora.Security.API.MySQL
{
   /// <summary>
   /// SDT: GAMWSLoginOutUserSDT.RoleItem
   /// </summary>
   [DataContract(Name="gamwslogin_v10GAMWSLoginOutUserSDT_RoleItem", Namespace="GAM")]
   public class Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem>, IRequiresSessionState
   {
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_RESTInterface( ) : base()
      {
      }

      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem_RESTInterface( Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember(Name="RoleCode", Order=0)]
      public  string gxTpr_Rolecode
      {
         get {
            // Trailing spaces are trimmed on output only; incoming codes are stored unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Rolecode) ;
         }

         set {
            sdt.gxTpr_Rolecode = (string)(value);
         }

      }


      #endregion

      #region Rest Carrier
      public Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem sdt
      {
         get {
            // Casts the base's untyped Sdt to the role-item type that the RoleCode property reads
            // and writes.
            return (Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data-contract deserialization skips constructors, so an empty role item is created here
         // before RoleCode is set.
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v10GAMWSLoginOutUserSDT_RoleItem() ;
         }
      }

      #endregion
   }
}
