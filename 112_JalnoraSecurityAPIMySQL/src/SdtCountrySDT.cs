using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>A country as a user record holds it; no caller reads or writes its members.</summary>
	[XmlRoot(ElementName="CountrySDT")]
	[XmlType(TypeName="CountrySDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtCountrySDT : GxUserType
	{
		public SdtCountrySDT( )
		{
		}

		public SdtCountrySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
		}
	}
}
