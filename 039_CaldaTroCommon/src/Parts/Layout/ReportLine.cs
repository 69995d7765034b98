/*
 * A report element of control type CTRL_LINE. Its direction, width and style are kept in the
 * element's property bag under RPT_ keys rather than in fields, so they serialize along with the
 * rest of its properties.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A horizontal or vertical line of a report layout.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_LINE", DefinitionLoader = "CaldaTro.Resolvers.RPT_LINEDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLine : ReportElement
	{
		public ReportLine()
		{
		}

		/// <summary>
		/// Copies from another report component through the base constructor.
		/// </summary>
		public ReportLine(IReportComponent other)
			: base(other)
		{
		}

		/// <summary>
		/// Deserialization constructor; all state comes back through the base class.
		/// </summary>
		public ReportLine(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_LINE; }
		}

		public Direction Direction
		{
			get { return GetPropertyValue<Direction>("RPT_LINEDIRECTION"); }
			set { SetPropertyValue("RPT_LINEDIRECTION", value); }
		}

		public int LineWidth
		{
			get { return GetPropertyValue<int>("RPT_LINEWIDTH"); }
			set { SetPropertyValue("RPT_LINEWIDTH", value); }
		}

		public int BorderStyle
		{
			get { return GetPropertyValue<int>("RPT_STYLE_LINE"); }
			set { SetPropertyValue("RPT_STYLE_LINE", value); }
		}
	}
}
