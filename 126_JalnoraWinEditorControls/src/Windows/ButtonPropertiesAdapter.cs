/*
 * Describes the editable properties of a button and keeps its display consistent with its type.
 * The property list is the base list followed by image, caption and font entries. After each
 * control update, a button of type 1 loses its caption and any other type loses its background
 * image, so only one of the two is ever shown.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Resolvers;

namespace Jalnora.WinEditor.Controls.Windows
{
	internal class ButtonPropertiesAdapter : PropertiesAdapter
	{
		public ButtonPropertiesAdapter(Control control, PropertiesObject props)
			: base(control, props)
		{ }

		public override IEnumerable<VisualProperty> GetControlProperties()
		{
			foreach (VisualProperty prop in base.GetControlProperties())
				yield return prop;

			// The image property is given the object that ResolverHelper obtains from this
			// adapter's property set, and is bound to "BackgroundImageWrapper".
			yield return new ImageVisualProperty("Image", "BackgroundImageWrapper", ResolverHelper.GetObject(this.m_Properties));
			yield return new TranslatableVisualProperty("Caption", "Text");
			yield return new VisualProperty("Font");
		}

		protected override void CustomUpdateControl(PropertiesObject properties, Control control)
		{
			// Any Type other than 1, including unknown values, takes the else branch and clears
			// the background image.
			if (properties.GetPropertyValue<int>("Type") == 1) //1 = Image, 0 = Button
			{
				control.Text = string.Empty;
			}
			else
			{
				control.BackgroundImage = null;
			}
		}
	}
}
