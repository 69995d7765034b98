using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Propiedad "Comprador" en modo de solo lectura, oculta en los casos en que no es privado.
	/// </summary>
	internal sealed class WBPObjBuyerResolver : WBPResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
		{
			"PrivateObject"
		};
        
        public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

        public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden only when PrivateObject compares equal to "false" and shown otherwise. It is
			// never editable.
			if(Compare(propertyBag, "PrivateObject", "false") == 0)
				return false;
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
