/*
 * Describes one object as four strings, Name, Type, OutputType and ChartType, which XmlSerializer
 * and ToJSON both write under the same names. All four default to empty and none is checked, so
 * Type accepts any text. ChartType is serialized exactly like the other three.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>An object the query viewer can show: its name, type (Query or DataProvider) and output type.</summary>
	[XmlRoot(ElementName="gxpl_ObjectInfo")]
	[XmlType(TypeName="gxpl_ObjectInfo", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_ObjectInfo : GxUserType
	{
		public Sdtgxpl_ObjectInfo( )
		{
		}

		public Sdtgxpl_ObjectInfo( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("OutputType", gxTpr_Outputtype, false);
			AddObjectProperty("ChartType", gxTpr_Charttype, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="OutputType")]
		public string gxTpr_Outputtype { get; set; } = "";

		[XmlElement(ElementName="ChartType")]
		public string gxTpr_Charttype { get; set; } = "";
	}
}
