/*
 * Keeps MAIN_GEN hidden with a boolean default of true and no dependencies, following the same
 * pattern as the IS_WEB_GEN resolver.
 */
using Jalnora.Common.Commands;
using Jalnora.Common.Framework;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Diff;
using Jalnora.Common.Framework.Help;
using Jalnora.Common.Properties;
using Jalnora.Common.UI;

using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFMAIN_GENResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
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
