/*
 * Basic resolver for ThemeAnimated. Its default is the boxed boolean false, reported as present by
 * returning true, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleThemeAnimatedResolver : GroupSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion

		#region IResolver members

		public string[] GetDependencies()
		{
			// Devolver null cuando no tenga dependencias
			return null;
		}

		#endregion
	}
}
