/*
 * Wraps a single RoleCode string and serves as the element type of the Roles collection on
 * SdtGAMWSLoginOutUserSDT. XML maps it to GAMWSLoginOutUserSDT_RoleItem in the GAM namespace, and
 * JSON to a RoleCode property that starts empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The GAMWSLoginOutUserSDT_RoleItem structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="GAMWSLoginOutUserSDT_RoleItem")]
	[XmlType(TypeName="GAMWSLoginOutUserSDT_RoleItem", Namespace="GAM")]
	[Serializable]
	public class SdtGAMWSLoginOutUserSDT_RoleItem : GxUserType
	{
		public SdtGAMWSLoginOutUserSDT_RoleItem( )
		{
		}

		public SdtGAMWSLoginOutUserSDT_RoleItem( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleCode", gxTpr_Rolecode, false);
		}

		[XmlElement(ElementName="RoleCode")]
		public string gxTpr_Rolecode { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
