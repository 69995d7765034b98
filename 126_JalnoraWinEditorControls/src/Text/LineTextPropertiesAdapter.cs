/*
 * Builds the text-mode property list for a line: it takes the line adapter's properties, drops
 * ForeColor, passes each remaining one through TextPropertiesAdapter.Change, and appends a text
 * color property.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;
using Jalnora.WinEditor.Controls.Windows;

namespace Jalnora.WinEditor.Controls.Text
{
	class LineTextPropertiesAdapter : LinePropertiesAdapter
	{
		public LineTextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			var baseProps = base.GetControlProperties();
			foreach (var prop in baseProps)
			{
				if (!prop.InternalName.Equals("ForeColor"))
				{
					yield return TextPropertiesAdapter.Change(prop);
				}
			}

			// The replacement keeps BackColor as its visual name.
			yield return new TextColorVisualProperty("ForeColorText", "BackColor");
		}
	}
}
