/*
 * Holds one property line of a role application permission as plain settable properties, with no
 * business component behind it. ToJSON writes all seven fields under the same names that the
 * XmlElement attributes give for XML. It ignores includeState, since the line has no state to add.
 * Strings start empty and dates start at DateTime.MinValue, so a new line serializes with no null
 * values.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>The record that SdtRoleAppPrm_Property_RESTInterface exposes, with the members it reads and writes.</summary>
	[XmlRoot(ElementName="RoleAppPrm_Property")]
	[XmlType(TypeName="RoleAppPrm_Property", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRoleAppPrm_Property : GxUserType
	{
		public SdtRoleAppPrm_Property( )
		{
		}

		/// <summary>
		/// Keeps the context and the calling assembly; nothing else is set up, and no business
		/// component is attached.
		/// </summary>
		public SdtRoleAppPrm_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleAppPrmPropId", gxTpr_Roleappprmpropid, false);
			AddObjectProperty("RoleAppPrmPropToken", gxTpr_Roleappprmproptoken, false);
			AddObjectProperty("RoleAppPrmPropValue", gxTpr_Roleappprmpropvalue, false);
			AddObjectProperty("RoleAppPrmPropCreDate", gxTpr_Roleappprmpropcredate, false);
			AddObjectProperty("RoleAppPrmPropCreUser", gxTpr_Roleappprmpropcreuser, false);
			AddObjectProperty("RoleAppPrmPropUpdDate", gxTpr_Roleappprmpropupddate, false);
			AddObjectProperty("RoleAppPrmPropUpdUser", gxTpr_Roleappprmpropupduser, false);
		}

		[XmlElement(ElementName="RoleAppPrmPropId")]
		public string gxTpr_Roleappprmpropid { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmPropToken")]
		public string gxTpr_Roleappprmproptoken { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmPropValue")]
		public string gxTpr_Roleappprmpropvalue { get; set; } = "";

		/// <summary>
		/// Both audit dates stay at DateTime.MinValue until a caller sets them.
		/// </summary>
		[XmlElement(ElementName="RoleAppPrmPropCreDate")]
		public DateTime gxTpr_Roleappprmpropcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppPrmPropCreUser")]
		public string gxTpr_Roleappprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppPrmPropUpdDate")]
		public DateTime gxTpr_Roleappprmpropupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppPrmPropUpdUser")]
		public string gxTpr_Roleappprmpropupduser { get; set; } = "";
	}
}
