/*
 * Carries two long identifiers, AppId and AppRoleRoleId, as a DeletedItems element in the GAM
 * namespace and as two JSON properties with the same names. Both are value types that start at 0
 * and can never be null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The DeletedItems structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="DeletedItems")]
	[XmlType(TypeName="DeletedItems", Namespace="GAM")]
	[Serializable]
	public class SdtDeletedItems : GxUserType
	{
		public SdtDeletedItems( )
		{
		}

		public SdtDeletedItems( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppId", gxTpr_Appid, false);
			AddObjectProperty("AppRoleRoleId", gxTpr_Approleroleid, false);
		}

		[XmlElement(ElementName="AppId")]
		public long gxTpr_Appid { get; set; }

		[XmlElement(ElementName="AppRoleRoleId")]
		public long gxTpr_Approleroleid { get; set; }

		public void initialize( )
		{
		}
	}
}
