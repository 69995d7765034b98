/*
 * Declares no properties, so ToJSON adds nothing and the object serializes with no members. Only
 * the context constructor sets the context and records the calling assembly.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>The data an application permission is created with.</summary>
	[XmlRoot(ElementName="ApplicationPermissionCreateSDT")]
	[XmlType(TypeName="ApplicationPermissionCreateSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplicationPermissionCreateSDT : GxUserType
	{
		public SdtApplicationPermissionCreateSDT( )
		{
		}

		public SdtApplicationPermissionCreateSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		/// <summary>
		/// includeState is not used.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
		}
	}
}
