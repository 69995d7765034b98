/*
 * Gives idMenuOptionCode the boxed integer 1 as its default, whatever the property bag holds.
 * GetDefaultValue always returns true, and the dependency list is null.
 */
#region Namespaces
using System.Resources; // Localizacion
using System.Diagnostics; // Localizacion

using Jalnora.Common.Properties;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common;
#endregion

namespace CaldaTro.Resolvers
{
    internal sealed class MNUOPTIONidMenuOptionCodeResolver : MNUOPTIONResourceResolverBase, IDefaultResolver
    {

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
            {
				value = 1;
				return true;
			}

        public string[] GetDependencies()
        {
			return null;
        }       
    }

}
