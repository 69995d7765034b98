/*
 * Gives the partial SdtRepository a three-argument writexml override that hands the writer,
 * element name and namespace to the four-argument overload, passing true.
 */
using System.Security;
using System.Security.Permissions;
using System.Web.SessionState;
using System.Xml.Serialization;
using GeneXus.Data;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using GeneXus.Web.Security;
using Jalnora.Security.API;

namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// [GeneXus:name="Repository"]
	/// </summary>
	public partial class SdtRepository : GxSilentTrnSdt, IRequiresSessionState
   {
      public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace)
      {
         // Every caller that uses this three-argument form gets the true setting, so changing this
         // literal changes all of those calls at once.
         writexml(oWriter, sName, sNameSpace, true);
      }
   }
}
