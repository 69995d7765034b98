/*
 * Declares one resolver class per property, each telling a property editor that property's default
 * value, whether it is shown, whether it is read-only, which values it may take and which other
 * properties its answers depend on. Every class derives from TRNResourceResolverBase, which
 * supplies the compare helpers and the name/value lookups, and implements only the resolver
 * interfaces it needs. Value tables and dependency arrays are static, so all instances of a class
 * share them. Several resolvers form chains: idISBCEJB and idTRN_Type gate the transaction
 * properties, and CFMTRN feeds ConfirmTransaction, which in turn picks the default of CONFIRM.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
namespace CaldaTro.Resolvers
{
	using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Objects.Properties;
    using CaldaTro.Common.Resolvers;
    /// <summary>
    /// Transaction type resolver: defaults to the container entry and is shown only when idISBCEJB
    /// is not false and the Generator context value is -1, 11 or 12.
    /// </summary>
    internal sealed class TRNidTRN_TypeResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idTRN_Type_CONTAINER";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A zero result from TypedCompare means the property matches the given value, so
			// idISBCEJB holding false hides the property before the generator is checked.
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			// Hides the property unless Generator matches one of the three values. For Generator
			// "11", the second compare returns 0, the && chain becomes false, and the method goes
			// on to return true.
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			return true;
		}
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
		/// <summary>
		/// Each entry pairs a stored value with its display name; GetValues hands out this array as
		/// is, and the lookup methods search it through the base helpers.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("idTRN_Type_CONTAINER", "Container"),
		new ValuesItem("idTRN_Type_BEAN", "Object")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Lists idISBCEJB, the only bag property IsVisible reads; Generator is read through
		/// CompareFromContext and does not appear here.
		/// </summary>
		static private string[] m_dependencies = new string[] {
		"idISBCEJB"
		};
	}
    /// <summary>
    /// Transaction attribute resolver: it uses the same gates as the transaction type, and the
    /// transaction type must also be the container entry. Choosing the Object entry for idTRN_Type
    /// hides this property.
    /// </summary>
    internal sealed class TRNidTRN_AttributeResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idTRN_Attribute_REQUIRED";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			// This third gate is why idTRN_Type appears in the dependencies: changing the type to
			// the Object entry makes this return false.
			if (TypedCompare(propertyBag, "idTRN_Type", "idTRN_Type_CONTAINER") != 0)
			{
				return false;
			}
			return true;
		}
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
		/// <summary>
		/// Six exclusive choices. The default, the REQUIRED entry, is the first of them.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("idTRN_Attribute_REQUIRED", "Required"),
		new ValuesItem("idTRN_Attribute_REQUIRESNEW", "Requires New"),
		new ValuesItem("idTRN_Attribute_SUPPORTS", "Supports"),
		new ValuesItem("idTRN_Attribute_MANDATORY", "Mandatory"),
		new ValuesItem("idTRN_Attribute_NOTSUPPORTED", "Not Supported"),
		new ValuesItem("idTRN_Attribute_NEVER", "Never")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Both entries are properties that IsVisible reads, in the order it checks them.
		/// </summary>
		static private string[] m_dependencies = new string[] {
		"idISBCEJB",
		"idTRN_Type"
		};
	}
    /// <summary>
    /// JNDI name resolver: it applies only visibility, with the same idISBCEJB and Generator gates.
    /// It has no default or value list.
    /// </summary>
    internal sealed class TRNidJNDI_NameResolver : TRNResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"idISBCEJB"
		};
	}
    /// <summary>
    /// Destination type resolver: it defaults to the queue entry and uses the same idISBCEJB and
    /// Generator visibility gates as the transaction type.
    /// </summary>
    internal sealed class TRNidDEST_TypeResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idDEST_Type_QUEUE";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			return true;
		}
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
		/// <summary>
		/// Two exclusive choices; the default is the first of them.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("idDEST_Type_QUEUE", "Queue"),
		new ValuesItem("idDEST_Type_TOPIC", "Topic")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"idISBCEJB"
		};
	}
    /// <summary>
    /// Connection factory JNDI name resolver: it applies only visibility, with the idISBCEJB and
    /// Generator gates.
    /// </summary>
    internal sealed class TRNidCON_FACTORY_JNDI_NameResolver : TRNResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"idISBCEJB"
		};
	}
    /// <summary>
    /// Destination JNDI name resolver: it applies only visibility, with the idISBCEJB and Generator
    /// gates.
    /// </summary>
    internal sealed class TRNidDEST_JNDI_NameResolver : TRNResourceResolverBase, IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
			{
				return false;
			}
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 && CompareFromContext(propertyBag, "Generator", "11") != 0 && CompareFromContext(propertyBag, "Generator", "12") != 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"idISBCEJB"
		};
	}
    /// <summary>
    /// IsDW resolver: it defaults to false and is hidden while ObjIsStyle is true.
    /// </summary>
    internal sealed class TRNIsDWResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The doubled negation reads as "ObjIsStyle equals true": !(x != 0) holds only when
			// TypedCompare returns 0.
			if ((!(TypedCompare(propertyBag, "ObjIsStyle", true) != 0)))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"ObjIsStyle"
		};
	}
    /// <summary>
    /// DW type resolver: it defaults to DIMENSION, is shown only when IsDW is not false, and
    /// rejects NA once IsDW is true.
    /// </summary>
    internal sealed class TRNDWTypeResolver : TRNResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "DIMENSION";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Compare is given the string "false" rather than a typed value, so the match depends
			// on how that helper compares the stored IsDW value with text.
			if ((!(Compare(propertyBag, "IsDW", "false") != 0)))
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects a value only when it is NA and IsDW also equals "true". With IsDW "true",
			// MEASURE and DIMENSION pass and NA fails. With IsDW "false", all three pass, though
			// the property is then hidden.
			if ((!(TypedCompare(propertyBag, value, "NA") != 0) && !(Compare(propertyBag, "IsDW", "true") != 0)))
			{
				return false;
			}
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters the static table through IsValid, so the offered list follows IsDW. With
			// IsDW "true" only MEASURE and DIMENSION are offered.
			return Where(m_values, v=>IsValid(propertyBag, v.Value));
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
		/// <summary>
		/// The default DIMENSION passes IsValid whatever IsDW holds.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("MEASURE", "Measure"),
		new ValuesItem("DIMENSION", "Dimension"),
		new ValuesItem("NA", "Does not apply")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"IsDW"
		};
	}
    /// <summary>
    /// ObjAlreadyPrivate resolver: it defaults to false, is read-only and never shown. It reads no
    /// other property, so its dependencies are null.
    /// </summary>
    internal sealed class TRNObjAlreadyPrivateResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// PrivateObject resolver: it defaults to false and becomes read-only once the object is
    /// already private or is a style.
    /// </summary>
    internal sealed class TRNPrivateObjectResolver : TRNResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Checked first: an object already private stays read-only whatever ObjIsStyle holds.
			if ((!(TypedCompare(propertyBag, "ObjAlreadyPrivate", true) != 0)))
			{
				return true;
			}
			// Reached only when ObjAlreadyPrivate is not true; a style object is read-only too.
			if ((!(TypedCompare(propertyBag, "ObjIsStyle", true) != 0)))
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The conjunction ends in false, so this returns false in every case once TypedCompare
			// has run.
			return ((!(TypedCompare(propertyBag, "ObjIsStyle", true) != 0)) && false);
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Names both properties that IsReadOnly reads.
		/// </summary>
		static private string[] m_dependencies = new string[] {
		"ObjAlreadyPrivate",
		"ObjIsStyle"
		};
	}
    internal sealed class TRNObjCopyrightResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Compares against the string "false", as the IsDW check does, so the stored
			// PrivateObject value is matched as text by the base helper.
			if ((!(Compare(propertyBag, "PrivateObject", "false") != 0)))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"PrivateObject"
		};
	}
    internal sealed class TRNObjBuyerResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((!(Compare(propertyBag, "PrivateObject", "false") != 0)))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"PrivateObject"
		};
	}
    internal sealed class TRNObjPurposeResolver : TRNResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if ((!(Compare(propertyBag, "PrivateObject", "false") != 0)))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"PrivateObject"
		};
	}
    /// <summary>
    /// Cache priority resolver: it is never shown and defaults to 2, the "Normal" entry of its
    /// table.
    /// </summary>
    internal sealed class TRNDKL_CACHE_PRIORITYResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// An int, not a string, because the table values below are ints; the lookups compare
			// against those values.
			value = 2;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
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
		/// <summary>
		/// Four integer levels, 1 to 4; the default 2 sits second.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem(1, "Low"),
		new ValuesItem(2, "Normal"),
		new ValuesItem(3, "High"),
		new ValuesItem(4, "Not Removable")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Cache frequency resolver: it is never shown and defaults to 1, the "Pretty Often" entry.
    /// </summary>
    internal sealed class TRNDKL_CACHE_FREQUENCYResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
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
		/// <summary>
		/// The stored numbers run 1, 2, 5, 4 in this order, so the position of an entry and its
		/// value differ for the last two. Name lookups return the paired value, for example "Hardly
		/// Ever" gives 5.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem(1, "Pretty Often"),
		new ValuesItem(2, "Time To Time"),
		new ValuesItem(5, "Hardly Ever"),
		new ValuesItem(4, "Almost Never")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Permission base id resolver: it is never shown and defaults to the integer 2001. It offers
    /// no value list.
    /// </summary>
    internal sealed class TRNDKL_PERMISSION_BASE_IDResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 2001;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Roles resolver: it is never shown, and its string default is set below. It offers no value
    /// list.
    /// </summary>
    internal sealed class TRNDKL_ROLESResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Commit-on-exit resolver: it defaults to "Yes" and is hidden only when both conditions match.
    /// </summary>
    internal sealed class TRNCommitOnExitResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Both must match to hide: with CALL_PROTOCOL "EJB" and the container type the
			// property is hidden, but "EJB" with the Object type leaves it shown.
			if (((!(TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") != 0)) && !(TypedCompare(propertyBag, "idTRN_Type", "idTRN_Type_CONTAINER") != 0)))
			{
				return false;
			}
			return true;
		}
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
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("Yes", "Yes"),
		new ValuesItem("No", "No")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Lists the two properties read by IsVisible.
		/// </summary>
		static private string[] m_dependencies = new string[] {
		"CALL_PROTOCOL",
		"idTRN_Type"
		};
	}
    /// <summary>
    /// CFMTRN resolver: it gives a default of "No" and a Yes/No list. It has no visibility rule.
    /// </summary>
    internal sealed class TRNCFMTRNResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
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
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("No", "No"),
		new ValuesItem("Yes", "Yes")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// ConfirmTransaction resolver: it defaults to UMPV and offers four prompt modes.
    /// </summary>
    internal sealed class TRNConfirmTransactionResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden while CFMTRN equals "Yes", as in the other ConfirmTransaction resolvers.
			// CFMTRN defaults to "No", so this property starts shown.
			if ((!(TypedCompare(propertyBag, "CFMTRN", "Yes") != 0)))
			{
				return false;
			}
			return true;
		}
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
		/// <summary>
		/// These four stored values are the ones TRNCONFIRMResolver maps onto Yes, No or UMPV.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("UMPV", "Use Environment property value"),
		new ValuesItem("All", "Always prompt"),
		new ValuesItem("None", "Never prompt"),
		new ValuesItem("NoFirst", "Do not prompt on first level")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		static private string[] m_dependencies = new string[] {
		"CFMTRN"
		};
	}
    /// <summary>
    /// CONFIRM resolver: it is never shown, and its default is derived from ConfirmTransaction
    /// instead of being fixed.
    /// </summary>
    internal sealed class TRNCONFIRMResolver : TRNResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// UMPV passes through unchanged, so a default ConfirmTransaction gives CONFIRM the
			// default UMPV as well.
			if ((!(Compare(propertyBag, "ConfirmTransaction", "UMPV") != 0)))
			{
				value = "UMPV";
				return true;
			}
			// "All" (always prompt) maps to "Yes".
			if ((!(Compare(propertyBag, "ConfirmTransaction", "All") != 0)))
			{
				value = "Yes";
				return true;
			}
			// Either "None" or "NoFirst" maps to "No", so the two modes give the same CONFIRM
			// default.
			if (((!(Compare(propertyBag, "ConfirmTransaction", "None") != 0)) || (!(Compare(propertyBag, "ConfirmTransaction", "NoFirst") != 0))))
			{
				value = "No";
				return true;
			}
			// Any other ConfirmTransaction value sets "Yes" but returns false, so callers get
			// false for that case.
			value = "Yes";
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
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
		/// <summary>
		/// Holds every value GetDefaultValue can produce: Yes, No and UMPV.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("Yes", "Yes"),
		new ValuesItem("No", "No"),
		new ValuesItem("UMPV", "Use Environment property value")
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// Names ConfirmTransaction, the only property GetDefaultValue reads.
		/// </summary>
		static private string[] m_dependencies = new string[] {
		"ConfirmTransaction"
		};
	}
    /// <summary>
    /// FIELD_TO_FIELD resolver: it defaults to UMPV from a Yes/No/UMPV list and has no visibility
    /// or read-only rule.
    /// </summary>
    internal sealed class TRNFIELD_TO_FIELDResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}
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
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("Yes", "Yes"),
		new ValuesItem("No", "No"),
		new ValuesItem("UMPV", "Use Environment property value")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// WebUX resolver: it only supplies a value list of two string choices and gives no default.
    /// </summary>
    internal sealed class TRNWebUXResolver : TRNResourceResolverBase, IValuesResolver
	{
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
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("SMOOTH", "Smooth"),
		new ValuesItem("COMPATIBLE", "Previous versions compatible")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Web form defaults resolver: it defaults to the integer 0, the "Responsive Web Design" entry.
    /// </summary>
    internal sealed class TRNWebFormDefaultsResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0;
			return true;
		}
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
		/// <summary>
		/// Integer values, so the default must stay an int to match an entry.
		/// </summary>
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem(0, "Responsive Web Design"),
		new ValuesItem(1, "Previous versions compatible")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
    /// <summary>
    /// Web date picker resolver: it defaults to UMPV from the same three-way Yes/No/UMPV list as
    /// FIELD_TO_FIELD.
    /// </summary>
    internal sealed class TRNidUSE_WEB_DATEPICKERResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}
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
		static private ValuesItem[] m_values = new ValuesItem[] {
		new ValuesItem("Yes", "Yes"),
		new ValuesItem("No", "No"),
		new ValuesItem("UMPV", "Use Environment property value")
		};
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
