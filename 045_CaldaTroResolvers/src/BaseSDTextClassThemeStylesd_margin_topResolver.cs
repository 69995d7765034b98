/*
 * Provides the text-class theme style's sd_margin_top resolver. Its single method returns null,
 * and the sd_margin resolver names this side first in its dependency array.
 */
using System.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Framework.Commands;
using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Common.Framework.Multitargeting;
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Diagnostics;
using SDClasses=CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
using RestrictionType=CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
using GxTypes = CaldaTro.Common.Types;
using ResolversInternal = Resolvers.Internal;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Instance "BaseSDTextClassThemeStylesd_margin_topResolver" of Resolver "DefaultResolver".
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylesd_margin_topResolver : BaseSDTextClassThemeStyleResourceResolverBase
	{
		/// <summary>
		/// Returns null, meaning top margin depends on no other property. Only the composite margin
		/// records a dependency on it.
		/// </summary>
		public string [] GetDependencies()
		{
			return null;
		}
	}
}
