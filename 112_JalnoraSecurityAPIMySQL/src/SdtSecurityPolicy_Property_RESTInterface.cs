/*
 * Exposes one property entry of a security policy as a REST data contract by forwarding three
 * string members to a wrapped SdtSecurityPolicy_Property held by the GxGenericCollectionItem base.
 * A deserialization hook creates that wrapped object before the members are set.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"SecurityPolicy.Property", Namespace="jalnora.security")]
   public class SdtSecurityPolicy_Property_RESTInterface : GxGenericCollectionItem<SdtSecurityPolicy_Property>, IRequiresSessionState
   {
      public SdtSecurityPolicy_Property_RESTInterface() : base()
      {
      }

      public SdtSecurityPolicy_Property_RESTInterface( SdtSecurityPolicy_Property psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolPropId" , Order = 0 )]
      public  string gxTpr_Secpolpropid
      {
         get {
            // The id and token are passed through StringUtil.RTrim when read; writes store the
            // string unchanged.
            return StringUtil.RTrim( sdt.gxTpr_Secpolpropid);
         }

         set {
            sdt.gxTpr_Secpolpropid = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolPropToken" , Order = 1 )]
      public  string gxTpr_Secpolproptoken
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpolproptoken);
         }

         set {
            sdt.gxTpr_Secpolproptoken = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolPropValue" , Order = 2 )]
      public  string gxTpr_Secpolpropvalue
      {
         get {
            // Unlike the id and token, the value is returned exactly as stored, with no RTrim.
            return sdt.gxTpr_Secpolpropvalue;
         }

         set {
            sdt.gxTpr_Secpolpropvalue = value;
         }
      }

      /// <summary>
      /// Typed view of the base Sdt; a cast failure throws InvalidCastException.
      /// </summary>
      public SdtSecurityPolicy_Property sdt
      {
         get {
            return (SdtSecurityPolicy_Property)Sdt;
         }

         set {
            Sdt = value;
         }
      }

      /// <summary>
      /// Runs before members are read, so every property setter finds a non-null sdt.
      /// </summary>
      [System.Runtime.Serialization.OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSecurityPolicy_Property() ;
         }
      }
   }
}
