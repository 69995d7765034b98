/*
 * Supplies per-property rules for an item's property sheet as a set of sealed resolver classes,
 * each answering default-value, visibility, read-only, applicability, validity and allowed-value
 * questions through interfaces from Jalnora.Common.Properties. Most answers are constants. The
 * conditional ones read other properties of the same IPropertyBag, such as OBJ_TYPE, OBJ_DATATYPE,
 * IS_SUBTYPE, IsStandardVariable and DomainKey, or context values, through comparison helpers
 * inherited from SDTITEMResourceResolverBase, and treat a result of 0 as a match. GetDependencies
 * returns a static array of property names in every class whose checks read other properties, and
 * null in most of the constant ones. The classes hold no instance state: value lists and
 * dependency arrays are static fields.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	/// <summary>
	/// Answers two questions with constants: the default is 0 and the property is hidden.
	/// GetDependencies returns null because neither answer reads the bag.
	/// </summary>
	internal sealed class SDTITEMAttModelIdResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			// The int 0 is boxed into the out object before returning true. Every GetDefaultValue
			// in this file sets value on its single path, as C# requires for out parameters.
			value = 0;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Constant false: the answer ignores propertyBag, so no change to another property can
			// make this one visible.
			return false;
		}
		public string[] GetDependencies()
		{
			// Null, not an empty array. Most constant-answer resolvers here return null, while
			// those whose checks read other properties return a static name array.
			return null;
		}
	}
	/// <summary>
	/// Hides its property unconditionally and supplies no default. SDTITEMIsEnumeratedResolver,
	/// SDTITEMRowCountResolver and SDTITEMColCountResolver below have the same body.
	/// </summary>
	internal sealed class SDTITEMAttTypeResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMIsEnumeratedResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMRowCountResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMColCountResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Hidden, with a default of the int 8 boxed as object; the number is passed through as is.
	/// </summary>
	internal sealed class SDTITEMHelpKeywordResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 8;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Hidden, with the boxed bool true as default. Every other bool-valued GetDefaultValue in this
	/// file sets false.
	/// </summary>
	internal sealed class SDTITEMIS_DESIGNResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Fixed choice among four values that is both read-only and hidden. Its stored values are the
	/// id_OTYPE_ strings that the OBJ_TYPE comparisons in SDTITEMEmptyAsNullResolver,
	/// SDTITEMidHELPSOURCEResolver, SDTITEMSuperTypeKeyResolver and SDTITEMVarBasedOnResolver test
	/// against. Renaming an entry here changes which branch those resolvers take.
	/// </summary>
	internal sealed class SDTITEMOBJ_TYPEResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Each ValuesItem pairs a stored value (first argument) with its name (second).
		/// GetValueFromName and GetNameFromValue translate between the two through this one static
		/// array.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("id_OTYPE_ATT", "Attribute"),
			new ValuesItem("id_OTYPE_VAR", "Variable"),
			new ValuesItem("id_OTYPE_DOM", "Domain"),
			new ValuesItem("id_OTYPE_SDT", "SDTItem")
		};
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			// Equals the value of the first entry in m_values, the one named Attribute.
			value = "id_OTYPE_ATT";
			return true;
		}
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Read-only regardless of the bag's contents; the property is also hidden below.
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Returns the shared static array directly, not a copy, so every call sees the same
			// four items.
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			// Name-to-value translation is left to the inherited GetValue, given this resolver's
			// own list.
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			// Reports false for non-exclusive values. Each value-list resolver in this file gives
			// the same answer.
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Implements only IDefaultResolver, so apart from GetDependencies its sole answer is the
	/// default false.
	/// </summary>
	internal sealed class SDTITEMALLOWNULLResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Three-way choice with no default. Its visibility depends on a context value, and its
	/// applicability depends on OBJ_TYPE and idATTISFORMULA.
	/// </summary>
	internal sealed class SDTITEMEmptyAsNullResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("Compatibility", "Compatible")
		};
		/// <summary>
		/// GetDependencies returns these names. OBJ_TYPE and idATTISFORMULA are the ones
		/// IsApplicable reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "Type", "HAS_DOMAIN", "OBJ_TYPE", "idATTISFORMULA" };
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// A UserMode of 0 hides the choice; any UserMode that does not compare equal to the
			// int 0 shows it.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return false;
			}
			return true;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// All three comparisons must fail for the property to apply. For example, OBJ_TYPE
			// id_OTYPE_ATT with idATTISFORMULA false gives three nonzero results and returns true.
			// OBJ_TYPE id_OTYPE_VAR or id_OTYPE_SDT, or idATTISFORMULA true, returns false. The &&
			// short-circuits, so the remaining comparisons are skipped once one matches.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") != 0 && TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") != 0 && TypedCompare(propertyBag, "idATTISFORMULA", true) != 0)
			{
				return true;
			}
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
	internal sealed class SDTITEMATT_TIMESTAMPResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMAttBaseClassResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Declares no resolver interface of its own, so it contributes only GetDependencies, which
	/// returns null.
	/// </summary>
	internal sealed class SDTITEMATTThemeClassResolver : SDTITEMResourceResolverBase
	{
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Applies only when OBJ_TYPE equals id_OTYPE_VAR. OBJ_TYPE, the only property it reads, is its
	/// only listed dependency.
	/// </summary>
	internal sealed class SDTITEMidHELPSOURCEResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_TYPE" };
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0)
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
	/// Hidden, with the empty string as default. SDTITEMOBJECT_METADATAResolver below has the same
	/// body.
	/// </summary>
	internal sealed class SDTITEMVALLEVAN_METADATAResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMOBJECT_METADATAResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Hidden in all cases and defaults to false. It is applicable only when OBJ_DATATYPE is
	/// DT_CHARACTER, DT_VARCHAR or DT_LONGVARCHAR.
	/// </summary>
	internal sealed class SDTITEMDKL_RIGHT_TRIMResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Any one of the three matches makes it applicable. DT_VARCHAR returns true after two
			// comparisons, while DT_BLOB or DT_GUID fails all three and returns false. DT_BLOB is
			// where this check differs from the MIME type and encryption resolvers below.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0)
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
	internal sealed class SDTITEMDKL_ISROWGUIDResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Applicable only for DT_GUID, a data type that none of the other OBJ_DATATYPE checks
			// in this file accept.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_GUID") == 0)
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
	internal sealed class SDTITEMDKL_ENABLE_ATT_AUTHResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Default is the empty string. It applies to the same three data types as
	/// SDTITEMDKL_RIGHT_TRIMResolver plus DT_BLOB.
	/// </summary>
	internal sealed class SDTITEMDKL_MIME_TYPEResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// The four alternatives are joined by ||, so DT_BLOB returns true only after the first
			// three comparisons fail; DT_GUID fails all four and returns false.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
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
	/// Int-valued choice among three entries, defaulting to 0, which m_values pairs with None. Its
	/// applicability uses the same four data types as SDTITEMDKL_MIME_TYPEResolver.
	/// </summary>
	internal sealed class SDTITEMDKL_ENCRYPTIONResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The values here are ints, not strings, so stored values are 0, 1 and 2 while None,
		/// Hashed and Encrypted are only the names.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "None"),
			new ValuesItem(1, "Hashed"),
			new ValuesItem(2, "Encrypted")
		};
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Same condition as SDTITEMDKL_MIME_TYPEResolver.IsApplicable. Keeping the two lists
			// equal keeps both properties applicable for exactly the same data types.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0)
			{
				return true;
			}
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
	/// Five-way int choice defaulting to 0, which is paired with Default. Unlike
	/// SDTITEMDKL_ENCRYPTIONResolver, it leaves DT_BLOB out of its applicable data types.
	/// </summary>
	internal sealed class SDTITEMDKL_CASINGResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// The ints run 0 through 4 in list order, so each value equals its entry's position in
		/// m_values.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem(0, "Default"),
			new ValuesItem(1, "Lower Case"),
			new ValuesItem(2, "Upper Case"),
			new ValuesItem(3, "Proper Case"),
			new ValuesItem(4, "Sentence Case")
		};
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 || TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0)
			{
				return true;
			}
			return false;
		}
		public IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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
	/// Hidden, defaulting to false.
	/// </summary>
	internal sealed class SDTITEMDKL_ISPASSWORDResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Read-only and hidden whatever the bag holds. SDTITEMIsStandardVariableResolver,
	/// SDTITEMAttEditDisableArraysResolver, SDTITEMAttEditNewVariableResolver and
	/// SDTITEMAttEditDontAssignResolver give the same pair of constant answers.
	/// </summary>
	internal sealed class SDTITEMAttEditNameProtectedResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMIsStandardVariableResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Hidden, with the default false.
	/// </summary>
	internal sealed class SDTITEMidIsAutoDefinedVariableResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMAttEditDisableArraysResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMAttEditNewVariableResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	internal sealed class SDTITEMAttEditDontAssignResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
	/// <summary>
	/// Always read-only; only its visibility depends on OBJ_TYPE.
	/// </summary>
	internal sealed class SDTITEMSuperTypeKeyResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "OBJ_TYPE" };
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Hidden for OBJ_TYPE id_OTYPE_VAR, id_OTYPE_DOM or id_OTYPE_SDT, and visible for
			// anything else. For example, id_OTYPE_ATT, which is also OBJ_TYPE's default, shows
			// it.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_DOM") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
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
	/// Hidden always, and read-only when any of three conditions holds.
	/// </summary>
	internal sealed class SDTITEMDomainKeyResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "Name", "Key", "VarBasedOn", "idBasedOn", "IS_SUBTYPE", "IsStandardVariable" };
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// The checks run in sequence and each returns true on its own match, so the order
			// decides only how many comparisons run, not the result. With IS_SUBTYPE false,
			// AttEditReadonly not equal to -1 and IsStandardVariable false, the method falls
			// through to false.
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			// The context value is compared with the string "-1", whereas
			// SDTITEMEmptyAsNullResolver compares UserMode with the int 0.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Hidden, read-only, and defaulting to false; DomainKey is its listed dependency.
	/// </summary>
	internal sealed class SDTITEMAttEnumeratedDomainResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
	/// <summary>
	/// Applies only when OBJ_TYPE is id_OTYPE_VAR or id_OTYPE_SDT, and is always hidden. It becomes
	/// read-only on the AttEditReadonly context value or on IsStandardVariable, and it rejects a
	/// null value when DomainKey is BasedOnAttribute.
	/// </summary>
	internal sealed class SDTITEMVarBasedOnResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey", "idBasedOn", "IsStandardVariable", "OBJ_TYPE" };
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Unlike the DomainKey and idBasedOn resolvers, this one does not check IS_SUBTYPE, so
			// IS_SUBTYPE true alone does not make this property read-only.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Invalid only when both conditions hold: the candidate value compares equal to null
			// and DomainKey equals BasedOnAttribute. A null value with any other DomainKey, or any
			// non-null value, is valid. The (object) casts decide which Compare overload is
			// called.
			if (Compare(propertyBag, value, (object)null) == 0 && Compare(propertyBag, "DomainKey", (object)"BasedOnAttribute") == 0)
			{
				return false;
			}
			return true;
		}
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Either match is enough; OBJ_TYPE id_OTYPE_ATT or id_OTYPE_DOM makes it not
			// applicable.
			if (TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_VAR") == 0 || TypedCompare(propertyBag, "OBJ_TYPE", "id_OTYPE_SDT") == 0)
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
	/// Uses the same IsValid rule as SDTITEMVarBasedOnResolver. It is also read-only on IS_SUBTYPE,
	/// and it gives no visibility or applicability answers.
	/// </summary>
	internal sealed class SDTITEMidBasedOnResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IValidResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey", "IS_SUBTYPE", "IsStandardVariable" };
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, (object)null) == 0 && Compare(propertyBag, "DomainKey", (object)"BasedOnAttribute") == 0)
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
	/// Read-only when any of four conditions holds. SDTITEMTypeResolver uses the same checks and
	/// dependency list, so the two properties become read-only under identical conditions.
	/// </summary>
	internal sealed class SDTITEMATTCUSTOMTYPEResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IReadOnlyResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey", "VarBasedOn", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "IS_SUBTYPE", true) == 0)
			{
				return true;
			}
			if (TypedCompare(propertyBag, "HAS_DOMAIN", true) == 0)
			{
				// HAS_DOMAIN true makes it read-only here, a check that the DomainKey and BasedOn
				// resolvers do not make.
				return true;
			}
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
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
	/// Hidden, with the string NUMERIC as default, and shares SDTITEMATTCUSTOMTYPEResolver's
	/// read-only rule.
	/// </summary>
	internal sealed class SDTITEMTypeResolver : SDTITEMResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IReadOnlyResolver, Jalnora.Common.Properties.IVisibleResolver
	{
		private static string[] m_dependencies = new string[] { "DomainKey", "VarBasedOn", "IS_SUBTYPE", "HAS_DOMAIN", "IsStandardVariable" };
		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "NUMERIC";
			return true;
		}
		public bool IsReadOnly(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Example: AttEditReadonly not -1, IS_SUBTYPE false and HAS_DOMAIN true returns true
			// at the third check. With both HAS_DOMAIN and IsStandardVariable false as well, the
			// method falls through to false.
			if (CompareFromContext(propertyBag, "AttEditReadonly", "-1") == 0)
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
		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
