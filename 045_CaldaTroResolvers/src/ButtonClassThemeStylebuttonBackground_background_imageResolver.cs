/*
 * Controls the visibility of the button background image property. It is hidden while
 * ButtonBorderStyle compares equal to "standard" and visible otherwise, so ButtonBorderStyle is
 * returned as its one dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebuttonBackground_background_imageResolver : ButtonClassThemeStyleResourceResolverBase, IVisibleResolver
	{
        static string[] m_dependencies = new string[] { "ButtonBorderStyle" };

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
