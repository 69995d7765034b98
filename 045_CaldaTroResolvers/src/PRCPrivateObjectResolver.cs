/*
 * Defaults a boolean property to false and makes it read-only when either ObjAlreadyPrivate or
 * ObjIsStyle compares equal to true. IsVisible evaluates to false for every bag. Both properties
 * read are declared as dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Controla el estado de solo lectura de esta propiedad para que el usuario no la pueda cambiar.
	/// </summary>
	internal sealed class PRCPrivateObjectResolver : PRCResourceResolverBase, IReadOnlyResolver, IDefaultResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
		{
			"ObjAlreadyPrivate",
			"ObjIsStyle"
		};

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // The checks run in order and the first true match returns. For example,
            // ObjAlreadyPrivate false with ObjIsStyle true still yields read-only.
            if(TypedCompare(propertyBag, "ObjAlreadyPrivate", true) == 0)
                return true;

            if(TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
                return true;

            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return TypedCompare(propertyBag, "ObjIsStyle", true) == 0 && false;
        }

		public string[] GetDependencies()
		{			
            return m_dependencies;
		}
	}
}
