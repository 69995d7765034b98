using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The REST form of one property line of an authentication type, as
	/// SdtAuthenticationType_RESTInterface's collection hands it on.</summary>
	[DataContract(Name="AuthenticationType.Property", Namespace = "jalnora.security")]
	public class SdtAuthenticationType_Property_RESTInterface : GxGenericCollectionItem<SdtAuthenticationType_Property>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtAuthenticationType_Property_RESTInterface( ) : base()
		{
		}

		public SdtAuthenticationType_Property_RESTInterface( SdtAuthenticationType_Property psdt ) : base(psdt)
		{
		}
	}
}
