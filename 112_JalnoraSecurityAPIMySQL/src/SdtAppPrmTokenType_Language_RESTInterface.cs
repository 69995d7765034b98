/*
 * Exposes one language entry of a token type as a REST data contract: an id, a name and a
 * description. Each is read with trailing blanks trimmed and written unchanged to the wrapped
 * language object. The typed sdt property reaches that object through the base item, and the
 * deserialization hook creates it first so the setters have a target.
 */
using System.Data.SqlTypes;
using GeneXus.Application;
using GeneXus.Utils;
using System.Xml.Serialization;
using GeneXus.Http.Server;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
   [DataContract(Name ="AppPrmTokenType.Language", Namespace ="jalnora.security")]
   public class SdtAppPrmTokenType_Language_RESTInterface : GxGenericCollectionItem<SdtAppPrmTokenType_Language>, System.Web.SessionState.IRequiresSessionState
   {
      public SdtAppPrmTokenType_Language_RESTInterface( ) : base()
      {
      }

      public SdtAppPrmTokenType_Language_RESTInterface( SdtAppPrmTokenType_Language psdt ) : base(psdt)
      {
      }

      [DataMember( Name="AppPrmTokenTypeLngId", Order=0 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypelngid
      {
         get {
            // Trailing blanks are cut only on output, so a value written with trailing spaces is
            // stored as given.
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypelngid);
         }

         set {
            sdt.gxTpr_Appprmtokentypelngid = value;
         }

      }

      [DataMember( Name="AppPrmTokenTypeNameLng", Order=1 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypenamelng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypenamelng);
         }

         set {
            sdt.gxTpr_Appprmtokentypenamelng = value;
         }

      }

      [DataMember( Name="AppPrmTokenTypeDscLng", Order=2 )]
      [GxSeudo()]
      public  string gxTpr_Appprmtokentypedsclng
      {
         get {
            return StringUtil.RTrim( sdt.gxTpr_Appprmtokentypedsclng);
         }

         set {
            sdt.gxTpr_Appprmtokentypedsclng = value;
         }

      }

      public SdtAppPrmTokenType_Language sdt
      {
         get {
            return (SdtAppPrmTokenType_Language)Sdt;
         }

         set {
            Sdt = value;
         }

      }

      [OnDeserializing]
      void checkSdt( StreamingContext ctx )
      {
         // This runs before any member is set during deserialization, because the serializer skips
         // constructors and sdt would otherwise be null.
         if ( sdt == null )
         {
            sdt = new SdtAppPrmTokenType_Language() ;
         }
      }

   }
}
