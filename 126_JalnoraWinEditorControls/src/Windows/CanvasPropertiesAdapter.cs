/*
 * Exposes the two editable properties of the form surface: the background colour, and a title that
 * is a RootVisualProperty mapped to Text.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Windows
{
	internal class CanvasPropertiesAdapter : PropertiesAdapter
	{
		public CanvasPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			yield return new VisualProperty("BackColor", "BackColor");
			yield return new RootVisualProperty("Title", "Text");
		}
	}
}
