/*
 * Supplies a three-entry string value list for a hidden property and defaults to the "UMPV" entry.
 * Lookups in both directions go through the inherited GetValue and GetName over that one static
 * table.
 */
using System;
using System.Collections.Generic;
using System.Resources;

using Jalnora.Common.Properties;
using Jalnora.Common.Classes;
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;

using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNDKL_READ_UNCOMMITED_BCResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "UMPV" must stay equal to the stored value of the third entry, whose display text is
			// "Use Environment property value"; otherwise the default has no matching entry.
			value = "UMPV";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		/// <summary>
		/// Each entry pairs a stored value with its display text; for "Yes" and "No" the two are
		/// the same.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("UMPV", "Use Environment property value"),
			};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag) { return m_values; }

		public object GetValueFromName(string name) { return this.GetValue(m_values, name); }

		public string GetNameFromValue(object value) { return this.GetName(m_values, value); }

		/// <summary>
		/// Reports that non-exclusive values are not supported for this list.
		/// </summary>
		public bool GetNonExclusiveValuesSupported() { return false; }

		public string[] GetDependencies() { return null; }

	}
}
