/*
 * Holds one property line as plain settable properties and renders it as JSON or XML. ToJSON
 * always writes the six data fields. When includeState is true it also adds Mode, Modified,
 * Initialized and a _Z copy of each of the six data fields. GetMetadata returns a new property bag
 * on each call, giving the line's name, its base table, its single primary key field and that
 * inserts, updates and deletes are allowed. Nothing here loads or saves data; the class only
 * carries values and describes itself.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A property line of a role's application type permission (table RoleAppTypePrmProp): its id and value with the audit dates and users, and the line's business component state.
	/// </summary>
	[XmlRoot(ElementName="RoleAppTypePrm.Property")]
	[XmlType(TypeName="RoleAppTypePrm.Property", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRoleAppTypePrm_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		public SdtRoleAppTypePrm_Property( )
		{
		}

		/// <summary>
		/// Stores the context and the caller's assembly; XmlSerializer needs the parameterless
		/// constructor, which leaves both unset.
		/// </summary>
		public SdtRoleAppTypePrm_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override GeneXus.Utils.GXProperties GetMetadata( )
		{
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "RoleAppTypePrmProp");
			// The key is RoleAppTypePrmPropId alone, written as the text of a JSON array with
			// escaped quotes.
			metadata.Set("PK", "[ \"RoleAppTypePrmPropId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RoleAppTypePrmPropId", gxTpr_Roleapptypeprmpropid, false);
			AddObjectProperty("RoleAppTypePrmPropValue", gxTpr_Roleapptypeprmpropvalue, false);
			AddObjectProperty("RoleAppTypePrmPropCreDate", gxTpr_Roleapptypeprmpropcredate, false);
			AddObjectProperty("RoleAppTypePrmPropCreUser", gxTpr_Roleapptypeprmpropcreuser, false);
			AddObjectProperty("RoleAppTypePrmPropUpdDate", gxTpr_Roleapptypeprmpropupddate, false);
			AddObjectProperty("RoleAppTypePrmPropUpdUser", gxTpr_Roleapptypeprmpropupduser, false);
			// The state block follows the data fields, so the data comes first in the JSON. With
			// includeState false the output has six keys; with true it has fifteen (six data
			// fields, three state values and six _Z copies).
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				// Every data field has a matching _Z property, written in the same order as the
				// data fields above.
				AddObjectProperty("RoleAppTypePrmPropId_Z", gxTpr_Roleapptypeprmpropid_Z, false);
				AddObjectProperty("RoleAppTypePrmPropValue_Z", gxTpr_Roleapptypeprmpropvalue_Z, false);
				AddObjectProperty("RoleAppTypePrmPropCreDate_Z", gxTpr_Roleapptypeprmpropcredate_Z, false);
				AddObjectProperty("RoleAppTypePrmPropCreUser_Z", gxTpr_Roleapptypeprmpropcreuser_Z, false);
				AddObjectProperty("RoleAppTypePrmPropUpdDate_Z", gxTpr_Roleapptypeprmpropupddate_Z, false);
				AddObjectProperty("RoleAppTypePrmPropUpdUser_Z", gxTpr_Roleapptypeprmpropupduser_Z, false);
			}
		}

		[XmlElement(ElementName="RoleAppTypePrmPropId")]
		public string gxTpr_Roleapptypeprmpropid { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropValue")]
		public string gxTpr_Roleapptypeprmpropvalue { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropCreDate")]
		public DateTime gxTpr_Roleapptypeprmpropcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppTypePrmPropCreUser")]
		public string gxTpr_Roleapptypeprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropUpdDate")]
		public DateTime gxTpr_Roleapptypeprmpropupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppTypePrmPropUpdUser")]
		public string gxTpr_Roleapptypeprmpropupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// Modified and Initialized are shorts, not bools, so the JSON carries them as numbers.
		/// </summary>
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		/// <summary>
		/// The _Z properties share the defaults of their data fields: empty strings, and
		/// DateTime.MinValue for dates.
		/// </summary>
		[XmlElement(ElementName="RoleAppTypePrmPropId_Z")]
		public string gxTpr_Roleapptypeprmpropid_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropValue_Z")]
		public string gxTpr_Roleapptypeprmpropvalue_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropCreDate_Z")]
		public DateTime gxTpr_Roleapptypeprmpropcredate_Z { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppTypePrmPropCreUser_Z")]
		public string gxTpr_Roleapptypeprmpropcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="RoleAppTypePrmPropUpdDate_Z")]
		public DateTime gxTpr_Roleapptypeprmpropupddate_Z { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="RoleAppTypePrmPropUpdUser_Z")]
		public string gxTpr_Roleapptypeprmpropupduser_Z { get; set; } = "";

	}
}

