/*
 * Resolver for a position choice among six fixed entries: blank, static, relative, absolute, fixed
 * and inherit.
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
	internal sealed class GridClassThemeStylepositionResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Each name matches its value string; "" comes first so an empty setting is listed, and
		/// the array is returned without copying.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem ("", ""),
			new ValuesItem ("static", "static"),
			new ValuesItem ("relative", "relative"),
			new ValuesItem ("absolute", "absolute"),
			new ValuesItem ("fixed", "fixed"),
			new ValuesItem ("inherit", "inherit")
		};
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Delegates to the base GetValue with this array; the resolver adds no lookup logic of its
		/// own.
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
