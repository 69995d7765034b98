using System.Drawing;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Resolvers
{
	/// <summary>
	/// Default width of an attribute control: ColCount characters in a text form; in pixels, ColCount
	/// of the widest character in the lines font plus the border, and the prompt button for an edit.
	/// </summary>
	public class FormAttWidthDefaultResolver : IDefaultResolver
	{
		private const int PROMPT_BUTTON_WIDTH = 20;

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			int colCount = properties.GetPropertyValue<int>("ColCount");
			if (Parts.Form.FormType.Text.ToString().Equals(properties.GetPropertyValue<string>("FormType")))
			{
				value = colCount;
				return true;
			}
			return GetControlDefaultWidth(properties.GetPropertyValue<int>("ControlType"), properties, properties.GetPropertyValue<Font>("Font"), colCount, out value);
		}

		public static bool GetControlDefaultWidth(int controlType, IPropertyBag properties, Font font, int count, out object value)
		{
			if (font == null)
			{
				value = null;
				return false;
			}
			int width = TextMetrics.GetTextWidth(font, new string('W', count)) + FormTextWidthDefaultResolver.GetBorder(properties);
			if (controlType == (int)RuntimeControlType.CTRL_EDIT && ShowPromptButton(properties))
				width += PROMPT_BUTTON_WIDTH;
			value = width;
			return true;
		}

		/// <summary>
		/// The prompt button is shown when the model's "ButtonpPrompt" property is set.
		/// </summary>
		public static bool ShowPromptButton(IPropertyBag properties)
		{
			Jalnora.Architecture.Common.Objects.KBModel model = ResolverHelper.GetModel(properties);
			return model != null && model.GetPropertyValue<bool>("ButtonpPrompt");
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
