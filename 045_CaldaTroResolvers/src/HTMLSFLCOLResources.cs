/*
 * A family of sealed resolvers, each built on HTMLSFLCOLResourceResolverBase, that decide per
 * property whether it applies, whether it is shown, whether it is read-only, what its default is,
 * which values it accepts and which named choices it offers. Every decision is made by comparing
 * other properties in the IPropertyBag (TypedCompare) or context values (TypedCompareFromContext,
 * CompareFromContext) with literals, and a result of zero is treated as a match throughout. Each
 * class also hands back a static array from GetDependencies naming bag properties tied to it. The
 * classes share no instance state, and their methods read the bag without writing to it.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	#region class HTMLSFLCOLcountResolver

	/// <summary>
	/// Read-only when IsStandardVariable is true, hidden for four ControlType codes and for user
	/// controls, and applicable only when the context UserMode compares equal to 0.
	/// </summary>
	internal sealed class HTMLSFLCOLcountResolver : HTMLSFLCOLResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		/// <summary>
		/// GetDependencies returns this static array itself rather than a copy, so every caller
		/// shares one instance and a change made by any caller would be seen by all later calls.
		/// </summary>
		private static string[] m_dependencies = new string[] {
			"ControlType",
			"IsUserControl",
			"IsStandardVariable"
		};

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when IsStandardVariable compares equal to true; any non-zero
			// comparison result, whatever its cause, leaves the property editable.
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
				return true;

			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visibility gate repeated in several resolvers below: the property is hidden unless
			// context UserMode compares equal to 1, and also hidden when FormType equals "Text".
			// For example, UserMode 1 with FormType "Text" passes the first test but fails the
			// second, so the result is false.
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;

			// The four ControlType codes are tested in order and the first match hides the
			// property; a code outside the set falls through to the user-control check.
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 3) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 1) == 0) ||
				(TypedCompare(propertyBag, "ControlType", 20) == 0)) return false;

			// Checked after ControlType, so a user control stays hidden even when its ControlType
			// passes the earlier test.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0) return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applicability depends only on the context value, not on any bag property.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLAddEmptyItemResolver

	/// <summary>
	/// Defaults to false, is visible only under the shared UserMode 1 and non-Text form gate, and
	/// applies to certain dynamic user controls or certain ControlType codes.
	/// </summary>
	internal sealed class HTMLSFLCOLAddEmptyItemResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"IsUserControlWithDynamicValues",
			"DataSourceFrom",
			"ControlType"
		};
		
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default does not depend on the bag; the out value is set before returning so the
			// caller always receives false together with a true flag.
			value = false;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Two alternatives are ORed: a dynamic-values user control whose DataSourceFrom is
			// "Values", "Attributes" or "DataProvider", or a ControlType among 4, 7, 0, 6 and 1.
			// Only if one holds is UserMode checked, and it must compare equal to 1. For example,
			// ControlType 6 with UserMode 1 returns true through the second alternative, while the
			// same control with UserMode 0 falls through to false.
			if (((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) &&
				(TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
				TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)) ||
				(TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				TypedCompare(propertyBag, "ControlType", 0) == 0 ||
				TypedCompare(propertyBag, "ControlType", 6) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0))
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;

			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLEmptyItemTextResolver

	/// <summary>
	/// Supplies the text of the empty item; it applies only where AddEmptyItem is true and the
	/// control qualifies for an empty item.
	/// </summary>
	internal sealed class HTMLSFLCOLEmptyItemTextResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"IsUserControlWithDynamicValues",
			"ControlType",
			"AddEmptyItem"
		};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a fixed string literal, returned with a true flag whatever the bag
			// holds.
			value = "GX_EmptyItemText";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Unlike the AddEmptyItem rule, any dynamic-values user control qualifies here
			// regardless of DataSourceFrom. The three nested ifs must all pass: a qualifying
			// control, AddEmptyItem compared equal to true, then UserMode equal to 1; failing any
			// one of them reaches the final return false.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 ||
				TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				TypedCompare(propertyBag, "ControlType", 0) == 0 ||
				TypedCompare(propertyBag, "ControlType", 6) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0)
				if (TypedCompare(propertyBag, "AddEmptyItem", true) == 0)
					if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
						return true;

			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLAutoCorrectionResolver

	/// <summary>
	/// Defaults to true and applies only to non-user controls of ControlType 2 whose AttType is 5,
	/// 13 or 8.
	/// </summary>
	internal sealed class HTMLSFLCOLAutoCorrectionResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ControlType",
			"IsUserControl",
			"AttType"
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Constant default that ignores the bag and is always reported as available.
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The nested conditions run outermost first: ControlType must equal 2, IsUserControl
			// must compare equal to false, and AttType must be one of 5, 13 or 8; for example,
			// AttType 8 on a non-user ControlType 2 control returns true.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0)
				if (TypedCompare(propertyBag, "IsUserControl", false) == 0)
					if (TypedCompare(propertyBag, "AttType", 5) == 0 || TypedCompare(propertyBag, "AttType", 13) == 0 || TypedCompare(propertyBag, "AttType", 8) == 0)
						return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLAutoCapitalizationResolver

	/// <summary>
	/// Has the same visibility and applicability rules as the auto-correction resolver and
	/// additionally offers a fixed list of three named choices.
	/// </summary>
	internal sealed class HTMLSFLCOLAutoCapitalizationResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a stored value with its display text; the GetValue and GetName helpers
		/// on the base class translate between them using this table.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
						new ValuesItem("None", "None"),
						new ValuesItem("FirstWord", "First word"),
						new ValuesItem("EachWord", "First letter of each word")
					};
		private static string[] m_dependencies = new string[] {
			"ControlType",
			"IsUserControl",
			"AttType"
		};	
		
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default must be one of the stored values in m_values, here the second entry, for
			// the name lookups to resolve it.
			value = ("FirstWord");
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Identical rule to the auto-correction resolver, so changing one without the other
			// makes the two properties apply to different controls.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0)
				if (TypedCompare(propertyBag, "IsUserControl", false) == 0)
					if (TypedCompare(propertyBag, "AttType", 5) == 0 || TypedCompare(propertyBag, "AttType", 13) == 0 || TypedCompare(propertyBag, "AttType", 8) == 0)
						return true;
			return false;
		}

		#endregion
		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		/// <summary>
		/// Delegates to the base helper with this class's table; the result for a name absent from
		/// the table depends on that helper.
		/// </summary>
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		/// <summary>
		/// False means exactly one entry of m_values may be chosen at a time.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLNotifyContextChangeResolver

	/// <summary>
	/// Shown under the shared UserMode and form gate and applicable to controls whose idIsSDControl
	/// is false outside formula attributes.
	/// </summary>
	internal sealed class HTMLSFLCOLNotifyContextChangeResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"idIsSDControl"
		};

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (CompareFromContext(propertyBag, "FormType", "Text") == 0))
				return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// idIsSDControl comes from the bag, while idATTISFORMULA is read from the context,
			// which is why only idIsSDControl is listed in m_dependencies.
			if (TypedCompare(propertyBag, "idIsSDControl", false) == 0)
					if (TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
						return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLColReadOnlyResolver

	/// <summary>
	/// Forces the column to read-only when one condition holds; the same three-part condition is
	/// written out in GetDefaultValue, IsReadOnly and IsValid and must stay identical in all three.
	/// </summary>
	internal sealed class HTMLSFLCOLColReadOnlyResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"AttID",
			"isAttribute",
			"GxObjClass",
			"ColVisible",
			"AttType",
			"ControlType"
		};
		#region IDefaultResolver Members

		/// <summary>
		/// The condition is true for an attribute with GxObjClass 13, for a column whose ColVisible
		/// is false, or for AttType 7 unless the item is an attribute with GxObjClass 0. For
		/// example, isAttribute true with GxObjClass 13 sets value true and returns true; otherwise
		/// value is false and the method returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) ||
				TypedCompare(propertyBag, "ColVisible", false) == 0 ||
				(TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0)))
			{
				value = true;
				return true;
			}
			else
			{
				value = false;
				return false;
			}
		}

		#endregion

		#region IReadOnlyResolver Members

		/// <summary>
		/// Read-only exactly when GetDefaultValue would force true, so a forced value cannot be
		/// edited.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) ||
				TypedCompare(propertyBag, "ColVisible", false) == 0 ||
				(TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0)))
				return true;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden for ControlType 1 and for the AttType 7 clause of the forcing condition;
			// other forced cases, such as a hidden column, stay visible but read-only.
			if (TypedCompare(propertyBag, "ControlType", 1) == 0 ||
				(TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0)))
				return false;

			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The candidate value is compared with false; only a false value is checked further,
			// so true is accepted in every case.
			if (TypedCompare(propertyBag, value, false) == 0)
			{
				// A false value is rejected under exactly the condition that forces the default to
				// true.
				if ((TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompare(propertyBag, "GxObjClass", 13) == 0) ||
				TypedCompare(propertyBag, "ColVisible", false) == 0 ||
				(TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompare(propertyBag, "GxObjClass", 0) != 0)))
					return false;
			}

			return true;
		}

		#endregion

		#region IApplyResolver Members
		/// <summary>
		/// Applies only when context UserMode compares equal to 1.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLAutocompleteResolver

	/// <summary>
	/// Defaults to true for certain AttType codes when EditAutocomplete is 0 and the field is not a
	/// password, and applies only to editable columns of ControlType 2.
	/// </summary>
	internal sealed class HTMLSFLCOLAutocompleteResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"EditAutocomplete",
			"IsPassword",
			"AttType",
			"ColReadOnly",
			"ControlType"
		};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both outer tests must pass before AttType is checked against 4, 6, 12, 5 and 13; for
			// example, AttType 12 on a non-password field with EditAutocomplete 0 yields true,
			// while any miss falls through and returns false with value false.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) == 0 && TypedCompare(propertyBag, "IsPassword", true) != 0)
				if (TypedCompare(propertyBag, "AttType", 4) == 0 || TypedCompare(propertyBag, "AttType", 6) == 0 ||
					TypedCompare(propertyBag, "AttType", 12) == 0 || TypedCompare(propertyBag, "AttType", 5) == 0 ||
					TypedCompare(propertyBag, "AttType", 13) == 0)
				{
					value = true;
					return true;
				}

			value = false;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// These are the same two conditions that block the default above; when either holds,
			// the property is hidden.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
				return false;

			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a true candidate is checked, and it is rejected under the conditions that hide
			// the property; false is always valid.
			if (TypedCompare(propertyBag, value, true) == 0)
				if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
					return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both must hold: ColReadOnly must not compare equal to true and ControlType must
			// equal 2. A read-only ControlType 2 column returns false.
			if (TypedCompare(propertyBag, "ColReadOnly", true) != 0 && TypedCompare(propertyBag, "ControlType", 2) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLEmptyAsNullResolver

	/// <summary>
	/// Offers three named choices, has no default resolver, and is hidden only in UserMode 0.
	/// </summary>
	internal sealed class HTMLSFLCOLEmptyAsNullResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are strings; the third entry's display text differs from its stored
		/// name, so lookups must go through the GetValue and GetName helpers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
					new ValuesItem("No", "No"),
					new ValuesItem("Yes", "Yes"),
					new ValuesItem("Compatibility", "Compatible")
				};
		private static string[] m_dependencies = new string[] {
			"Type",
			"HAS_DOMAIN"
		};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The reverse of the UserMode gate used elsewhere: this property is hidden when
			// UserMode compares equal to 0 and shown for any other mode.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// All three context checks must fail to match: OBJ_TYPE must be neither "id_OTYPE_VAR"
			// nor "id_OTYPE_SDT", and the item must not be a formula attribute.
			if (TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 &&
				TypedCompareFromContext(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 &&
				TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
				return true;
			return false;
		}

		#endregion
		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
		/// Single selection from the three entries.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLIsPasswordResolver

	/// <summary>
	/// Shown only for non-user ControlType 2 controls outside a set of AttType codes, and
	/// applicable to every item that is not a formula attribute.
	/// </summary>
	internal sealed class HTMLSFLCOLIsPasswordResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ControlType",
			"AttType",
			"IsUserControl"
		};

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// ControlType is tested first, so any control other than code 2 is hidden before
			// AttType is examined.
			if (TypedCompare(propertyBag, "ControlType", 2) != 0)
				return false;

			// Five AttType codes hide the property; the order of these tests does not affect the
			// result.
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 93) == 0 ||
				TypedCompare(propertyBag, "AttType", 92) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0 ||
				TypedCompare(propertyBag, "AttType", 45) == 0) return false;


			if (TypedCompare(propertyBag, "IsUserControl", true) == 0) return false;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Reads only the context, so the bag's ControlType and AttType affect visibility but
			// never applicability.
			if (TypedCompareFromContext(propertyBag, "idATTISFORMULA", true) != 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLPROP_BLOB_DISPLAYResolver

	/// <summary>
	/// Applies only to AttType 14, is hidden for user controls, and chooses between two
	/// integer-valued entries.
	/// </summary>
	internal sealed class HTMLSFLCOLPROP_BLOB_DISPLAYResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The stored values are the integers 0 and 1, so a default or a name lookup must use an
		/// int rather than a string.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
							new ValuesItem(0, "Inline"),
							new ValuesItem(1, "Link")
						};
		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType",
			"IsUserControl",
			"isVariable"
		};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Both branches set value to 0; isVariable changes only the returned flag, which is
			// true for variables and false otherwise.
			if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = 0;
				return true;
			}
			else
			{
				value = 0;
				return false;
			}
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visibility ignores AttType; the AttType 14 restriction is enforced through
			// IsApplicable.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only AttType 14 passes; any other code, or a failed comparison, returns false.
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return true;
			return false;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLPROP_BLOB_CONTENTTYPEResolver

	/// <summary>
	/// Has the same visibility and applicability rules as the display resolver above but offers no
	/// default or value list.
	/// </summary>
	internal sealed class HTMLSFLCOLPROP_BLOB_CONTENTTYPEResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"AttID",
			"AttType",
			"IsUserControl"
		};
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLColAutoResizeResolver

	/// <summary>
	/// Defaults to true with no visibility rule of its own and applies only in UserMode 1.
	/// </summary>
	internal sealed class HTMLSFLCOLColAutoResizeResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId"
		};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	#endregion

	#region class HTMLSFLCOLColWidthResolver

	/// <summary>
	/// Defaults to the string "30"; ColAutoResize set to true makes it both read-only and hidden,
	/// and it applies only in UserMode 1.
	/// </summary>
	internal sealed class HTMLSFLCOLColWidthResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId",
			"ColTitle",
			"ColAutoResize"
		};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is a string, not a number, so consumers receive "30" as text.
			value = "30";
			return true;
		}

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The same ColAutoResize test drives both IsReadOnly and IsVisible, so the width is
			// locked exactly when it is hidden.
			if (TypedCompare(propertyBag, "ColAutoResize", true) == 0)
				return true;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ColAutoResize", true) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
	#endregion

	#region class HTMLSFLCOLHeightResolver

	/// <summary>
	/// Defaults to the string "17" and applies in UserMode 1 or for AttType 14 in any mode.
	/// </summary>
	internal sealed class HTMLSFLCOLHeightResolver : HTMLSFLCOLResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"Font",
			"BorderStyle",
			"BorderWidth",
			"Border", 
			"AutoResize",
			"AttType",
			"ColAutoResize"
		};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "17";
			return true;
		}

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Unlike the width rule, both ColAutoResize true and UserMode 1 are required; under
			// any other UserMode the height stays editable even when ColAutoResize is true.
			if (TypedCompare(propertyBag, "ColAutoResize", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Mirrors IsReadOnly, so the height is hidden exactly when it is locked.
			if (TypedCompare(propertyBag, "ColAutoResize", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Either test is enough: an AttType 14 item qualifies even outside UserMode 1.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
				return true;
			return false;
		}

		#endregion

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

	}
	#endregion

	#region class HTMLSFLCOLColPositionResolver

	/// <summary>
	/// Never shown, yet still applicable in UserMode 1.
	/// </summary>
	internal sealed class HTMLSFLCOLColPositionResolver : HTMLSFLCOLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId"
		};
	
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Returns false unconditionally without reading the bag.
			return false;
		}

		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColLinesFontResolver

	internal sealed class HTMLSFLCOLColLinesFontResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId",
			"AttType"
		};

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Requires UserMode 1 and then accepts every AttType except one that compares equal to
			// 7; for example, AttType 14 passes through the first clause.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				if (TypedCompare(propertyBag, "AttType", 7) != 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
					return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColLinesColorResolver

	/// <summary>
	/// Has the same applicability rule as the lines-font resolver above.
	/// </summary>
	internal sealed class HTMLSFLCOLColLinesColorResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId",
			"AttType"
		};

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				if (TypedCompare(propertyBag, "AttType", 7) != 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
					return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColTitleResolver

	internal sealed class HTMLSFLCOLColTitleResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId",
			"ColTitleExpression",
			"IsAbstractLayoutControl"
		};

		#region IApplyResolver Members

		/// <summary>
		/// Either test suffices: UserMode 0 from the context, or IsAbstractLayoutControl comparing
		/// equal to false in the bag.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColTitleExpressionResolver

	internal sealed class HTMLSFLCOLColTitleExpressionResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"IsAbstractLayoutControl"
		};
		#region IApplyResolver Members

		/// <summary>
		/// Same rule as the column title resolver, so the title and its expression apply in the
		/// same cases.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColTitleFontResolver

	internal sealed class HTMLSFLCOLColTitleFontResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId"
		};

		#region IApplyResolver Members

		/// <summary>
		/// Applies only when context UserMode compares equal to 1, whatever the bag holds.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion

	#region class HTMLSFLCOLColTitleColorResolver

	internal sealed class HTMLSFLCOLColTitleColorResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
	{
		private static string[] m_dependencies = new string[] {
			"ColAttId",
			"IsAbstractLayoutControl"
		};
		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Same two-way rule as the column title resolver: UserMode 0, or a control that is not
			// an abstract layout control.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0 || TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0)
				return true;
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	#endregion
}
