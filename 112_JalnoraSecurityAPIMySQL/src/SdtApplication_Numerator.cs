/*
 * Describes one numerator line as a business-component item. GetMetadata gives its name, its base
 * table ApplicationNum and its key AppNumId, and allows inserts, updates and deletes. ToJSON
 * always writes the three data fields. Only when includeState is true does it add the mode, the
 * modified and initialized flags and the _Z properties. Each data field has a _Z twin, so a new
 * field needs its own _Z property and an entry in both parts of ToJSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A line of the Application business component's numerators (table ApplicationNum): the numerator id, the last
	/// number handed out and its date, with the line's business component state.
	/// </summary>
	[XmlRoot(ElementName="Application.Numerator")]
	[XmlType(TypeName="Application.Numerator", Namespace="jalnora.security")]
	[Serializable]
	public class SdtApplication_Numerator : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		public SdtApplication_Numerator( )
		{
		}

		public SdtApplication_Numerator( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override GeneXus.Utils.GXProperties GetMetadata( )
		{
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "Numerator");
			metadata.Set("BT", "ApplicationNum");
			// PK is a JSON array string of key names, here holding the single key AppNumId; adding
			// a key field means extending this array.
			metadata.Set("PK", "[ \"AppNumId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("AppNumId", gxTpr_Appnumid, false);
			AddObjectProperty("AppNumLast", gxTpr_Appnumlast, false);
			AddObjectProperty("AppNumDate", gxTpr_Appnumdate, false);
			// With includeState false only the three data fields appear, so a consumer that needs
			// Mode, Modified, Initialized or the _Z values must request state.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("AppNumId_Z", gxTpr_Appnumid_Z, false);
				AddObjectProperty("AppNumLast_Z", gxTpr_Appnumlast_Z, false);
				AddObjectProperty("AppNumDate_Z", gxTpr_Appnumdate_Z, false);
			}
		}

		[XmlElement(ElementName="AppNumId")]
		public string gxTpr_Appnumid { get; set; } = "";

		[XmlElement(ElementName="AppNumLast")]
		public long gxTpr_Appnumlast { get; set; }

		[XmlElement(ElementName="AppNumDate")]
		public DateTime gxTpr_Appnumdate { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Mode starts empty, and Modified and Initialized start at 0.
		/// </summary>
		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		[XmlElement(ElementName="AppNumId_Z")]
		public string gxTpr_Appnumid_Z { get; set; } = "";

		[XmlElement(ElementName="AppNumLast_Z")]
		public long gxTpr_Appnumlast_Z { get; set; }

		[XmlElement(ElementName="AppNumDate_Z")]
		public DateTime gxTpr_Appnumdate_Z { get; set; } = DateTime.MinValue;
	}
}
