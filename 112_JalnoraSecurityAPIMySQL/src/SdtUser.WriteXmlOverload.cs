/*
 * Gives SdtUser a three-argument writexml overload that forwards to the four-argument overload,
 * always passing true.
 */
namespace Jalnora.Security.API.MySQL
{
	public partial class SdtUser : GeneXus.Utils.GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		public override void writexml( GeneXus.XML.GXXMLWriter oWriter ,
									  string sName ,
									  string sNameSpace )
		{
			writexml( oWriter, sName, sNameSpace, true);
		}
	}
}
