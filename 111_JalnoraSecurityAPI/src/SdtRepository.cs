/*
 * Gives this partial, session-aware class a three-argument writexml override that only hands its
 * arguments on to the four-argument writexml overload.
 */
using System.Web.Services;
using System.Security;
using System.Xml.Serialization;
using System.Data.SqlClient;
using System.Web;
using GeneXus.Data.NTier;
using GeneXus.Utils;
using GeneXus.Filters;
using GeneXus.Procedure;
using GeneXus.Utils.XMLSerialize;
using System.Data.Common;
using GeneXus.Data;
using GeneXus.Data.SqlClient;
using GeneXus.XML;
using GeneXus.Application;  
using GeneXus.Message;
using GeneXus.Metadata;
namespace Jalnora.Security.API
{
	public partial class SdtRepository : GxSilentTrnSdt , System.Web.SessionState.IRequiresSessionState
	{
		public override void writexml(GXXMLWriter oWriter, string sName, string sNameSpace)
		{
			// The fixed true fills the overload's extra parameter, so callers of this short form
			// cannot choose its value.
			writexml(oWriter, sName, sNameSpace, true);
		}
	}
}
