using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The REST form of one language line of an authentication type, as
	/// SdtAuthenticationType_RESTInterface's collection hands it on.</summary>
	[DataContract(Name="AuthenticationType.Language", Namespace = "jalnora.security")]
	public class SdtAuthenticationType_Language_RESTInterface : GxGenericCollectionItem<SdtAuthenticationType_Language>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationType_Language_RESTInterface( ) : base()
		{
		}

		public SdtAuthenticationType_Language_RESTInterface( SdtAuthenticationType_Language psdt ) : base(psdt)
		{
		}
	}
}
