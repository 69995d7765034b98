/*
 * Routes the three-argument XML write of SdtRepository into its four-argument overload with a
 * fixed final argument.
 */
using GAM.API;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Http.Server;
using GeneXus.Application;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using GeneXus.Reorg;
using GeneXus.XML;
using System.Xml.Serialization;
namespace GAM.API
{
   public partial class SdtRepository : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
   {
      /// <summary>
      /// Overrides the base member, so calls through a GxSilentTrnSdt reference reach this version.
      /// </summary>
      public override void writexml( GXXMLWriter oWriter ,
                                     string sName ,
                                     string sNameSpace )
      {
         // The fourth argument is always true here, so three-argument callers cannot pick another
         // value.
         writexml(oWriter, sName, sNameSpace, true);
      }
   }
}
