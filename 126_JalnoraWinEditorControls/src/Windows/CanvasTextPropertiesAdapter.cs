/*
 * Exposes only Width and Height for the canvas, each a CanvasTextCharVisualProperty built with the
 * matching dimension of FormClass.TextGridSize; no base properties are included.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class CanvasTextPropertiesAdapter : PropertiesAdapter
	{
		public CanvasTextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			yield return new CanvasTextCharVisualProperty("Width", CaldaTro.Common.Parts.Form.DOM.FormClass.TextGridSize.Width);
			yield return new CanvasTextCharVisualProperty("Height", CaldaTro.Common.Parts.Form.DOM.FormClass.TextGridSize.Height);
		}
	}
}
