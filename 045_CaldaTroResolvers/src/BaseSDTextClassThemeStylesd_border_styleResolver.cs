/*
 * Restricts the text-class theme style's sd_border_style to a fixed list of six choices: an empty
 * first item followed by none, dotted, dashed, solid and double. GetValues hands out the static
 * list for any property bag. The two lookup methods delegate to ResolverBase's GetValue and
 * GetName over that same array. Non-exclusive values are reported unsupported and no dependencies
 * are declared.
 */
using System.Collections;
using System.Resources;
using System.Collections.Generic;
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
namespace CaldaTro.Resolvers
{
	using SDClasses = CaldaTro.Common.ThemeStyles.SelectorDefinitions.Classes;
	using RestrictionType = CaldaTro.Common.Parts.BusinessComponents.StyleRestrictionType;
	using GxTypes = CaldaTro.Common.Types;
	using ResolversInternal = Resolvers.Internal;
	using Jalnora.Common.Properties;
	/// <summary>
	/// Instance "BaseSDTextClassThemeStylesd_border_styleResolver" of Resolver "ValuesResolver".
	/// </summary>
	internal sealed class BaseSDTextClassThemeStylesd_border_styleResolver : BaseSDTextClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// In each item both arguments are the same text, so lookup in either direction returns the
		/// same text: the name "dotted" maps to the value "dotted" and back. The first item uses
		/// empty text for both.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("", @""),
			new ValuesItem(@"none", @"none"),
			new ValuesItem(@"dotted", @"dotted"),
			new ValuesItem(@"dashed", @"dashed"),
			new ValuesItem(@"solid", @"solid"),
			new ValuesItem(@"double", @"double")
		};
		/// <summary>
		/// Returns the shared static array itself, not a copy, and ignores the propertyBag, so
		/// every style sees the same list.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Name-to-value lookup is done by the inherited GetValue over m_values, so adding a choice
		/// to the array also makes it resolvable here.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		/// <summary>
		/// False means the property takes a single choice from the list rather than a combination.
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
