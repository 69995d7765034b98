using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;
using Jalnora.WinEditor.Controls.Windows;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.WinEditor.Controls.Text
{
	/// <summary>
	/// The adapter of text-form controls: positions and sizes are stored in characters and shown in
	/// pixels of the text grid (FormClass.TextGridSize).
	/// </summary>
	public class TextPropertiesAdapter : PropertiesAdapter
	{
		public TextPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{
		}

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return Change(prop);
		}

		/// <summary>
		/// The text-form form of a property: Left and Width in grid columns, Top and Height in grid
		/// rows; the others as they are.
		/// </summary>
		public static VisualProperty Change(VisualProperty prop)
		{
			switch (prop.InternalName)
			{
				case "Left":
				case "Width":
					return new TextCharVisualProperty(prop.InternalName, FormClass.TextGridSize.Width);
				case "Top":
				case "Height":
					return new TextCharVisualProperty(prop.InternalName, FormClass.TextGridSize.Height);
				default:
					return prop;
			}
		}
	}
}
