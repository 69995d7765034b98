/*
 * Extends the base adapter with a ForeColor property mapped to the control's BackColor, and sizes
 * the control as a horizontal or vertical line.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Windows
{ 
	class LinePropertiesAdapter : PropertiesAdapter
	{
		public LinePropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			var baseProps = base.GetControlProperties();
			foreach (var prop in baseProps)
			{
				yield return prop;
			}
			
			yield return new VisualProperty("ForeColor", "BackColor");
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			int lineWidth = (int)properties["LineWidth"];
			// Orientation 0 means horizontal; any other value is treated as vertical. Both reads
			// expect boxed ints.
			bool isHorizontal = (int)properties["Orientation"] == 0;
			if (isHorizontal)
			{
				int width = control.Width;
				// A zero in MinimumSize or MaximumSize leaves that side unconstrained, so
				// LineWidth 2 gives limits (0, 2): height fixed at 2, width free. The width is
				// saved and restored around the change.
				control.MinimumSize = control.MaximumSize = new System.Drawing.Size(0, lineWidth);
				control.Width = width;
			}
			else
			{
				int height = control.Height;
				control.MinimumSize = control.MaximumSize = new System.Drawing.Size(lineWidth, 0);
				control.Height = height;
			}
		}
	}
}
