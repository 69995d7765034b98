/*
 * Keeps a flag hidden and gives it a default of false. GetDefaultValue assigns false and returns
 * true on every call, unlike FORMSFCControlTypeResolver, whose flag depends on isVariable.
 * IsVisible always returns false, and GetDependencies returns null.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Objects.KBModel;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Services;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMSFCidIsAutoDefinedVariableResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue (IPropertyBag propertyBag, out Object value)
        {
            value = false;
            return true;
        }

        public bool IsVisible (IPropertyBag propertyBag)
        {
            return false;
        }

        public string[] GetDependencies ()
        {
            return null;
        }
    }
}
