/*
 * Basic resolver for background_color. Its default is the string "Dominant", reported as present
 * by returning true, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStylebackground_colorResolver : GroupSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Dominant";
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
