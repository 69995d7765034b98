using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleMemRole structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RoleMemRole")]
	[XmlType(TypeName="RoleMemRole", Namespace="GAM")]
	[Serializable]
	public class SdtRoleMemRole : GxUserType
	{
		public SdtRoleMemRole( )
		{
		}

		public SdtRoleMemRole( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepId", gxTpr_Repid, false);
			AddObjectProperty("RoleMemRoleParRoleId", gxTpr_Rolememroleparroleid, false);
			AddObjectProperty("RoleMemRoleChlRoleId", gxTpr_Rolememrolechlroleid, false);
			AddObjectProperty("RoleMemRoleCreDate", gxTpr_Rolememrolecredate, false);
			AddObjectProperty("RoleMemRoleCreUser", gxTpr_Rolememrolecreuser, false);
			AddObjectProperty("RoleMemRoleUpdDate", gxTpr_Rolememroleupddate, false);
			AddObjectProperty("RoleMemRoleUpdUser", gxTpr_Rolememroleupduser, false);
		}

		[XmlElement(ElementName="RepId")]
		public int gxTpr_Repid { get; set; }

		[XmlElement(ElementName="RoleMemRoleParRoleId")]
		public int gxTpr_Rolememroleparroleid { get; set; }

		[XmlElement(ElementName="RoleMemRoleChlRoleId")]
		public int gxTpr_Rolememrolechlroleid { get; set; }

		[XmlElement(ElementName="RoleMemRoleCreDate")]
		public DateTime gxTpr_Rolememrolecredate { get; set; }

		[XmlElement(ElementName="RoleMemRoleCreUser")]
		public string gxTpr_Rolememrolecreuser { get; set; } = "";

		[XmlElement(ElementName="RoleMemRoleUpdDate")]
		public DateTime gxTpr_Rolememroleupddate { get; set; }

		[XmlElement(ElementName="RoleMemRoleUpdUser")]
		public string gxTpr_Rolememroleupduser { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
