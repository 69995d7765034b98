/*
 * Represents one property line of an application permission inside a GeneXus business component,
 * exposing its data values and, on request, its editing state. GetMetadata describes the line to
 * the framework: its name, its base table, its composite key, and that insert, update and delete
 * are all allowed. ToJSON always writes the seven data members and adds the state members only
 * when includeState is true. Callers can therefore choose between a plain record and one that
 * carries its tracking information.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A property line of an application permission (table AppPermissionProp): its id, token and value with the audit dates and users, and the line's business component state.
	/// </summary>
	[XmlRoot(ElementName="AppPermission.Property")]
	[XmlType(TypeName="AppPermission.Property", Namespace="jalnora.security")]
	[Serializable]
	public class SdtAppPermission_Property : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		/// <summary>
		/// XmlSerializer needs a public parameterless constructor; this one leaves the context
		/// unset.
		/// </summary>
		public SdtAppPermission_Property( )
		{
		}

		public SdtAppPermission_Property( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override GeneXus.Utils.GXProperties GetMetadata( )
		{
			// A new GXProperties is built on every call, so a caller that changes the result does
			// not affect later calls.
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "Property");
			metadata.Set("BT", "AppPermissionProp");
			// The key is written as array text naming two members, so a line is identified by its
			// id and token together. Two lines with the same id but different tokens are distinct.
			metadata.Set("PK", "[ \"AppPrmPropId\",\"AppPrmPropToken\" ]");
			// The permission flags are the strings "True", not booleans.
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppPrmPropId", gxTpr_Appprmpropid, false);
			AddObjectProperty("AppPrmPropToken", gxTpr_Appprmproptoken, false);
			AddObjectProperty("AppPrmPropValue", gxTpr_Appprmpropvalue, false);
			AddObjectProperty("AppPrmPropCreDate", gxTpr_Appprmpropcredate, false);
			AddObjectProperty("AppPrmPropCreUser", gxTpr_Appprmpropcreuser, false);
			AddObjectProperty("AppPrmPropUpdDate", gxTpr_Appprmpropupddate, false);
			AddObjectProperty("AppPrmPropUpdUser", gxTpr_Appprmpropupduser, false);
			// With includeState false the output stops after the seven data members. With true it
			// adds Mode, the two short flags and one _Z entry per data member, in the same order
			// as the data members.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("AppPrmPropId_Z", gxTpr_Appprmpropid_Z, false);
				AddObjectProperty("AppPrmPropToken_Z", gxTpr_Appprmproptoken_Z, false);
				AddObjectProperty("AppPrmPropValue_Z", gxTpr_Appprmpropvalue_Z, false);
				AddObjectProperty("AppPrmPropCreDate_Z", gxTpr_Appprmpropcredate_Z, false);
				AddObjectProperty("AppPrmPropCreUser_Z", gxTpr_Appprmpropcreuser_Z, false);
				AddObjectProperty("AppPrmPropUpdDate_Z", gxTpr_Appprmpropupddate_Z, false);
				AddObjectProperty("AppPrmPropUpdUser_Z", gxTpr_Appprmpropupduser_Z, false);
			}
		}

		[XmlElement(ElementName="AppPrmPropId")]
		public string gxTpr_Appprmpropid { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropToken")]
		public string gxTpr_Appprmproptoken { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropValue")]
		public string gxTpr_Appprmpropvalue { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropCreDate")]
		public DateTime gxTpr_Appprmpropcredate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmPropCreUser")]
		public string gxTpr_Appprmpropcreuser { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropUpdDate")]
		public DateTime gxTpr_Appprmpropupddate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmPropUpdUser")]
		public string gxTpr_Appprmpropupduser { get; set; } = "";

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		/// <summary>
		/// Modified and Initialized are shorts, not booleans, and start at zero.
		/// </summary>
		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		/// <summary>
		/// Each _Z member has the same type and default as the data member it is named after.
		/// </summary>
		[XmlElement(ElementName="AppPrmPropId_Z")]
		public string gxTpr_Appprmpropid_Z { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropToken_Z")]
		public string gxTpr_Appprmproptoken_Z { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropValue_Z")]
		public string gxTpr_Appprmpropvalue_Z { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropCreDate_Z")]
		public DateTime gxTpr_Appprmpropcredate_Z { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmPropCreUser_Z")]
		public string gxTpr_Appprmpropcreuser_Z { get; set; } = "";

		[XmlElement(ElementName="AppPrmPropUpdDate_Z")]
		public DateTime gxTpr_Appprmpropupddate_Z { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="AppPrmPropUpdUser_Z")]
		public string gxTpr_Appprmpropupduser_Z { get; set; } = "";

	}
}

