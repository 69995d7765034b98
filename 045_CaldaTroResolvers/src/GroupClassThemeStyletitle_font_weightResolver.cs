/*
 * Supplies a fixed list of font weight entries for a group class theme style. It converts names to
 * values and back by giving that list to the inherited GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Expressions;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class GroupClassThemeStyletitle_font_weightResolver : GroupClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// Fourteen static entries: the empty pair, four keywords, then nine numeric weights from
		/// 100 to 900 in steps of 100. The numbers are strings, so name and value stay identical
		/// text.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]	{
				new ValuesItem(@"", @""),
				new ValuesItem(@"normal", @"normal"),
				new ValuesItem(@"bold", @"bold"),
				new ValuesItem(@"bolder", @"bolder"),
				new ValuesItem(@"lighter", @"lighter"),
				new ValuesItem(@"100", @"100"),
				new ValuesItem(@"200", @"200"),
				new ValuesItem(@"300", @"300"),
				new ValuesItem(@"400", @"400"),
				new ValuesItem(@"500", @"500"),
				new ValuesItem(@"600", @"600"),
				new ValuesItem(@"700", @"700"),
				new ValuesItem(@"800", @"800"),
				new ValuesItem(@"900", @"900")};
		/// <summary>
		/// The same array is returned regardless of the property bag.
		/// </summary>
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
