/*
 * Restricts the text-class theme style's sd_font_weight to three fixed choices: an empty first
 * item, normal and bold. GetValues returns the static list for any property bag. GetValueFromName
 * and GetNameFromValue delegate to ResolverBase's GetValue and GetName over that list. Only a
 * single choice is allowed and no dependencies are declared.
 */
using System.Collections;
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
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Instance "BaseSDTextClassThemeStylesd_font_weightResolver" of Resolver "ValuesResolver".
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylesd_font_weightResolver : BaseSDTextClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each item pairs identical texts, so "bold" resolves to "bold" in both lookup directions.
		/// The first item uses empty text for both.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("", @""),
			new ValuesItem(@"normal", @"normal"),
			new ValuesItem(@"bold", @"bold")
		};
		/// <summary>
		/// Hands back the shared array without copying and ignores the bag, so the list is the same
		/// for every style.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// False means a property holds exactly one choice from the list, not a combination.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		public string [] GetDependencies()
		{
			return null;
		}
	}
}
