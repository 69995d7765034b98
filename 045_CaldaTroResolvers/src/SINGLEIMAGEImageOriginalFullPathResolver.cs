/*
 * Makes the original full path read-only while IsExternalImage compares equal to false and
 * editable otherwise. IsExternalImage is its only dependency. With IsExternalImage at its default
 * of false, the path is read-only.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SINGLEIMAGEImageOriginalFullPathResolver : SINGLEIMAGEResourceResolverBase, IReadOnlyResolver
	{
		#region Implementation of IReadOnlyResolver

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsExternalImage", false) == 0)
				return true;
			return false;
		}

		#endregion Implementation of IReadOnlyResolver

		#region Implementation of IDependenciesResolver

		private static string[] m_dependencies = new string[] { "IsExternalImage" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion Implementation of IDependenciesResolver
	}
}
