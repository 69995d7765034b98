/*
 * Resolves a format property whose choices are four numbered values from 0 to 3. Visibility,
 * read-only state and the offered values all turn on ControlType being 2: for any other control
 * type the property is read-only and hidden, and the value 0 is rejected. GetValues runs each
 * stored entry through IsValid, so the offered list and the validation rule stay in agreement.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMGxFormatResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// Numeric values paired with display names; GetValueFromName and GetNameFromValue both
		/// look up in this same array.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[]
			{
				new ValuesItem(0, "Text"),
				new ValuesItem(1, "HTML"),
				new ValuesItem(2, "Raw HTML"),
				new ValuesItem(3, "Text with meaningful spaces")
			};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the numeric 0, boxed as an int, and it is returned without reading
			// the bag.
			value = 0;
			return true;
		}
		#endregion

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The property is editable only when ControlType compares equal to 2.
			return TypedCompare(propertyBag, "ControlType", 2) != 0;
		}


		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return false;
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 45) == 0)
				return false;
			// Unlike the checks above it, this one hides the property whenever ControlType is
			// anything but 2, which matches the IsReadOnly rule.
			if (TypedCompare(propertyBag, "ControlType", 2) != 0)
				return false;
			// This reads isAttribute from the context rather than from the bag's own properties; a
			// false there hides the property.
			if (TypedCompareFromContext(propertyBag, "isAttribute", false) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
				return false;
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
				return false;
			return true;
		}

		#endregion
	
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Here the value itself is compared with 0, not a named property. For example, value 0
			// with ControlType 5 is rejected, while value 0 with ControlType 2, or value 1 with
			// any ControlType, is accepted.
			if (TypedCompare(propertyBag, value, 0) == 0 && TypedCompare(propertyBag, "ControlType", 2) != 0)
				return false;
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters m_values through IsValid using the same bag. When ControlType is not 2, the
			// entry for 0 drops out, leaving three of the four.
			return ResolverBase.Where((IEnumerable<ValuesItem>)m_values, new Predicate<ValuesItem>(v => IsValid(propertyBag, v.Value)));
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
			// Only one value can be chosen at a time.
			return false;
		}

		#endregion

		public override string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
