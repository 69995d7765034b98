using System;
using GeneXus.Utils;
using System.Runtime.Serialization;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The REST form of the permission part of an external authorization request (version 1.0), as
	/// SdtGAMExternalAuthorization_v10InSDT_RESTInterface's Permission member hands it on.</summary>
	[DataContract(Name="GAMExternalAuthorization_v10InSDT.Permission", Namespace = "jalnora.security")]
	public class SdtGAMExternalAuthorization_v10InSDT_Permission_RESTInterface : GxGenericCollectionItem<SdtGAMExternalAuthorization_v10InSDT_Permission>, System.Web.SessionState.IRequiresSessionState
	{
		public SdtGAMExternalAuthorization_v10InSDT_Permission_RESTInterface( ) : base()
		{
		}

		public SdtGAMExternalAuthorization_v10InSDT_Permission_RESTInterface( SdtGAMExternalAuthorization_v10InSDT_Permission psdt ) : base(psdt)
		{
		}
	}
}
