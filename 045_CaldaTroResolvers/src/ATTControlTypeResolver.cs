/*
 * Offers the choice of control type for an attribute as numeric codes with display names.
 * GetValues filters the fixed list through IsValid, which removes Edit (2) when the attribute is
 * enumerated, and the default prefers Edit but falls back to the first entry, Combo Box (0).
 * Visibility and applicability read context entries instead of bag values, so the property only
 * counts when UserMode is "1".
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTControlTypeResolver : ATTResourceResolverBase, IValuesResolver, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// Codes are not contiguous; GetValueFromName and GetNameFromValue translate between these
		/// codes and display names through GetValue and GetName.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(0, "Combo Box"),
			new ValuesItem(1, "Radio Button"),
			new ValuesItem(2, "Edit"),
			new ValuesItem(3, "Check Box"),
			new ValuesItem(4, "Dynamic Combo Box"),
			new ValuesItem(6, "List Box"),
			new ValuesItem(7, "Dynamic List Box"),
			new ValuesItem(20, "Image")
		};

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
            // Filters again on each call, so the result follows the current bag: with IsEnumerated
            // true it yields seven items and leaves out Edit.
            return ResolverBase.Where((IEnumerable<ValuesItem>)m_values, new Predicate<ValuesItem>((ValuesItem v) => { return IsValid(propertyBag, v.Value); }));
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

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Example: IsEnumerated true makes IsValid(2) false, so the default becomes 0;
			// otherwise it is 2.
			value = IsValid(propertyBag, 2) ? (object)2 : m_values[0].Value;
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only the pair Edit plus enumerated is rejected; every other code, including unknown
			// ones, passes.
			if (TypedCompare(propertyBag, value, 2) == 0 && TypedCompare(propertyBag, "IsEnumerated", true) == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden unless UserMode is "1", and hidden as well when FormType is "Text".
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion


		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{

			if (CompareFromContext(propertyBag, "UserMode", "1") == 0)
			{
				return true;
			}
			return false;
		}

		#endregion

        private static String[] m_dependencies = new String[] { "AttID", "IsEnumerated", "IDEnumDefinedValues" };

        public string[] GetDependencies()
        {
 	        return m_dependencies;
        }
	}
}
