/*
 * Each sealed class here describes the behaviour of one property in a property bag: its default
 * value, whether it is read-only, visible or valid, and which values it may take. The checks read
 * other properties through the base class's Compare, TypedCompare and the FromContext variants,
 * and a zero result is taken as a match. Several classes chain together: CALL_PROTOCOL drives
 * idISPRCWEBSERVICE, SOAP, REST and idISBCEJB; idISPRCWEBSERVICE decides whether SOAP and REST are
 * shown; idISBCEJB decides whether idTRN_Type is shown; ConfirmTransaction sets the CONFIRM
 * default; OUTPUT decides whether OUTPUT_DEV_LOC is shown. The classes hold no instance state, and
 * each class's value and dependency tables are static arrays that all of its instances share.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A fixed, hidden, read-only flag that defaults to false and depends on nothing.
	/// RPTPrivateObjectResolver.IsReadOnly reads this flag to lock its own property.
	/// </summary>
	internal sealed class RPTObjAlreadyPrivateResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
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
	/// Resolves a boolean that defaults to false and is locked once the object is already private
	/// or is a style.
	/// </summary>
	internal sealed class RPTPrivateObjectResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Each condition is enough on its own. For example, ObjAlreadyPrivate = true makes the
			// property read-only whatever ObjIsStyle holds.
			if (TypedCompare(propertyBag, "ObjAlreadyPrivate", true) == 0)
				return true;
			if (TypedCompare(propertyBag, "ObjIsStyle", true) == 0)
				return true;
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return TypedCompare(propertyBag, "ObjIsStyle", true) == 0 && false;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Lists exactly the two properties that IsReadOnly reads.
		/// </summary>
		private static string[] m_dependencies =
		{
			"ObjAlreadyPrivate",
			"ObjIsStyle",
		};
	}

	/// <summary>
	/// This class and the Buyer and Purpose resolvers below work the same way: the property is
	/// always read-only and is hidden only when PrivateObject matches "false".
	/// </summary>
	internal sealed class RPTObjCopyrightResolver : RPTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This uses Compare with the string "false" rather than TypedCompare with a boolean.
			// For example, PrivateObject = false gives 0 here and the field is hidden, while any
			// other value leaves it shown.
			if (Compare(propertyBag, "PrivateObject", "false") == 0)
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"PrivateObject",
		};
	}

	internal sealed class RPTObjBuyerResolver : RPTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "PrivateObject", "false") == 0)
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"PrivateObject",
		};
	}

	internal sealed class RPTObjPurposeResolver : RPTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (Compare(propertyBag, "PrivateObject", "false") == 0)
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"PrivateObject",
		};
	}

	/// <summary>
	/// A hidden, exclusive choice with no dependencies. The default 2 is the "Normal" entry of the
	/// table below.
	/// </summary>
	internal sealed class RPTDKL_CACHE_PRIORITYResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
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
		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// Both directions of the name/value conversion go through this one table, so adding an
		/// entry here makes it selectable and convertible at once.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(1, "Low"),
			new ValuesItem(2, "Normal"),
			new ValuesItem(3, "High"),
			new ValuesItem(4, "Not Removable"),
		};
	}

	/// <summary>
	/// A hidden, exclusive choice whose default 1 is the "Pretty Often" entry.
	/// </summary>
	internal sealed class RPTDKL_CACHE_FREQUENCYResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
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
		public string[] GetDependencies()
		{
			return null;
		}

		/// <summary>
		/// The stored numbers are not positions in the list. For example, "Hardly Ever" is third in
		/// the list but is stored as 5, so code must use the stored value and not the index.
		/// </summary>
		private static ValuesItem[] m_values =
		{
			new ValuesItem(1, "Pretty Often"),
			new ValuesItem(2, "Time To Time"),
			new ValuesItem(5, "Hardly Ever"),
			new ValuesItem(4, "Almost Never"),
		};
	}

	/// <summary>
	/// A hidden property with a fixed numeric default of 2001. It has no values table, so no list
	/// of choices is offered.
	/// </summary>
	internal sealed class RPTDKL_PERMISSION_BASE_IDResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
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
	/// A hidden property that defaults to an empty string and depends on nothing.
	/// </summary>
	internal sealed class RPTDKL_ROLESResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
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
	/// Offers a fixed list of output codes and supplies no default or visibility rule. The chosen
	/// code decides whether OUTPUT_DEV_LOC is shown.
	/// </summary>
	internal sealed class RPTOUTPUTResolver : RPTResourceResolverBase, IValuesResolver, IResolver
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
		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("ASK", "Ask User"),
			new ValuesItem("SCR", "Only To Screen"),
			new ValuesItem("PRN", "Only To Printer"),
			new ValuesItem("FIL", "Only To File"),
		};
	}

	/// <summary>
	/// Chooses between SERVER and CLIENT, with SERVER as the default.
	/// </summary>
	internal sealed class RPTOUTPUT_DEV_LOCResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "SERVER";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The field is shown only when OUTPUT matches "PRN". For example, OUTPUT = "SCR" gives
			// a nonzero result and hides it.
			if (TypedCompare(propertyBag, "OUTPUT", "PRN") != 0)
				return false;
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("SERVER", "Server"),
			new ValuesItem("CLIENT", "Client"),
		};
		/// <summary>
		/// Lists OUTPUT because the visibility test reads it.
		/// </summary>
		private static string[] m_dependencies =
		{
			"OUTPUT",
		};
	}

	/// <summary>
	/// Resolves the ConfirmTransaction choice, whose value RPTCONFIRMResolver turns into its own
	/// default.
	/// </summary>
	internal sealed class RPTConfirmTransactionResolver : RPTResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "UMPV";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The field is hidden when CompareFromContext matches CFMTRN against "Yes", and shown
			// in every other case.
			if (CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
				return false;
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only "NoFirst" is rejected. Every other value, including ones not in the table,
			// passes this check.
			if (TypedCompare(propertyBag, value, "NoFirst") == 0)
				return false;
			return true;
		}
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The offered list is the table filtered by IsValid, so it holds UMPV, All and None.
			// GetValueFromName and GetNameFromValue still search the full table, so "NoFirst" can
			// still be converted in both directions.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("All", "Always prompt"),
			new ValuesItem("None", "Never prompt"),
			new ValuesItem("NoFirst", "Do not prompt on first level"),
		};
	}

	/// <summary>
	/// A hidden Yes/No/UMPV property whose default follows ConfirmTransaction. For this reason
	/// ConfirmTransaction is its one dependency.
	/// </summary>
	internal sealed class RPTCONFIRMResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The checks run in order, and the first match wins. UMPV maps to "UMPV", All maps to
			// "Yes", and None or NoFirst map to "No".
			if (Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0)
			{
				value = "UMPV";
				return true;
			}
			if (Compare(propertyBag, "ConfirmTransaction", "All") == 0)
			{
				value = "Yes";
				return true;
			}
			if (Compare(propertyBag, "ConfirmTransaction", "None") == 0 ||
				Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0)
			{
				value = "No";
				return true;
			}
			// No known ConfirmTransaction value matched, so the method returns false. "Yes" is
			// assigned only because C# requires an out parameter to be set before returning.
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("UMPV", "Use Environment property value"),
		};
		private static string[] m_dependencies =
		{
			"ConfirmTransaction",
		};
	}

	/// <summary>
	/// A Yes/No choice that defaults to "YES". Its stored values are upper-case, unlike the
	/// "Yes"/"No" values in the CONFIRM and IS_CS_SCRIPT tables.
	/// </summary>
	internal sealed class RPTCANCELResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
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
		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No"),
		};
	}

	/// <summary>
	/// Same upper-case "YES"/"NO" table and "YES" default as RPTCANCELResolver.
	/// </summary>
	internal sealed class RPTLSTPFOOTResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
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
		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No"),
		};
	}

	/// <summary>
	/// A three-way choice that defaults to "UMPV", always visible, with no dependencies.
	/// </summary>
	internal sealed class RPTAUTOCENTERResolver : RPTResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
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
		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("No", "No"),
			new ValuesItem("Yes", "Yes"),
		};
	}

	internal sealed class RPTSOAP_CANCELERRORResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "YES";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The field is shown only when CALL_PROTOCOL matches "SOAP". Any other protocol hides
			// it, while the "YES" default stays the same.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
				return false;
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("YES", "Yes"),
			new ValuesItem("NO", "No"),
		};
		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL",
		};
	}

	/// <summary>
	/// Has no default or value list. Its only rule is that it is shown only for the SOAP protocol.
	/// </summary>
	internal sealed class RPTSOAP_NAMESPACEResolver : RPTResourceResolverBase, IVisibleResolver, IResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") != 0)
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL",
		};
	}

	internal sealed class RPTEXECUTE_IN_NEW_UTLResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// This test is the reverse of the SOAP ones: the field is hidden only when
			// CALL_PROTOCOL is "EJB" and shown for every other protocol.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
				return false;
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL",
		};
	}

	/// <summary>
	/// A hidden Yes/No property that defaults to "No".
	/// </summary>
	internal sealed class RPTIS_CS_SCRIPTResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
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
		public string[] GetDependencies()
		{
			return null;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
		};
	}

	/// <summary>
	/// A boolean that is forced on when CALL_PROTOCOL is SOAP or when the context reports
	/// idConnectivitySupport = idOnline. The same two conditions drive its default, its read-only
	/// state and its validity, so all three stay in step.
	/// </summary>
	internal sealed class RPTidISPRCWEBSERVICEResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// SOAP is checked first, then the context. For example, a non-SOAP protocol with
			// idOnline still gives true. If neither matches, the method returns false with value
			// false.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
			{
				value = true;
				return true;
			}
			else if (TypedCompareFromContext(propertyBag, "idConnectivitySupport", "idOnline") == 0)
			{
				value = true;
				return true;
			}
			value = false;
			return false;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// The property is locked in exactly the cases where the default forces it to true, so
			// the user cannot turn it off.
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
			{
				return true;
			}
			else if (TypedCompareFromContext(propertyBag, "idConnectivitySupport", "idOnline") == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The value false is invalid in either forcing case, while true is always valid. For
			// example, false with CALL_PROTOCOL = "SOAP" is rejected.
			if ((TypedCompare(propertyBag, value, false) == 0) && (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0))
			{ 
				return false;
			}
			else if ((TypedCompare(propertyBag, value, false) == 0) && (TypedCompareFromContext(propertyBag, "idConnectivitySupport", "idOnline") == 0))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL",
		};
	}

	/// <summary>
	/// A boolean that is forced to true and locked when CALL_PROTOCOL is SOAP, and that can be seen
	/// only while idISPRCWEBSERVICE is not false.
	/// </summary>
	internal sealed class RPTSOAPResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
			{
				value = true;
				return true;
			}
			// When the protocol is not SOAP, the method returns false; the value true is assigned
			// only to satisfy the out parameter.
			value = true;
			return false;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden whenever idISPRCWEBSERVICE is false, so turning that property off hides this
			// field as well as REST.
			if (TypedCompare(propertyBag, "idISPRCWEBSERVICE", false) == 0)
			{
				return false;
			}
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Rejects false only under SOAP, which matches the forced default.
			if ((TypedCompare(propertyBag, value, false) == 0) && (TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"idISPRCWEBSERVICE",
			"CALL_PROTOCOL",
		};
	}

	/// <summary>
	/// The default for this boolean depends on the protocol, IsMain and the connectivity context.
	/// </summary>
	internal sealed class RPTRESTResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// A SOAP main object defaults to false. Otherwise, an idOnline context defaults to
			// true. For example, SOAP with IsMain = false and idOnline gives true. If neither case
			// applies, the method returns false.
			if ((TypedCompare(propertyBag, "CALL_PROTOCOL", "SOAP") == 0) && (TypedCompare(propertyBag, "IsMain", true) == 0))
			{
				value = false;
				return true;
			}
			else if (TypedCompareFromContext(propertyBag, "idConnectivitySupport", "idOnline") == 0)
			{
				value = true;
				return true;
			}
			value = true;
			return false;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			// Only the context makes this read-only; under SOAP the user can still change the
			// value.
			if (TypedCompareFromContext(propertyBag, "idConnectivitySupport", "idOnline") == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Shares its visibility rule with RPTSOAPResolver: hidden when idISPRCWEBSERVICE is false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "idISPRCWEBSERVICE", false) == 0)
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"idISPRCWEBSERVICE",
			"CALL_PROTOCOL",
			"IsMain",
		};
	}

	/// <summary>
	/// Mirrors the SOAP resolver for EJB: the value is forced to true, locked, and false is
	/// rejected when CALL_PROTOCOL is "EJB".
	/// </summary>
	internal sealed class RPTidISBCEJBResolver : RPTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
			{
				value = true;
				return true;
			}
			value = false;
			return false;
		}
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0)
			{
				return true;
			}
			return false;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Visible only when Generator matches one of "-1", "11" or "12". All three tests must
			// fail for the field to be hidden.
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 &&
				CompareFromContext(propertyBag, "Generator", "11") != 0 &&
				CompareFromContext(propertyBag, "Generator", "12") != 0)
				return false;
			return true;
		}
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if ((TypedCompare(propertyBag, value, false) == 0) && (TypedCompare(propertyBag, "CALL_PROTOCOL", "EJB") == 0))
			{
				return false;
			}
			return true;
		}
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static string[] m_dependencies =
		{
			"CALL_PROTOCOL",
		};
	}

	/// <summary>
	/// A Container/Object choice that defaults to Container and depends on idISBCEJB.
	/// </summary>
	internal sealed class RPTidTRN_TypeResolver : RPTResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "idTRN_Type_CONTAINER";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The idISBCEJB test runs first. When idISBCEJB is false the field is hidden without
			// checking Generator. Otherwise it uses the same Generator rule as
			// RPTidISBCEJBResolver.
			if (TypedCompare(propertyBag, "idISBCEJB", false) == 0)
				return false;
			if (CompareFromContext(propertyBag, "Generator", "-1") != 0 &&
				CompareFromContext(propertyBag, "Generator", "11") != 0 &&
				CompareFromContext(propertyBag, "Generator", "12") != 0)
				return false;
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		private static ValuesItem[] m_values =
		{
			new ValuesItem("idTRN_Type_CONTAINER", "Container"),
			new ValuesItem("idTRN_Type_BEAN", "Object"),
		};
		private static string[] m_dependencies =
		{
			"idISBCEJB"
		};
	}
}
