/*
 * Resolver for a clear setting chosen from a blank entry, "none", "left", "right" or "both".
 */
using System;
using System.Collections;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Responsive;

namespace CaldaTro.Resolvers
{
	internal sealed class GridClassThemeStyleclearResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs identical strings, e.g. name "both" with value "both"; the blank pair
		/// comes first.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem ("", ""),
			new ValuesItem ("none", "none"),
			new ValuesItem ("left", "left"),
			new ValuesItem ("right", "right"),
			new ValuesItem ("both", "both")
		};
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Delegates to the base helper with this resolver's own array, so the lookup works over
		/// these five entries.
		/// </summary>
		public Object GetValueFromName (string name)
		{
			return base.GetValue (m_values, name);
		}
		public string GetNameFromValue (Object value)
		{
			return base.GetName (m_values, value);
		}
		public bool GetNonExclusiveValuesSupported ()
		{
			return false;
		}
		public string[] GetDependencies ()
		{
			return null;
		}
	}
}
