/*
 * Provides a fixed list of overflow keywords for a group class theme style. It converts names to
 * values and values to names by giving that list to the inherited GetValue and GetName helpers.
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
	internal sealed class GroupClassThemeStyleoverflowResolver : GroupClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// Five shared entries: empty, visible, hidden, scroll and auto; name and value match in
		/// each.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]	{
				new ValuesItem(@"", @""),
				new ValuesItem(@"visible", @"visible"),
				new ValuesItem(@"hidden", @"hidden"),
				new ValuesItem(@"scroll", @"scroll"),
				new ValuesItem(@"auto", @"auto")};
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

		/// <summary>
		/// False on every call, independent of the list.
		/// </summary>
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
