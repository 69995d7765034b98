/*
 * Exposes one id/value pair of the wrapped SdtConnectionInfoSDT_Property to data-contract
 * serialization as "ConnectionInfoSDT.Property", with each member read and written straight
 * through to that wrapped object; Id is right-trimmed on the way out, while Value is returned as
 * stored, so its trailing spaces are kept.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"ConnectionInfoSDT.Property", Namespace="jalnora.security")]
   public class SdtConnectionInfoSDT_Property_RESTInterface : GxGenericCollectionItem<SdtConnectionInfoSDT_Property>, IRequiresSessionState
   {
      public SdtConnectionInfoSDT_Property_RESTInterface( ) : base()
      {
      }

      public SdtConnectionInfoSDT_Property_RESTInterface( SdtConnectionInfoSDT_Property psdt ) : base(psdt)
      {
      }

      [DataMember( Name="Id" , Order=0 )]
      public  string gxTpr_Id
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Id) ;
         }

         set {
            sdt.gxTpr_Id = value;
         }

      }

      [DataMember( Name="Value" , Order=1 )]
      public  string gxTpr_Value
      {
         get {
            return sdt.gxTpr_Value ;
         }

         set {
            sdt.gxTpr_Value = value;
         }

      }

      public SdtConnectionInfoSDT_Property sdt
      {
         get {
            return (SdtConnectionInfoSDT_Property)Sdt ;
         }

         set {
            Sdt = value ;
         }

      }

      /// <summary>
      /// The data-contract serializer does not run constructors, so the wrapped object is still
      /// null when members start arriving; creating an empty one here gives the setters a target.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtConnectionInfoSDT_Property() ;
         }
      }

   }
}
