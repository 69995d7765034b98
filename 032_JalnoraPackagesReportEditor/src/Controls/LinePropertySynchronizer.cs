/*
 * Mirrors property changes from a report line component onto its designer line control. The base
 * handler runs first, then any property the base reports as paused is ignored. Each property name
 * handled here copies the component's values into the control and then raises a control-changed
 * notification.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;
using DevExpress.XtraReports.UI;

namespace Jalnora.Packages.ReportEditor.Controls
{
	internal class LinePropertySynchronizer : PropertySynchronizer
	{
		private readonly GxReportLine m_LineControl;
		private readonly ReportLine m_LineComponent;

		public LinePropertySynchronizer(GxReportLine lineControl, ReportLine lineComponent)
			: base(lineControl, lineComponent)
		{
			this.m_LineControl = lineControl;
			this.m_LineComponent = lineComponent;
		}

		protected override void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			base.OnComponentPropertyChanged(sender, e);
			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "RPT_STYLE_LINE":
					// The component's border style is cast directly to the control's enum, so the
					// two enums must share the same numeric values.
					m_LineControl.BorderStyle = (CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum)m_LineComponent.BorderStyle;
					FireControlChanged();
					break;

				case "RPT_LINEWIDTH":
					m_LineControl.LineWidth = m_LineComponent.LineWidth;
					// A line width change also resizes the control from the component's current
					// width and height, using the base class conversions.
					m_LineControl.Width = ComponentToControlWidth(m_LineComponent.Width);
					m_LineControl.Height = ComponentToControlHeight(m_LineComponent.Height);
					FireControlChanged();
					break;

				case "RPT_LINEDIRECTION":
					// The direction goes through its integer value: Enum.Parse accepts the numeric
					// string even when no named member matches.
					m_LineControl.LineDirection = (LineDirection)Enum.Parse(typeof(LineDirection), Convert.ToInt32(m_LineComponent.Direction).ToString());
					FireControlChanged();
					break;
			}
		}
	}
}
