/*
 * Holds date-grouping options as six independent flags and five title strings, with no nested
 * members or collections. Every member carries an XmlElement attribute and also appears in ToJSON,
 * so XML and JSON output hold the same eleven values under the same names. A new instance has
 * every flag off and every title empty.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>How a date field is grouped: by year, semester, quarter, month or day of week, and whether its own value is hidden.</summary>
	[XmlRoot(ElementName="gxpl_Field_Grouping")]
	[XmlType(TypeName="gxpl_Field_Grouping", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Field_Grouping : GxUserType
	{
		public Sdtgxpl_Field_Grouping( )
		{
		}

		/// <summary>
		/// The context is stored, but no member of this class builds nested objects from it.
		/// </summary>
		public Sdtgxpl_Field_Grouping( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GroupByYear", gxTpr_Groupbyyear, false);
			AddObjectProperty("GroupBySemester", gxTpr_Groupbysemester, false);
			AddObjectProperty("GroupByQuarter", gxTpr_Groupbyquarter, false);
			AddObjectProperty("GroupByMonth", gxTpr_Groupbymonth, false);
			AddObjectProperty("GroupByDayOfWeek", gxTpr_Groupbydayofweek, false);
			AddObjectProperty("HideValue", gxTpr_Hidevalue, false);
			AddObjectProperty("YearTitle", gxTpr_Yeartitle, false);
			AddObjectProperty("SemesterTitle", gxTpr_Semestertitle, false);
			AddObjectProperty("QuarterTitle", gxTpr_Quartertitle, false);
			AddObjectProperty("MonthTitle", gxTpr_Monthtitle, false);
			AddObjectProperty("DayOfWeekTitle", gxTpr_Dayofweektitle, false);
		}

		/// <summary>
		/// The flags are independent: nothing here stops several from being true at once or ties a
		/// title to its flag.
		/// </summary>
		[XmlElement(ElementName="GroupByYear")]
		public bool gxTpr_Groupbyyear { get; set; } = false;

		[XmlElement(ElementName="GroupBySemester")]
		public bool gxTpr_Groupbysemester { get; set; } = false;

		[XmlElement(ElementName="GroupByQuarter")]
		public bool gxTpr_Groupbyquarter { get; set; } = false;

		[XmlElement(ElementName="GroupByMonth")]
		public bool gxTpr_Groupbymonth { get; set; } = false;

		[XmlElement(ElementName="GroupByDayOfWeek")]
		public bool gxTpr_Groupbydayofweek { get; set; } = false;

		[XmlElement(ElementName="HideValue")]
		public bool gxTpr_Hidevalue { get; set; } = false;

		/// <summary>
		/// Titles default to empty strings and are null only if a caller assigns null.
		/// </summary>
		[XmlElement(ElementName="YearTitle")]
		public string gxTpr_Yeartitle { get; set; } = "";

		[XmlElement(ElementName="SemesterTitle")]
		public string gxTpr_Semestertitle { get; set; } = "";

		[XmlElement(ElementName="QuarterTitle")]
		public string gxTpr_Quartertitle { get; set; } = "";

		[XmlElement(ElementName="MonthTitle")]
		public string gxTpr_Monthtitle { get; set; } = "";

		[XmlElement(ElementName="DayOfWeekTitle")]
		public string gxTpr_Dayofweektitle { get; set; } = "";
	}
}
