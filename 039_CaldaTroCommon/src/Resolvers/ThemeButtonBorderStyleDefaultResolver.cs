/*
 * Offers "standard" as the button border style, but reports it as applying only when no theme
 * style parent defines ButtonBorderStyle.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
	public class ThemeButtonBorderStyleDefaultResolver : IDefaultResolver
	{
		IParentResolver m_parent = new ThemeStyleParentResolver();
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag properties, out object value)
		{
			value = "standard";
			return m_parent.GetParent(properties, "ButtonBorderStyle") == null;
		}

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
