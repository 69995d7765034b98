/*
 * Gives SINGLEIMAGE IsExternalImage a default of false and declares no dependencies; at that
 * default the original full path resolver keeps the path read-only.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SINGLEIMAGEIsExternalImageResolver : SINGLEIMAGEResourceResolverBase, IDefaultResolver
	{
		#region Implementation of IDefaultResolver

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		#endregion Implementation of IDefaultResolver

		#region Implementation of IDependenciesResolver

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
