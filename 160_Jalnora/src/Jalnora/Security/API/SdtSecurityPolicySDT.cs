/*
 * Declares no properties, so ToJSON writes nothing and the object serializes with no members. Only
 * the context constructor sets the context and records the calling assembly.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>A security policy of the repository.</summary>
	[XmlRoot(ElementName="SecurityPolicySDT")]
	[XmlType(TypeName="SecurityPolicySDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtSecurityPolicySDT : GxUserType
	{
		public SdtSecurityPolicySDT( )
		{
		}

		public SdtSecurityPolicySDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
		}
	}
}
