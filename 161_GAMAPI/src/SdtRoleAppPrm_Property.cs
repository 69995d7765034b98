/*
 * Holds one id and value pair with its own creation and update stamps, the item type of the
 * Property list in SdtRoleAppPrm. ToJSON writes all six fields under their XML names whatever
 * includeState says.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleAppPrm_Property structure:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RoleAppPrm_Property")]
	[XmlType(TypeName="RoleAppPrm_Property", Namespace="GAM")]
	[Serializable]
	public class SdtRoleAppPrm_Property : GxUserType
	{
		public SdtRoleAppPrm_Property( )
		{
		}

		/// <summary>
		/// Stores the context before initialize, which is empty here, so construction does no other
		/// work.
		/// </summary>
		public SdtRoleAppPrm_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleAppPrmPropId", gxTpr_Roleappprmpropid, false);
			AddObjectProperty("RoleAppPrmPropValue", gxTpr_Roleappprmpropvalue, false);
			AddObjectProperty("RoleAppPrmPropCreDate", gxTpr_Roleappprmpropcredate, false);
			AddObjectProperty("RoleAppPrmPropCreUser", gxTpr_Roleappprmpropcreuser, false);
			AddObjectProperty("RoleAppPrmPropUpdDate", gxTpr_Roleappprmpropupddate, false);
			AddObjectProperty("RoleAppPrmPropUpdUser", gxTpr_Roleappprmpropupduser, false);
		}

		/// <summary>
		/// Id and Value are plain strings with no format check, so a numeric value has to be turned
		/// into text by the caller.
		/// </summary>
		[XmlElement(ElementName="RoleAppPrmPropId")]
		public string gxTpr_Roleappprmpropid { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmPropValue")]
		public string gxTpr_Roleappprmpropvalue { get; set; } = "";

		/// <summary>
		/// Unset stamps hold DateTime.MinValue and the user fields stay empty, and both are still
		/// written to JSON.
		/// </summary>
		[XmlElement(ElementName="RoleAppPrmPropCreDate")]
		public DateTime gxTpr_Roleappprmpropcredate { get; set; }

		[XmlElement(ElementName="RoleAppPrmPropCreUser")]
		public string gxTpr_Roleappprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmPropUpdDate")]
		public DateTime gxTpr_Roleappprmpropupddate { get; set; }

		[XmlElement(ElementName="RoleAppPrmPropUpdUser")]
		public string gxTpr_Roleappprmpropupduser { get; set; } = "";

		public void initialize( )
		{
		}
	}
}
