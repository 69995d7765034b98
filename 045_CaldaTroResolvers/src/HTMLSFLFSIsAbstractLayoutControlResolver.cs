/*
 * Resolver that makes its property a hidden, read-only flag defaulting to false. None of its
 * answers depend on the property bag passed in.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Information;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSIsAbstractLayoutControlResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // false is boxed as a bool. Other resolvers compare IsAbstractLayoutControl against
            // both true and false.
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
