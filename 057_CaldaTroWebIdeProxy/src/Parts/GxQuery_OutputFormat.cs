/*
 * Presents a query output format as separate OutputType and ChartType strings while storing them
 * as one combined OutputType enum value. Both getters split the resolved enum name. Both setters
 * rebuild the enum from the new half plus the current value of the other half.
 */
using System;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;
using Jalnora.Patterns.WorkWithDevices;
using Jalnora.Patterns.WorkWithDevices.Model;

namespace CaldaTro.WebIdeProxy.Parts
{
	public class GxQuery_OutputFormat
	{
		private QueryOutputFormat m_outputFormat;

		internal GxQuery_OutputFormat(QueryOutputFormat outputFormat)
		{
			m_outputFormat = outputFormat;
		}

		public GxQuery_OutputFormat()
		{
		}

		public string Id
		{
			get { return m_outputFormat.Id; }
			set { m_outputFormat.Id = value; }
		}

		public string Title
		{
			get { return m_outputFormat.Title; }
			set { m_outputFormat.Title = value; }
		}

		public bool IsDefault
		{
			get { return m_outputFormat.IsDefault; }
			set { m_outputFormat.IsDefault = value; }
		}

		public string OutputType
		{
			get
			{
				string outputType;
				string chartType;
				// The getters read OutputTypeResolved while the setters write OutputType, so what
				// the getters report is the resolved value.
				SplitOutputType(m_outputFormat.OutputTypeResolved, out outputType, out chartType);
				return outputType;
			}
			set { m_outputFormat.OutputType = MergeOutputType(value, ChartType); }
		}

		public string ChartType
		{
			get
			{
				string outputType;
				string chartType;
				SplitOutputType(m_outputFormat.OutputTypeResolved, out outputType, out chartType);
				return chartType;
			}
			set { m_outputFormat.OutputType = MergeOutputType(OutputType, value); }
		}

		public bool Paging
		{
			get { return m_outputFormat.Paging; }
			set { m_outputFormat.Paging = value; }
		}

		public int PageSize
		{
			get { return m_outputFormat.PageSize; }
			set { m_outputFormat.PageSize = value; }
		}

		public string XAxisLabels
		{
			get { return m_outputFormat.XAxisLabels.ToString(); }
			// Only the exact string "Horizontally" selects horizontal labels; any other text,
			// including different casing, yields Inclined.
			set	{ m_outputFormat.XAxisLabels = (value == "Horizontally")
					? QueryOutputFormat.XAxisLabelsPosition.Horizontally
					: QueryOutputFormat.XAxisLabelsPosition.Inclined; }
		}

		public bool ShowValues
		{
			get { return m_outputFormat.ShowValues; }
			set { m_outputFormat.ShowValues = value; }
		}

		private void SplitOutputType(OutputType mergedOutputType, out String outputType, out String chartType)
		{
			// Strips "OutputType" from the enum name and treats what remains as either a table
			// kind or a chart. For example, OutputTypeChartColumn becomes "ChartColumn", which
			// gives output "Chart" and chart type "Column", while OutputTypeTable gives "Table"
			// and an empty chart type.
			String strMergedOutputType = mergedOutputType.ToString().Replace("OutputType", "");
			if (strMergedOutputType == "Default" || strMergedOutputType == "Table" || strMergedOutputType == "PivotTable")
			{
				outputType = strMergedOutputType;
				chartType = "";
			}
			else
			{
				outputType = "Chart";
				chartType = strMergedOutputType.Replace("Chart", "");
			}
		}

		private OutputType MergeOutputType(String outputType, String chartType)
		{
			OutputType druOutputType;
			// Matching is case-sensitive, so any unrecognised output text, "table" included, is
			// taken as a chart. chartType is ignored for the three table kinds, and an empty one
			// defaults to Column, so ("Chart", "") gives OutputTypeChartColumn. A chart name with
			// no matching member makes Enum.Parse throw ArgumentException.
			switch (outputType)
			{
				case "Default": druOutputType = (OutputType)Enum.Parse(typeof(OutputType), "OutputTypeDefault");	break;
				case "Table":	druOutputType = (OutputType)Enum.Parse(typeof(OutputType), "OutputTypeTable");	break;
				case "PivotTable":	druOutputType = (OutputType)Enum.Parse(typeof(OutputType), "OutputTypePivotTable");	break;
				default:		druOutputType = (OutputType)Enum.Parse(typeof(OutputType), "OutputTypeChart" + (chartType != "" ? chartType: "Column"));	break;
			}
			return druOutputType;
		}
	}
}
