using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes;

namespace CaldaTro.Common.Resolvers.Handlers
{
	/// <summary>
	/// A theme style's responsive variants keep their owner's name (CreateStyleForRule gives them
	/// it); a new name set on the style is carried over to them.
	/// </summary>
	public class ThemeStyleNameAfterSetValueHandler : IAfterSetValueHandler
	{
		private static void OnValueChanged(IPropertyBag properties)
		{
			ThemeStyle style = properties as ThemeStyle;
			if (style == null && properties is PropertyManager)
				style = ((PropertyManager)properties).Owner as ThemeStyle;
			if (style == null)
				return;

			foreach (ThemeStyle responsiveStyle in style.ResponsiveStyles)
				responsiveStyle.SilentSetPropertyValue(ThemeStyle.PropertyNames.Name, style.Name);
		}

		#region IAfterSetValueHandler Members

		public void OnAfterSetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnValueChanged(properties);
		}

		public void OnAfterResetValueHandler(IPropertyBag properties, PropertyValueChangedArgs e)
		{
			OnValueChanged(properties);
		}

		#endregion
	}
}
