using System;
using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using Form = CaldaTro.Common.Parts.Form;
namespace CaldaTro.Common.Resolvers
{
	public class FormTextHeightDefaultResolver : IDefaultResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// A text form is always one line high. Other forms measure the text in its font and add
		/// the border.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			string formType = properties.GetPropertyValue<string>("FormType");
			if (Form.FormType.Text.ToString().Equals(formType))
			{
				value = 1;
				return true; // Textbox is always 1 line only
			}
			else
			{
				string text = properties.GetPropertyValue<string>("Text");
				Font font = properties.GetPropertyValue<Font>("Font");
				// Without text or a font there is nothing to measure, so no default is reported.
				if (text != null && font != null)
				{
					bool wrap = properties.GetPropertyValue<bool>("Wrap");
					int textHeight = TextMetrics.GetTextHeight(font, text, wrap);
					value = textHeight + FormTextWidthDefaultResolver.GetBorder(properties);
					return true;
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
