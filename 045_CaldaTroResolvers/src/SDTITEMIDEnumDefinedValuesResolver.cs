/*
 * Locks a property when the item has a domain and shows it only for items whose OBJ_TYPE is
 * id_OTYPE_DOM. Unlike most resolvers here, it applies no subtype, standard-variable or
 * AttEditReadonly checks.
 */
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMIDEnumDefinedValuesResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)		{
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any object type whose comparison with id_OTYPE_DOM is nonzero hides the field.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") != 0)
			{
				return false;
			}
			return true;
		}

        /// <summary>
        /// Shared static list of the property names reported as dependencies.
        /// </summary>
        private static string[] m_dependencies = new string[] {
																   "AttID",
																   "OBJ_TYPE",
																   "HAS_DOMAIN"
															   };

		public string[] GetDependencies()		{
			return m_dependencies;
		}
	}
}
