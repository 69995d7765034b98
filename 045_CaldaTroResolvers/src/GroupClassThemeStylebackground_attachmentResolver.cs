/*
 * Supplies a fixed keyword list for a group class theme style. It maps between entry names and
 * values by handing that list to the inherited GetValue and GetName helpers.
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
	internal sealed class GroupClassThemeStylebackground_attachmentResolver : GroupClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// Shared by all instances. Every entry uses one string as both name and value, and the
		/// list starts with an empty pair.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]	{
				new ValuesItem(@"", @""),
				new ValuesItem(@"scroll", @"scroll"),
				new ValuesItem(@"fixed", @"fixed")};
		/// <summary>
		/// Ignores the property bag and returns the static array itself.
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
