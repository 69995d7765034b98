/*
 * Holds two HTMLLAYOUT resolvers. One decides whether ControlName applies, based on the UserMode
 * context value; the other always hides formId. Both return null from GetDependencies.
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
	internal sealed class HTMLLAYOUTControlNameResolver                       : HTMLLAYOUTResourceResolverBase, IApplyResolver, IResolver
	{
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicable only when comparing the context's UserMode with 1 yields 0. Any other
			// comparison result makes ControlName not applicable.
			if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return true;
			}

			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}

	}

	internal sealed class HTMLLAYOUTformIdResolver                       : HTMLLAYOUTResourceResolverBase, IVisibleResolver, IResolver
	{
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
