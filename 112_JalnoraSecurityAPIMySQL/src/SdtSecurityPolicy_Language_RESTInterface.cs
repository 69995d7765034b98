/*
 * Exposes one language entry of a security policy as a REST data contract by forwarding its three
 * string members to a wrapped SdtSecurityPolicy_Language held by the GxGenericCollectionItem base.
 * A deserialization hook creates that wrapped object before any member is filled.
 */
using System.Runtime.Serialization;
using System.Web.SessionState;
using GeneXus.Utils;

namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name=@"SecurityPolicy.Language", Namespace="jalnora.security")]
   public class SdtSecurityPolicy_Language_RESTInterface : GxGenericCollectionItem<SdtSecurityPolicy_Language>, IRequiresSessionState
   {
      public SdtSecurityPolicy_Language_RESTInterface() : base()
      {
      }

      public SdtSecurityPolicy_Language_RESTInterface( SdtSecurityPolicy_Language psdt ) : base(psdt)
      {
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolLngId" , Order = 0 )]
      public  string gxTpr_Secpollngid
      {
         get {
            // StringUtil.RTrim is applied only on read, so the value a client gets back can differ
            // from the stored one.
            return StringUtil.RTrim( sdt.gxTpr_Secpollngid);
         }

         set {
            sdt.gxTpr_Secpollngid = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolNameLng" , Order = 1 )]
      public  string gxTpr_Secpolnamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpolnamelng);
         }

         set {
            sdt.gxTpr_Secpolnamelng = value;
         }
      }

      [GxSeudo()]
      [DataMember( Name = "SecPolDscLng" , Order = 2 )]
      public  string gxTpr_Secpoldsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Secpoldsclng);
         }

         set {
            sdt.gxTpr_Secpoldsclng = value;
         }
      }

      /// <summary>
      /// Typed view of the base Sdt; the cast throws InvalidCastException if Sdt holds another
      /// type.
      /// </summary>
      public SdtSecurityPolicy_Language sdt
      {
         get {
            return (SdtSecurityPolicy_Language)Sdt;
         }

         set {
            Sdt = value;
         }
      }

      /// <summary>
      /// The serializer may build this object without running a constructor, leaving sdt null;
      /// creating it here keeps the setters from dereferencing null.
      /// </summary>
      [System.Runtime.Serialization.OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtSecurityPolicy_Language() ;
         }
      }
   }
}
