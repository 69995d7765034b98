using System;
using CaldaTro.Common.Parts.Form.DOM;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// Turns the pixel positions and sizes of a text form's elements into characters: a column
	/// is FormClass.TextGridSize.Width pixels wide and a row TextGridSize.Height high. Positions
	/// stay at 0 or more and sizes at 1 or more; values still at their default are left alone.
	/// </summary>
	public class ConvertToCharVisitor : IElementVisitor
	{
		/// <summary>
		/// Converts every text form of the part.
		/// </summary>
		public void Convert(WinFormPart part)
		{
			foreach (FormDefinition definition in part.MyDocument.Definitions.Values)
			{
				if (definition != null && definition.Canvas != null && definition.FormClass != null && definition.FormClass.Type == FormType.Text)
					definition.Canvas.Accept(this);
			}
		}

		public void EnterVisitor(IElementVisitable element)
		{
		}

		public void Visit(IElementVisitable element)
		{
			PropertiesObject props = element as PropertiesObject;
			if (props == null || props.GetPropertyDefinition("Top") == null)
				return;

			ConvertSize(props, "Top", 0, FormClass.TextGridSize.Height);
			ConvertSize(props, "Left", 0, FormClass.TextGridSize.Width);
			ConvertSize(props, "Width", 1, FormClass.TextGridSize.Width);
			ConvertSize(props, "Height", 1, FormClass.TextGridSize.Height);
		}

		public void LeaveVisitor(IElementVisitable element)
		{
		}

		private static void ConvertSize(PropertiesObject props, string propName, int min, int pixelsPerChar)
		{
			if (props.GetPropertyDefinition(propName) == null || props.IsPropertyDefault(propName))
				return;
			int pixels = props.GetPropertyValue<int>(propName);
			props.SilentSetPropertyValue(propName, Math.Max(min, (int)Math.Round((double)pixels / pixelsPerChar)));
		}
	}
}
