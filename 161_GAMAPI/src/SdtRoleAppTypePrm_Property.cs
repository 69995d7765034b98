/*
 * Holds one line of the Property collection in SdtRoleAppTypePrm: a value, its create and update
 * fields and its string id, plus the line's own Mode, Modified and _Z old values. It is typed as
 * an IGxSilentTrnGridItem, yet initialize is empty and it binds no component or key of its own.
 * ToJSON always writes the six data fields and adds the state fields only when includeState is
 * true.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Metadata;
using GeneXus.Utils;
namespace GAM.API
{
	/// <summary>
	/// The RoleAppTypePrm_Property structure, a line of the business component roleapptypeprm_bc:
	/// the fields its callers use, their JSON form.
	/// </summary>
	[XmlRoot(ElementName="RoleAppTypePrm_Property")]
	[XmlType(TypeName="RoleAppTypePrm_Property", Namespace="GAM")]
	[Serializable]
	public class SdtRoleAppTypePrm_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		public SdtRoleAppTypePrm_Property( )
		{
		}

		/// <summary>
		/// Stores the context and calling assembly for the base type; initialize adds nothing.
		/// </summary>
		public SdtRoleAppTypePrm_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
			initialize();
		}

		/// <summary>
		/// RoleAppTypePrmPropId is written last among the data fields, but its _Z copy comes first
		/// in the state block, so only the names line the two blocks up.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleAppTypePrmPropValue", gxTpr_Roleapptypeprmpropvalue, false);
			AddObjectProperty("RoleAppTypePrmPropCreDate", gxTpr_Roleapptypeprmpropcredate, false);
			AddObjectProperty("RoleAppTypePrmPropCreUser", gxTpr_Roleapptypeprmpropcreuser, false);
			AddObjectProperty("RoleAppTypePrmPropUpdDate", gxTpr_Roleapptypeprmpropupddate, false);
			AddObjectProperty("RoleAppTypePrmPropUpdUser", gxTpr_Roleapptypeprmpropupduser, false);
			AddObjectProperty("RoleAppTypePrmPropId", gxTpr_Roleapptypeprmpropid, false);
			// The business component state (mode, old values, null flags) goes only with includeState.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				// Modified is a short, so it is written as a number; like Mode, it appears only in
				// the state block.
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("RoleAppTypePrmPropId_Z", gxTpr_Roleapptypeprmpropid_Z, false);
				AddObjectProperty("RoleAppTypePrmPropValue_Z", gxTpr_Roleapptypeprmpropvalue_Z, false);
				AddObjectProperty("RoleAppTypePrmPropCreDate_Z", gxTpr_Roleapptypeprmpropcredate_Z, false);
				AddObjectProperty("RoleAppTypePrmPropCreUser_Z", gxTpr_Roleapptypeprmpropcreuser_Z, false);
				AddObjectProperty("RoleAppTypePrmPropUpdDate_Z", gxTpr_Roleapptypeprmpropupddate_Z, false);
				AddObjectProperty("RoleAppTypePrmPropUpdUser_Z", gxTpr_Roleapptypeprmpropupduser_Z, false);
			}
		}

		/// <summary>
		/// Each line keeps its own Mode and Modified, separate from the Mode field of the parent
		/// SdtRoleAppTypePrm.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropValue")]
		public string gxTpr_Roleapptypeprmpropvalue { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropCreDate")]
		public DateTime gxTpr_Roleapptypeprmpropcredate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropCreUser")]
		public string gxTpr_Roleapptypeprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropUpdDate")]
		public DateTime gxTpr_Roleapptypeprmpropupddate { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropUpdUser")]
		public string gxTpr_Roleapptypeprmpropupduser { get; set; } = "";

		/// <summary>
		/// The id is a string here, unlike the numeric key parts of the parent; strings default to
		/// "" and DateTimes to DateTime.MinValue.
		/// </summary>
		[XmlElement(ElementName="RoleAppTypePrmPropId")]
		public string gxTpr_Roleapptypeprmpropid { get; set; } = "";

		/// <summary>
		/// There is a _Z copy for each of the six data fields, with the same type.
		/// </summary>
		[XmlElement(ElementName="RoleAppTypePrmPropId_Z")]
		public string gxTpr_Roleapptypeprmpropid_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropValue_Z")]
		public string gxTpr_Roleapptypeprmpropvalue_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropCreDate_Z")]
		public DateTime gxTpr_Roleapptypeprmpropcredate_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropCreUser_Z")]
		public string gxTpr_Roleapptypeprmpropcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropUpdDate_Z")]
		public DateTime gxTpr_Roleapptypeprmpropupddate_Z { get; set; }

		[XmlElement(ElementName="RoleAppTypePrmPropUpdUser_Z")]
		public string gxTpr_Roleapptypeprmpropupduser_Z { get; set; } = "";

		/// <summary>
		/// Empty: unlike SdtRoleAppTypePrm, a line binds no business component.
		/// </summary>
		public void initialize( )
		{
		}
	}
}
