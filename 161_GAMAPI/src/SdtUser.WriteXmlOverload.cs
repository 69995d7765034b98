/*
 * Routes the three-argument XML writing override for the user type into its four-argument overload
 * with a fixed flag.
 */
using GeneXus.Cryptography;
using GeneXus.Data.NTier;
using GeneXus.Data.NTier.ADO;
using GeneXus.Metadata;
using GeneXus.Procedure;
using GeneXus.Resources;
using GeneXus.Utils;
using System.ServiceModel;
using System.Xml.Serialization;

namespace GAM.API
{
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		public override void writexml(GeneXus.XML.GXXMLWriter oWriter, string sName, string sNameSpace )
		{
			// Every base-signature call passes through here, so changing this true value alters
			// output for all such callers.
			writexml(oWriter, sName, sNameSpace, true);
		}
	}
}
