using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Controla el estado de solo lectura de esta propiedad para que el usuario no la pueda cambiar.
	/// </summary>
	internal sealed class PRCObjAlreadyPrivateResolver : PRCResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IDefaultResolver
    {
        /// <summary>
        /// Starts false. It is always read-only and always hidden, so the user never edits it here.
        /// PrivateObject reads it to lock itself.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }
        
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
            return true;
		}

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
