/*
 * Resolver that makes its property a hidden, read-only flag defaulting to false. Each answer is
 * fixed and ignores the property bag.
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
	internal sealed class HTMLSFLFSidIsSDControlResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // Returning true means the false default is always offered.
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
