/*
 * Supplies a fixed list of position keywords for a group class theme style. It maps between names
 * and values both ways by passing that list to the inherited GetValue and GetName helpers.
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
	internal sealed class GroupClassThemeStylepositionResolver : GroupClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{

		/// <summary>
		/// Six static entries: empty, static, relative, absolute, fixed and inherit; each string
		/// serves as both name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]	{
				new ValuesItem(@"", @""),
				new ValuesItem(@"static", @"static"),
				new ValuesItem(@"relative", @"relative"),
				new ValuesItem(@"absolute", @"absolute"),
				new ValuesItem(@"fixed", @"fixed"),
				new ValuesItem(@"inherit", @"inherit")};
		/// <summary>
		/// Returns the shared array, the same for any property bag.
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
