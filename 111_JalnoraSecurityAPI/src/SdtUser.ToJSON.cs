/*
 * Supplies SdtUser's parameterless ToJSON override by forwarding to its boolean overload with
 * true.
 */
using System.Xml.Serialization;
using Jalnora.Security.API.Cryptography;
using Jalnora.Security.API.Cache;
using Jalnora.Security.API.DynamicCall;
using Jalnora.Security.API.OAuthLib;
using GeneXus.Application;
using System.ServiceModel;
using GeneXus.Utils;


namespace Jalnora.Security.API
{
	public partial class SdtUser : GxSilentTrnSdt, System.Web.SessionState.IRequiresSessionState
	{
		public override void ToJSON()
		{
			// All serialization work happens in that overload; this override adds no work of its
			// own.
			ToJSON(true) ;
		}
    }
}
