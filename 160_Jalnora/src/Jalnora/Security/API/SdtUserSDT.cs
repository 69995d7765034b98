/*
 * Holds just a user's GUID, starting as "", which ToJSON writes as GUID. Only the context
 * constructor sets the context and records the calling assembly.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API
{
	/// <summary>A user of the repository.</summary>
	[XmlRoot(ElementName="UserSDT")]
	[XmlType(TypeName="UserSDT", Namespace="jalnora.security")]
	[Serializable]
	public class SdtUserSDT : GxUserType
	{
		public SdtUserSDT( )
		{
		}

		public SdtUserSDT( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GUID", gxTpr_Guid, false);
		}

		[XmlElement(ElementName="GUID")]
		public string gxTpr_Guid { get; set; } = "";
	}
}
