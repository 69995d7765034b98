/*
 * Resolver that keeps its property hidden and supplies -1 as its default value for every property
 * bag, returning true to report that a default exists.
 */
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Information;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Framework.RuleEditor;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.History;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSGxObjClassResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
            // The int -1 is boxed into value, and the result does not depend on what the bag
            // holds.
            value = -1;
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
