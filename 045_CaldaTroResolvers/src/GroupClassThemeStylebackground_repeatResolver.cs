/*
 * Exposes five fixed keyword entries for a group class theme style. It converts names to values
 * and back by passing that table to the inherited GetValue and GetName helpers.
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
	internal sealed class GroupClassThemeStylebackground_repeatResolver : GroupClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// Static, so one table serves every instance. Name and value are identical in each pair,
		/// starting with an empty pair.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]	{
				new ValuesItem(@"", @""),
				new ValuesItem(@"repeat", @"repeat"),
				new ValuesItem(@"repeat-x", @"repeat-x"),
				new ValuesItem(@"repeat-y", @"repeat-y"),
				new ValuesItem(@"no-repeat", @"no-repeat")};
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
		/// Constant false; no instance state affects it.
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
