/*
 * Converts a stored TextColor into the Color shown in the property editor, and wraps an edited
 * Color back in a new TextColor; a missing or wrongly typed value in either direction becomes
 * Lime.
 */
using Jalnora.WinEditor.Controls.Windows;
using Jalnora.WinEditor.Controls.Properties;
using System.Drawing;
using CaldaTro.Common.CustomTypes;
using System.Windows.Forms.Design;
using CaldaTro.Common.Parts.CustomTypes;
using System.Windows.Forms.Design.Behavior;
using System.Windows.Forms;
using Jalnora.WinEditor.Controls.Windows.CustomTypes;
using Jalnora.WinEditor.Controls.Windows.CustomTypes.AnchorGrip;
using Jalnora.Architecture.Common.Helpers.Controls;

namespace Jalnora.WinEditor.Controls.Text
{
	internal class TextColorVisualProperty : VisualProperty
	{
		public TextColorVisualProperty(string internalName, string visualName) : base(internalName, visualName)
		{ }

		public override object ToVisibleValue(object value, Architecture.Common.Objects.KBModel model)
		{
			TextColor textColor = value as TextColor;
			// The cast to object makes this a plain reference null check, so any == overload on
			// TextColor is not used.
			if ((object)textColor == null)
			{
				return Color.Lime;
			}
			return textColor.Color;
		}

		public override object FromVisibleValue(object value)
		{
			Color color;
			// Null, or any value that is not a Color, falls back to Lime.
			if (value is Color)
			{
				color = (Color)value;
			}
			else
			{
				color = Color.Lime;
			}

			return new TextColor(color);
		}
	}
}
