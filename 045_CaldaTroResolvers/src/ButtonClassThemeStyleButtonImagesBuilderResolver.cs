/*
 * Hides its property when TypedCompare reports ButtonBorderStyle equal to "standard" and shows it
 * for any other value. For that reason ButtonBorderStyle is its single declared dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleButtonImagesBuilderResolver : ButtonClassThemeStyleResourceResolverBase, IVisibleResolver
	{
        static string[] m_dependencies = new string[]{"ButtonBorderStyle"};

		#region IPropertyVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
            if (TypedCompare(propertyBag, "ButtonBorderStyle", "standard") == 0)
                return false;
			return true;
		}
		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
