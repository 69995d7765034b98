/*
 * Holds a chart's color list for serialization. ToJSON writes the list under the name Colors,
 * while XmlIgnore keeps it out of XML serialization; the context constructor only stores the given
 * context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>Formatting of a chart: the list of colors its series and categories take in turn.</summary>
	[XmlRoot(ElementName="gxpl_ChartFormat")]
	[XmlType(TypeName="gxpl_ChartFormat", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_ChartFormat : GxUserType
	{
		public Sdtgxpl_ChartFormat( )
		{
		}

		public Sdtgxpl_ChartFormat( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Colors", gxTpr_Colors, false);
		}

		[XmlIgnore]
		public IGxCollection gxTpr_Colors
		{
			// The collection is created empty on first read, so readers never get null; after it
			// is set to null, the next read creates a fresh empty one.
			get { return gxTv_Sdtgxpl_ChartFormat_Colors ?? (gxTv_Sdtgxpl_ChartFormat_Colors = new GxSimpleCollection()); }
			set { gxTv_Sdtgxpl_ChartFormat_Colors = value; }
		}
		IGxCollection gxTv_Sdtgxpl_ChartFormat_Colors;
	}
}
