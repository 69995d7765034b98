/*
 * Gives the partial SdtUser class a three-argument XML write that delegates to a wider overload.
 */
using System.Xml.Serialization;
using System.ServiceModel;
using GeneXus.Utils;
using GeneXus.Resources;
namespace Jalnora.Security.API
{
   public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter , string sName , string sNameSpace )
      {
         // Passes each argument through unchanged and adds true as the fourth.
         writexml(oWriter, sName, sNameSpace, true);
      }
   }
}
