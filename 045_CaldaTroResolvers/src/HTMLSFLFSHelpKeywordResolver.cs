/*
 * Resolver that hides its property and defaults it to HelpKeywordID.DialogContainer, returning
 * true so that default is always offered.
 */
using Jalnora.Common.Framework.Information;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Framework.Objects;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Services;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSHelpKeywordResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The value is the same whatever propertyBag holds.
			value = HelpKeywordID.DialogContainer;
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
