/*
 * Exposes one language entry of an application environment as a REST data contract, wrapping a
 * SdtAppEnvironment_Language object held by the base class. Each contract member reads from and
 * writes to the wrapped object, so the wrapper keeps no copy of the field values. The
 * deserialization hook creates the wrapped object before any member setter runs.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;
using GeneXus.Programs;
using GeneXus.XML;
using System.Web.SessionState;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name = @"AppEnvironment.Language", Namespace = "jalnora.security")]
   public class SdtAppEnvironment_Language_RESTInterface : GxGenericCollectionItem<SdtAppEnvironment_Language>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppEnvironment_Language_RESTInterface( ) : base()
      {
      }

      public SdtAppEnvironment_Language_RESTInterface( SdtAppEnvironment_Language psdt ) : base(psdt)
      {
      }
      /// <summary>
      /// String members are returned right-trimmed, so padding stored in the wrapped field does not
      /// appear in the output; setters pass the value through unchanged.
      /// </summary>
      [DataMember( Name = "AppEnvLngId", Order = 0 )]
      [GxSeudo()]
      public  string gxTpr_Appenvlngid
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvlngid) ;
         }

         set {
            sdt.gxTpr_Appenvlngid = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvNameLng", Order = 1 )]
      [GxSeudo()]
      public  string gxTpr_Appenvnamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvnamelng) ;
         }

         set {
            sdt.gxTpr_Appenvnamelng = (string)(value);
         }

      }

      [DataMember( Name = "AppEnvDscLng", Order = 2 )]
      [GxSeudo()]
      public  string gxTpr_Appenvdsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appenvdsclng) ;
         }

         set {
            sdt.gxTpr_Appenvdsclng = (string)(value);
         }

      }

      /// <summary>
      /// Typed view of the base-class Sdt; every property above goes through this cast.
      /// </summary>
      public SdtAppEnvironment_Language sdt
      {
         get {
            return (SdtAppEnvironment_Language)Sdt ;
         }

         set {
            Sdt = value;
         }

      }

      /// <summary>
      /// The data contract serializer does not run a constructor, so sdt can be null when member
      /// setters start; creating an empty object here gives those setters a target instead of a
      /// null reference.
      /// </summary>
      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         if ( sdt == null )
         {
            sdt = new SdtAppEnvironment_Language() ;
         }
      }

   }
}
