/*
 * Resolver for the HTMLLAYOUT HelpKeyword property: it always hides it, always supplies the fixed
 * default 95, and reports no dependencies by returning null.
 */
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;

using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Layout;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Descriptors.Properties;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Parts.SDForm;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Interfases;
using Jalnora.Common.Diagnostics;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLLAYOUTHelpKeywordResolver                   : HTMLLAYOUTResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A boxed int. The method returns true for every property bag, whatever the bag
			// contains.
			value = 95;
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
