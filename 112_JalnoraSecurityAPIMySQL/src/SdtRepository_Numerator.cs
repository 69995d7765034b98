/*
 * Holds one numerator line as plain settable properties and turns it into JSON or XML. ToJSON
 * always writes the id, the last number and the date. It adds the mode, the Modified and
 * Initialized flags and the three _Z copies only when the caller passes includeState. GetMetadata
 * builds a new property bag on every call, giving the line's name, its base table, its single
 * primary key field and that insert, update and delete are all allowed. The XmlElement names on
 * each property match the JSON keys, so both forms use the same names.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace Jalnora.Security.API.MySQL
{
	/// <summary>
	/// A line of the Repository business component's numerators (table RepositoryNum): the numerator id, the last
	/// number handed out and its date, with the line's business component state.
	/// </summary>
	[XmlRoot(ElementName="Repository.Numerator")]
	[XmlType(TypeName="Repository.Numerator", Namespace="jalnora.security")]
	[Serializable]
	public class SdtRepository_Numerator : GxSilentTrnSdt, IGxSilentTrnGridItem
	{
		public SdtRepository_Numerator( )
		{
		}

		/// <summary>
		/// Keeps the context and records, through Assembly.GetCallingAssembly, the assembly that
		/// called this constructor; the parameterless constructor sets neither.
		/// </summary>
		public SdtRepository_Numerator( IGxContext context )
		{
			this.context = context;
			constructorCallingAssembly = System.Reflection.Assembly.GetCallingAssembly();
		}

		public override GeneXus.Utils.GXProperties GetMetadata( )
		{
			GeneXus.Utils.GXProperties metadata = new GeneXus.Utils.GXProperties();
			metadata.Set("Name", "Numerator");
			metadata.Set("BT", "RepositoryNum");
			// The PK value is the text of a JSON array that names RepNumId as the only key field;
			// the escaped quotes put literal double quotes in the string.
			metadata.Set("PK", "[ \"RepNumId\" ]");
			metadata.Set("AllowInsert", "True");
			metadata.Set("AllowUpdate", "True");
			metadata.Set("AllowDelete", "True");
			return metadata;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("RepNumId", gxTpr_Repnumid, false);
			AddObjectProperty("RepNumLast", gxTpr_Repnumlast, false);
			AddObjectProperty("RepNumDate", gxTpr_Repnumdate, false);
			// With includeState false the JSON carries only the three data fields, so Mode, the
			// flags and the _Z values do not appear in it at all.
			if ( includeState )
			{
				AddObjectProperty("Mode", gxTpr_Mode, false);
				AddObjectProperty("Modified", gxTpr_Modified, false);
				AddObjectProperty("Initialized", gxTpr_Initialized, false);
				AddObjectProperty("RepNumId_Z", gxTpr_Repnumid_Z, false);
				AddObjectProperty("RepNumLast_Z", gxTpr_Repnumlast_Z, false);
				AddObjectProperty("RepNumDate_Z", gxTpr_Repnumdate_Z, false);
			}
		}

		[XmlElement(ElementName="RepNumId")]
		public string gxTpr_Repnumid { get; set; } = "";

		[XmlElement(ElementName="RepNumLast")]
		public long gxTpr_Repnumlast { get; set; }

		/// <summary>
		/// DateTime.MinValue serves as the unset date; both RepNumDate and its _Z copy start at it.
		/// </summary>
		[XmlElement(ElementName="RepNumDate")]
		public DateTime gxTpr_Repnumdate { get; set; } = DateTime.MinValue;

		[XmlElement(ElementName="Mode")]
		public string gxTpr_Mode { get; set; } = "";

		[XmlElement(ElementName="Modified")]
		public short gxTpr_Modified { get; set; }

		[XmlElement(ElementName="Initialized")]
		public short gxTpr_Initialized { get; set; }

		[XmlElement(ElementName="RepNumId_Z")]
		public string gxTpr_Repnumid_Z { get; set; } = "";

		[XmlElement(ElementName="RepNumLast_Z")]
		public long gxTpr_Repnumlast_Z { get; set; }

		[XmlElement(ElementName="RepNumDate_Z")]
		public DateTime gxTpr_Repnumdate_Z { get; set; } = DateTime.MinValue;
	}
}
