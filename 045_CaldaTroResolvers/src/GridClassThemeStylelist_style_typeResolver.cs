/*
 * Resolver listing nine list-style-type choices: a blank entry, "none", three bullet shapes and
 * four numbering styles.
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
	internal sealed class GridClassThemeStylelist_style_typeResolver : GridClassThemeStyleResourceResolverBase, IValuesResolver
	{
		/// <summary>
		/// Order is kept as written because GetValues returns the array itself; e.g. the first item
		/// is "" and the ninth "lower-alpha".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem ("", ""),
			new ValuesItem ("none", "none"),
			new ValuesItem ("disc", "disc"),
			new ValuesItem ("circle", "circle"),
			new ValuesItem ("square", "square"),
			new ValuesItem ("decimal", "decimal"),
			new ValuesItem ("lower-roman", "lower-roman"),
			new ValuesItem ("upper-roman", "upper-roman"),
			new ValuesItem ("lower-alpha", "lower-alpha")
		};
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues (IPropertyBag propertyBag)
		{
			return m_values;
		}
		/// <summary>
		/// Passes m_values to the base helper, so the lookup runs against these nine entries.
		/// </summary>
		public Object GetValueFromName (string name)
		{
			return base.GetValue (m_values, name);
		}
		public string GetNameFromValue (Object value)
		{
			return base.GetName (m_values, value);
		}
		/// <summary>
		/// False: non-exclusive values are not supported.
		/// </summary>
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
