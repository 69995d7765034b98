using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The REST form of the application part of an external authorization request (version 1.0), as
	/// SdtGAMExternalAuthorization_v10InSDT_RESTInterface's Application member hands it on.</summary>
	[DataContract(Name="GAMExternalAuthorization_v10InSDT.Application", Namespace = "jalnora.security")]
	public class SdtGAMExternalAuthorization_v10InSDT_Application_RESTInterface : GxGenericCollectionItem<SdtGAMExternalAuthorization_v10InSDT_Application>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMExternalAuthorization_v10InSDT_Application_RESTInterface( ) : base()
		{
		}

		public SdtGAMExternalAuthorization_v10InSDT_Application_RESTInterface( SdtGAMExternalAuthorization_v10InSDT_Application psdt ) : base(psdt)
		{
		}
	}
}
