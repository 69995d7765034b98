/*
 * Gives a label in the text editor its editable properties: those of the text base adapter first,
 * then a translatable Text property and separate background and foreground text-colour properties.
 */
using System.Collections.Generic;
using Jalnora.WinEditor.Controls.Windows;
using System.Windows.Forms;
using Jalnora.Common.Properties;

namespace Jalnora.WinEditor.Controls.Text
{
	internal class LabelTextPropertiesAdapter : TextPropertiesAdapter
	{
		public LabelTextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			// Yielding the base set first keeps inherited properties ahead of the label-specific
			// ones.
			foreach (VisualProperty visProp in base.GetControlProperties())
				yield return visProp;
			yield return new TranslatableVisualProperty("Text", "Text");
			yield return new TextColorVisualProperty("BackColorText", "BackColor");
			yield return new TextColorVisualProperty("ForeColorText", "ForeColor");
		}

	}
}
