using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The permission part of an external authorization request (version 1.0); no caller reads or writes its members.</summary>
	[XmlRoot(ElementName="GAMExternalAuthorization_v10InSDT.Permission")]
	[XmlType(TypeName="GAMExternalAuthorization_v10InSDT.Permission", Namespace="jalnora.security")]
	[Serializable]
	public class SdtGAMExternalAuthorization_v10InSDT_Permission : GxUserType
	{
		public SdtGAMExternalAuthorization_v10InSDT_Permission( )
		{
		}

		public SdtGAMExternalAuthorization_v10InSDT_Permission( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
		}
	}
}
