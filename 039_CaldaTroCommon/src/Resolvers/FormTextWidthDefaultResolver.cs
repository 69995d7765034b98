using System;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Form = CaldaTro.Common.Parts.Form;
namespace CaldaTro.Common.Resolvers
{
	public class FormTextWidthDefaultResolver : IDefaultResolver
	{
		public const int EXTRA_SPACE = 7;

		#region IDefaultResolver Members
		/// <summary>
		/// Only border styles 1 and 2 add space, twice the border width plus EXTRA_SPACE, for
		/// example width 2 gives 2*2+7 = 11. Any other style adds 0.
		/// </summary>
		public static int GetBorder(IPropertyBag properties)
		{
			int borderStyle = properties.GetPropertyValue<int>("BorderStyle");
			if (borderStyle == 1 || borderStyle == 2)
				return (properties.GetPropertyValue<int>("BorderWidth")) * 2 + EXTRA_SPACE;
			return 0;
		}

		/// <summary>
		/// A text form's width is its length in characters. Other forms use the measured pixel
		/// width plus the border.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string text = properties.GetPropertyValue<string>("Text");
			if (text != null)
			{
				string formType = properties.GetPropertyValue<string>("FormType");
				if (Form.FormType.Text.ToString().Equals(formType))
				{
					value = text.Length;
					return true;
				}
				else
				{
					Font font = properties.GetPropertyValue<Font>("Font");
					if (font != null)
					{
						bool wrap = properties.GetPropertyValue<bool>("Wrap");
						int textWidth = TextMetrics.GetTextWidth(font, text, wrap);
						value = textWidth + GetBorder(properties);
						return true;
					}
				}
			}

			value = null;
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
