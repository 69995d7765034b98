/*
 * Serializes an Application record to XML under the jalnora.security namespace, and declares its
 * language, numerator and property item types to the serializer; the three-argument writexml
 * forwards to a four-argument overload.
 */
using System ;
using System.Xml.Serialization;
using System.Web.SessionState;
using System.Web.Script.Serialization;
using GeneXus.Utils;
using GeneXus.Resources;
using GeneXus.Application;
namespace Jalnora.Security.API
{
   [XmlType(TypeName =  "Application" , Namespace = "jalnora.security" )]
   [XmlRoot(ElementName = "Application" )]
   [XmlInclude(typeof(SdtApplication_Language))]
   [XmlInclude(typeof(SdtApplication_Numerator))]
   [XmlInclude(typeof(SdtApplication_Property))]
   [System.ServiceModel.XmlSerializerFormat]
   [Serializable]
   public partial class SdtApplication : GxSilentTrnSdt, IRequiresSessionState
   {
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // Passes true as the fourth argument, so every three-argument call uses that fixed
         // setting.
         writexml(oWriter, sName, sNameSpace, true);
      }
   }
}
