/*
 * Mirrors property changes from a report rectangle component onto its designer rectangle control.
 * The base handler runs first, and names whose component events are paused are skipped. Each
 * side's border style and each corner radius has its own case. In every case a single value is
 * copied and then the control-changed notification is raised. Names not listed here are left to
 * the base class.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Layout;

namespace Jalnora.Packages.ReportEditor.Controls
{
	class RectanglePropertySynchronizer : PropertySynchronizer
	{
		private readonly GxReportRectangle m_RectangleControl;
		private readonly ReportRectangle m_RectangleComponent;

		public RectanglePropertySynchronizer(GxReportRectangle rectangleControl, ReportRectangle rectangleComponent)
			: base(rectangleControl, rectangleComponent)
		{
			this.m_RectangleControl = rectangleControl;
			this.m_RectangleComponent = rectangleComponent;
		}

		protected override void OnComponentPropertyChanged(object sender, PropertyValueChangedArgs e)
		{
			base.OnComponentPropertyChanged(sender, e);

			if (IsComponentEventPaused(e.Name))
				return;

			switch (e.Name)
			{
				case "RPT_STYLE_TOP":
					// The control stores each side's border style as an int, so the component's
					// enum value is passed on as its underlying number.
					m_RectangleControl.BorderStyleTop = (int)m_RectangleComponent.BorderStyleTop;
					FireControlChanged();
					break;

				case "RPT_STYLE_RIGHT":
					m_RectangleControl.BorderStyleRight = (int)m_RectangleComponent.BorderStyleRight;
					FireControlChanged();
					break;

				case "RPT_STYLE_BOTTOM":
					m_RectangleControl.BorderStyleBottom = (int)m_RectangleComponent.BorderStyleBottom;
					FireControlChanged();
					break;

				case "RPT_STYLE_LEFT":
					m_RectangleControl.BorderStyleLeft = (int)m_RectangleComponent.BorderStyleLeft;
					FireControlChanged();
					break;

				// Corner radii are copied as they are, with no unit conversion; only the border
				// styles are cast.
				case "RPT_CORNER_RADIUS_TOPLEFT":
					m_RectangleControl.CornerRadiusTopLeft = m_RectangleComponent.CornerRadiusTopLeft;
					FireControlChanged();
					break;

				case "RPT_CORNER_RADIUS_TOPRIGHT":
					m_RectangleControl.CornerRadiusTopRight = m_RectangleComponent.CornerRadiusTopRight;
					FireControlChanged();
					break;

				case "RPT_CORNER_RADIUS_BOTTOMLEFT":
					m_RectangleControl.CornerRadiusBottomLeft = m_RectangleComponent.CornerRadiusBottomLeft;
					FireControlChanged();
					break;

				case "RPT_CORNER_RADIUS_BOTTOMRIGHT":
					m_RectangleControl.CornerRadiusBottomRight = m_RectangleComponent.CornerRadiusBottomRight;
					FireControlChanged();
					break;
			}
		}
	}
}
