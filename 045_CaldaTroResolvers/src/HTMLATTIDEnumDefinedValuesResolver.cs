/*
 * Shows IDEnumDefinedValues only when the context OBJ_TYPE is id_OTYPE_DOM. It locks the property
 * when the context HAS_DOMAIN is true. Only AttID is declared as a dependency, because both rules
 * read context values rather than bag properties.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTIDEnumDefinedValuesResolver : HTMLATTResourceResolverBase,
		IReadOnlyResolver,
		IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "HAS_DOMAIN", true) == 0))
				return true;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((this.TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") != 0))
				return false;
			return true;
		}
		private static string[] m_dependencies = new string[] {"AttID"};

		public string[] GetDependencies()
		{
			return m_dependencies;
		}				
	}
}
