/*
 * Defines sealed property resolvers for SDTITEM items, each governing one property: whether it is
 * shown, whether it applies, whether it is read-only, its default and, for choice properties, the
 * allowed values. Every resolver answers by comparing other properties in the IPropertyBag it is
 * handed through TypedCompare or TypedCompareFromContext from SDTITEMResourceResolverBase,
 * treating a result of 0 as a match. None keeps per-call state; the only fields are static arrays
 * shared by all instances. Several resolvers read properties that others here govern: the
 * empty-item text checks AddEmptyItem, width and height check AutoResize, and back colour checks
 * Fill.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Governs the AddEmptyItem flag. It is false by default, shown only when UserMode matches 1
	/// and FormType is not "Text", and applicable only to the control kinds tested in IsApplicable.
	/// </summary>
	internal sealed class SDTITEMAddEmptyItemResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		/// <summary>
		/// Static and shared across instances. The UserMode and FormType values read through
		/// TypedCompareFromContext are not among these names.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType" };

		/// <summary>
		/// Supplies a default on every call (returns true), and that default is false, so the empty
		/// item is off until set.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Short-circuits: if UserMode fails to match 1, FormType is not compared at all. Both
			// conditions must pass for the property to show.
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Two routes qualify. The first is a user control with dynamic values whose
			// DataSourceFrom is "Values", "Attributes" or "DataProvider"; the second is a
			// ControlType of 4, 7, 0, 6 or 1. Either way UserMode must still match 1 below.
			// Example: ControlType 7 with UserMode 1 gives true, while
			// IsUserControlWithDynamicValues true with DataSourceFrom "Values" but UserMode not 1
			// gives false.
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 &&
					(TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 ||
					TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 ||
					TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)) ||
				TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				TypedCompare(propertyBag, "ControlType", 0) == 0 ||
				TypedCompare(propertyBag, "ControlType", 6) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				{
					return true;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			// Returns the shared static array itself, not a copy.
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs the text shown for the empty item. It only applies once AddEmptyItem is true, which
	/// ties it to the resolver above.
	/// </summary>
	internal sealed class SDTITEMEmptyItemTextResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "IsUserControlWithDynamicValues", "ControlType", "AddEmptyItem" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the fixed string "GX_EmptyItemText", the same for every bag.
			value = "GX_EmptyItemText";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Unlike AddEmptyItem, any user control with dynamic values qualifies here, whatever
			// its DataSourceFrom.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 ||
				TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0 ||
				TypedCompare(propertyBag, "ControlType", 0) == 0 ||
				TypedCompare(propertyBag, "ControlType", 6) == 0 ||
				TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
				// Requires AddEmptyItem to compare equal to true as well as UserMode 1. With
				// AddEmptyItem false this returns false whatever the control type.
				if (TypedCompare(propertyBag, "AddEmptyItem", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				{
					return true;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs an on/off auto-correction flag defaulting to true. It is limited to ControlType 2
	/// items that are not user controls and whose AttType is 5, 13 or 8.
	/// </summary>
	internal sealed class SDTITEMAutoCorrectionResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "AttType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Both outer conditions must hold before AttType is examined. Example: ControlType 2,
			// IsUserControl false and AttType 13 yields true, while the same bag with
			// IsUserControl true yields false.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if (TypedCompare(propertyBag, "AttType", 5) == 0 ||
					TypedCompare(propertyBag, "AttType", 13) == 0 ||
					TypedCompare(propertyBag, "AttType", 8) == 0)
				{
					return true;
				}
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Uses the same visibility and applicability rules as the auto-correction resolver, but the
	/// property is a single choice from a fixed list.
	/// </summary>
	internal sealed class SDTITEMAutoCapitalizationResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Each entry pairs a stored name with its display text. GetValueFromName and
		/// GetNameFromValue translate through this array via the base helpers GetValue and GetName.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("None", "None"),
			new ValuesItem("FirstWord", "First word"),
			new ValuesItem("EachWord", "First letter of each word")
		};

		private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl", "AttType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default matches the second entry, "FirstWord", not the first.
			value = "FirstWord";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if (TypedCompare(propertyBag, "AttType", 5) == 0 ||
					TypedCompare(propertyBag, "AttType", 13) == 0 ||
					TypedCompare(propertyBag, "AttType", 8) == 0)
				{
					return true;
				}
			}
			return false;
		}

		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns the full fixed list regardless of the bag passed in.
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
		/// Returning false reports that the listed values cannot be combined.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Has no default; it only controls visibility and applicability.
	/// </summary>
	internal sealed class SDTITEMNotifyContextChangeResolver : SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "idIsSDControl", "idATTISFORMULA" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies when idIsSDControl compares equal to false and idATTISFORMULA does not
			// compare equal to true, so a formula item is excluded.
			if (TypedCompare(propertyBag, "idIsSDControl", false) == 0 && TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Offers a choice of four size levels, defaults to "large", and applies only when AttType is
	/// 7.
	/// </summary>
	internal sealed class SDTITEMMaximumUploadSizeResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("actual", "Actual Size"),
			new ValuesItem("large", "Large"),
			new ValuesItem("medium", "Medium"),
			new ValuesItem("small", "Small")
		};

		private static string[] m_dependencies = new string[] { "AttType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// "large" is the second listed entry, not the first.
			value = "large";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return true;
			}
			return false;
		}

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
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs an autocomplete flag. Its default, visibility and validity all hinge on
	/// EditAutocomplete being 0 and IsPassword not being true.
	/// </summary>
	internal sealed class SDTITEMAutocompleteResolver : SDTITEMResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "EditAutocomplete", "IsPassword", "AttType", "ControlType" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is true only when EditAutocomplete is 0, IsPassword is not true and
			// AttType is 4, 6, 12, 5 or 13. Example: AttType 6 with EditAutocomplete 0 and
			// IsPassword false gives true, while AttType 7 under the same conditions falls
			// through.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) == 0 && TypedCompare(propertyBag, "IsPassword", true) != 0)
			{
				if (TypedCompare(propertyBag, "AttType", 4) == 0 ||
								TypedCompare(propertyBag, "AttType", 6) == 0 ||
								TypedCompare(propertyBag, "AttType", 12) == 0 ||
								TypedCompare(propertyBag, "AttType", 5) == 0 ||
								TypedCompare(propertyBag, "AttType", 13) == 0)
				{
					value = true;
					return true;
				}
			}
			// On the fall-through path value is set to false but the method returns false, so
			// unlike the other resolvers here it reports no default in that case.
			value = false;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden whenever EditAutocomplete is not 0 or the item is a password, the same pair
			// of conditions IsValid uses.
			if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a value equal to true is checked; any other value is accepted unconditionally.
			// A true value is rejected in exactly the cases where the property is hidden, for
			// example EditAutocomplete 0 with IsPassword true.
			if (TypedCompare(propertyBag, value, true) == 0)
			{
				if (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "IsPassword", true) == 0)
				{
					return false;
				}
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies when the ReadOnly value read through TypedCompareFromContext is not true and
			// ControlType is 2.
			if (TypedCompareFromContext(propertyBag, "ReadOnly", true) != 0 && TypedCompare(propertyBag, "ControlType", 2) == 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs the password flag and has no default. It is visible only for a ControlType 2 item
	/// that is not a user control and whose AttType is outside the excluded codes.
	/// </summary>
	internal sealed class SDTITEMIsPasswordResolver : SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "idATTISFORMULA", "ControlType", "AttType", "IsUserControl" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The checks run in order and each failure returns false at once; ControlType is
			// tested first.
			if (TypedCompare(propertyBag, "ControlType", 2) != 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 7) == 0 ||
				TypedCompare(propertyBag, "AttType", 93) == 0 ||
				TypedCompare(propertyBag, "AttType", 92) == 0 ||
				TypedCompare(propertyBag, "AttType", 14) == 0 ||
				TypedCompare(propertyBag, "AttType", 45) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies unless idATTISFORMULA compares equal to true.
			if (TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs a width scale choice defaulting to "UMPV", the first listed entry. It implements a
	/// read-only check instead of an applicability check.
	/// </summary>
	internal sealed class SDTITEMAttWidthScaleResolver : SDTITEMResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("1", "1x"),
			new ValuesItem("2", "2x")
		};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "Type", "OBJ_TYPE", "IS_DESIGN", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable", "OBJ_DATATYPE" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}

		/// <summary>
		/// Any one of four cases makes the property read-only. They are tested in order, and the
		/// first hit returns true.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Case one: OBJ_TYPE is neither "id_OTYPE_VAR" nor "id_OTYPE_SDT" and IS_DESIGN
			// compares equal to false. Example: OBJ_TYPE "id_OTYPE_SDT" skips this case even when
			// IS_DESIGN is false, leaving the subtype, domain and standard-variable checks to
			// decide.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 &&
					TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 &&
					TypedCompare(propertyBag, "IS_DESIGN", false) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}

			// Last gate: the property is visible only when OBJ_DATATYPE is "DT_CHARACTER",
			// "DT_VARCHAR" or "DT_LONGVARCHAR". Any other datatype hides it even after the earlier
			// checks pass.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") != 0 &&
							TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") != 0 &&
							TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") != 0)
			{
				return false;
			}

			return true;
		}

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
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs how an item is displayed, choosing between two integer-valued entries and defaulting
	/// to 0. It applies only when AttType is 14.
	/// </summary>
	internal sealed class SDTITEMPROP_BLOB_DISPLAYResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// These entries use int values rather than strings; the default of 0 corresponds to the
		/// first entry, "Inline".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Inline"),
			new ValuesItem(1, "Link")
		};

		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return true;
			}
			return false;
		}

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
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Uses the same visibility and applicability tests as the BLOB display resolver, with no
	/// default and no value list.
	/// </summary>
	internal sealed class SDTITEMPROP_BLOB_CONTENTTYPEResolver : SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}

			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return true;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs the AutoResize flag, default true. Its current value decides whether the width and
	/// height resolvers below are read-only.
	/// </summary>
	internal sealed class SDTITEMAutoResizeResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			// AttType 93 and 92 are hidden here, on top of the codes the BLOB resolvers exclude.
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Width has no default and no applicability rule; it becomes read-only while AutoResize is
	/// true.
	/// </summary>
	internal sealed class SDTITEMGxWidthResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AutoResize" };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Read-only exactly when AutoResize compares equal to true.
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}
			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}

	/// <summary>
	/// Follows the same rules as the width resolver, plus an applicability check.
	/// </summary>
	internal sealed class SDTITEMGxHeightResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AutoResize" };

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AutoResize", true) == 0)
			{
				return true;
			}

			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Not applicable when ControlType is 0 or 4; any other control type qualifies.
			if (TypedCompare(propertyBag, "ControlType", 0) != 0 && TypedCompare(propertyBag, "ControlType", 4) != 0)
			{
				return true;
			}
			return false;
		}

		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Governs the Fill flag, default true. The back colour resolver reads it to decide visibility.
	/// </summary>
	internal sealed class SDTITEMFillResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}

			return true;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Governs background colour, defaulting to the Window system colour. It is hidden when Fill is
	/// off under UserMode 1.
	/// </summary>
	internal sealed class SDTITEMBackColorResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID", "Fill" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Uses System.Drawing.ColorConverter to parse the name "Window" invariantly into a
			// Color, building a new converter on each call.
			value = new System.Drawing.ColorConverter().ConvertFromInvariantString("Window");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			// Fill false hides the colour only when UserMode also matches 1; under another
			// UserMode this check passes. Example: Fill false with UserMode 1 gives false.
			if (TypedCompare(propertyBag, "Fill", false) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}
			// Abstract layout controls are hidden as well, again only under UserMode 1.
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies unless FormType compares equal to "Text".
			if (TypedCompareFromContext(propertyBag, "FormType", "Text") != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	
	/// <summary>
	/// Works like the back colour resolver but defaults to WindowText and never reads Fill, which
	/// is why Fill is not in its dependency list.
	/// </summary>
	internal sealed class SDTITEMForeColorResolver : SDTITEMResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IResolver
	{
		private static string[] m_dependencies = new string[] { "AttType", "IsUserControl", "ControlType", "AttID" };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Parses "WindowText" the same way "Window" is parsed for the back colour.
			value = new System.Drawing.ColorConverter().ConvertFromInvariantString("WindowText");
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "AttType", 7) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ControlType", 999) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 7) == 0 || TypedCompare(propertyBag, "AttType", 14) == 0)
			{
				return false;
			}
			if (TypedCompareFromContext(propertyBag, "IsAbstractLayoutControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 93) == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "AttType", 92) == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "FormType", "Text") != 0)
			{
				return true;
			}
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
