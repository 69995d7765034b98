/*
 * Builds the property list for text-editor rectangles. It takes the base rectangle list, drops its
 * ForeColor entry and passes every other entry through TextPropertiesAdapter.Change. It then
 * appends one text colour property under "ForeColorText", bound to "ForeColor".
 */
using System;
using System.Collections.Generic;
using Jalnora.WinEditor.Controls.Windows;
using Jalnora.Common.Helpers;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Text
{
	internal class RectTextPropertiesAdapter : RectPropertiesAdapter
	{
		public RectTextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty p in base.GetControlProperties())
			{
				// The base ForeColor entry is dropped here, so the colour appears only once: as
				// the text colour property appended at the end.
				if (p.InternalName.Equals("ForeColor"))
					continue;

				yield return TextPropertiesAdapter.Change(p);
			}

			yield return new TextColorVisualProperty("ForeColorText", "ForeColor");
		}
	}
}
