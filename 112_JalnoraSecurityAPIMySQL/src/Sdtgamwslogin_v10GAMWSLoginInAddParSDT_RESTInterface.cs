/*
 * Exposes an add-parameter record, an identifier plus a value, to REST data-contract
 * serialization. It wraps the underlying SDT instance held by the generic collection-item base.
 * Each REST property reads and writes straight through to the wrapped SDT and trims trailing
 * spaces on the way out. Before deserialization fills any member, the OnDeserializing hook makes
 * sure a wrapped SDT exists so the setters have a target.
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
   /// SDT: GAMWSLoginInAddParSDT
   /// </summary>
   [DataContract(Name="gamwslogin_v10GAMWSLoginInAddParSDT", Namespace="GAM")]
   public class Sdtgamwslogin_v10GAMWSLoginInAddParSDT_RESTInterface : GxGenericCollectionItem<Sdtgamwslogin_v10GAMWSLoginInAddParSDT>, IRequiresSessionState
   {
      public Sdtgamwslogin_v10GAMWSLoginInAddParSDT_RESTInterface( ) : base()
      {
      }

      public Sdtgamwslogin_v10GAMWSLoginInAddParSDT_RESTInterface( Sdtgamwslogin_v10GAMWSLoginInAddParSDT psdt ) : base(psdt)
      {
      }

      #region Rest Properties
      [DataMember(Name="GAMAddParId", Order=0)]
      public  string gxTpr_Gamaddparid
      {
         get {
            // Trailing spaces are removed only on output, so "abc  " is sent as "abc", while the
            // setter stores incoming text as given.
            return StringUtil.RTrim( sdt.gxTpr_Gamaddparid) ;
         }

         set {
            sdt.gxTpr_Gamaddparid = (string)(value);
         }

      }

      [DataMember(Name="GAMAddParValue", Order=1)]
      public  string gxTpr_Gamaddparvalue
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Gamaddparvalue) ;
         }

         set {
            sdt.gxTpr_Gamaddparvalue = (string)(value);
         }

      }


      #endregion

      #region Rest Carrier
      public Sdtgamwslogin_v10GAMWSLoginInAddParSDT sdt
      {
         get {
            // Casts the base class's untyped Sdt to the concrete SDT type; both properties above
            // read and write through it.
            return (Sdtgamwslogin_v10GAMWSLoginInAddParSDT)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // Data-contract deserialization does not run constructors, so without this the wrapped
         // SDT would still be null when the first setter runs.
         if ( sdt == null )
         {
            sdt = new Sdtgamwslogin_v10GAMWSLoginInAddParSDT() ;
         }
      }

      #endregion
   }
}
