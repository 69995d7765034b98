/*
 * Basic resolver for SDMotionEffectMaxVerticalOffset. Its default is the boxed integer 0, reported
 * as present by returning true, and it names no other property as a dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupSDClassThemeStyleSDMotionEffectMaxVerticalOffsetResolver : GroupSDClassThemeStyleResourceResolverBase, IDefaultResolver
	{
		#region IDefaultResolver members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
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
