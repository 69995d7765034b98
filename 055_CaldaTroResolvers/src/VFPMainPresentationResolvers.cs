/*
 * Resolvers for main-program presentation properties. Six of them hide the property when
 * IS_WEB_GEN compares equal to true and list IS_WEB_GEN as their dependency. Five also implement
 * IValidResolver to reject UMPV; their GetValues passes the static table through the base Where
 * helper with that check. As a result, UMPV is left out of the offered list, while
 * GetValueFromName and GetNameFromValue still search the full table. Most defaults are constants.
 * ConfirmTransaction derives its default from IS_WEB_GEN and STATUSBAR derives its default from
 * the context value SHOW_S. FormClassSelector only decides whether it applies.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//--------------------------------------------------------------------------------
	internal sealed class VFPConfirmTransactionResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                      IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// When IS_WEB_GEN compares equal to false, the default is "All", returned with true.
		/// Otherwise it falls back to "None" and returns false. If the property is left at "All",
		/// VFPCONFIRMResolver in turn maps it to "Yes".
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
			{
				value = "All";
				return true;
			}

			value = "None";
			return false;
		}

		/// <summary>
		/// Hidden when CFMTRN compares equal to "Yes" and shown for any other result. CFMTRN is
		/// checked through CompareFromContext rather than TypedCompare, and it does not appear in
		/// m_dependencies.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Rejects only UMPV. Every other value passes, including values not found in m_values.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			else
				return true;
		}

		/// <summary>
		/// Filters the table through IsValid, so the offered list is All, None and NoFirst in that
		/// order, without UMPV. The anonymous delegate captures propertyBag, so the filter runs
		/// against the bag passed to this call.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

		/// <summary>
		/// Searches the full table, UMPV included, so a stored UMPV still has an entry even though
		/// GetValues omits it.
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
		/// Returns false, as every IValuesResolver in this file does.
		/// </summary>
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// UMPV stays first in the table even though IsValid filters it out of GetValues. The other
		/// three are the values that VFPCONFIRMResolver maps to Yes or No.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("UMPV", "Use Environment property value"),
                                new ValuesItem("All", "Always prompt"),
                                new ValuesItem("None", "Never prompt"),
                                new ValuesItem("NoFirst", "Do not prompt on first level") };

		/// <summary>
		/// Lists IS_WEB_GEN because GetDefaultValue reads it.
		/// </summary>
		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPAUTOCENTERResolver : VFPResourceResolverBase, IDefaultResolver,
                                                               IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region Public methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden when IS_WEB_GEN compares equal to true. The same test recurs in STATUSBAR,
			// SHOW_FRM, FC_READONLY, SUBFILE_ORDER and WP_RESIZE, and each of them lists
			// IS_WEB_GEN as its dependency.
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
				return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			else
				return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// UMPV comes first in the table, but IsValid filters it out, so GetValues offers only No
		/// and Yes.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("UMPV", "Use Environment property value"),
								new ValuesItem("No", "No"),
                                new ValuesItem("Yes", "Yes") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPAttWidthScaleResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                  IReadOnlyResolver, IValidResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// The default "1" is a string, matching the table values "1" and "2" rather than a number.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "1";
			return true;
		}

		/// <summary>
		/// Read-only when IsStandardVariable, checked through CompareFromContext, compares equal to
		/// "-1"; otherwise the property is editable. This class has no visibility rule, so it only
		/// locks the property and never hides it.
		/// </summary>
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "IsStandardVariable", "-1") == 0)
				return true;

			return false;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Applies the same UMPV-only rejection as the other IValidResolver classes in this
			// file.
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			else
				return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Offers "1" and "2"; UMPV is dropped by IsValid.
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("UMPV", "Use Environment property value"),
								new ValuesItem("1", "1x"),
                                new ValuesItem("2", "2x") };

		private static string[] m_dependencies = new string[] { "Type" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPFormClassSelectorResolver : VFPResourceResolverBase, IApplyResolver
	{
        /// <summary>
        /// Applies only when IS_WEB_GEN compares equal to false; any other comparison result makes
        /// it inapplicable. This is the only class in this file that resolves applicability and
        /// implements no default, visibility or values.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
            {
                return true;
            }

            return false;
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#region Private methods & Data members
		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSTATUSBARResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Derives the default from the context value SHOW_S. YES gives always and NO gives never,
		/// both returned with true. Any other result gives when_needed and returns false. For
		/// example, SHOW_S = "NO" fails the first check, matches the second, and yields never.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (CompareFromContext(propertyBag, "SHOW_S", "YES") == 0)
			{
				value = "always";
				return true;
			}
			else if (CompareFromContext(propertyBag, "SHOW_S", "NO") == 0)
			{
				value = "never";
				return true;
			}
			else
			{
				value = "when_needed";
				return false;
			}
		}

		/// <summary>
		/// Visibility and default use different sources: visibility follows IS_WEB_GEN, which
		/// m_dependencies lists, while the default follows SHOW_S through CompareFromContext.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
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

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// when_needed is listed first and is also the fallback default when SHOW_S matches neither
		/// YES nor NO.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("when_needed", "Depending on object type"),
								new ValuesItem("always", "Always"),
                                new ValuesItem("never", "Never") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPTAB_PAGE_EXITResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                   IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Constant default with no visibility or validity rule, so GetValues returns the two-entry
		/// table unfiltered.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "next_page";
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("next_page", "Jump to next page"),
								new ValuesItem("exit_tab", "Exit tab") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSHOW_FRMResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// The default BEFORE stays in the filtered list, because IsValid rejects only UMPV.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "BEFORE";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
				return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			else
				return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// Holds UMPV, BEFORE and AFTER; only BEFORE and AFTER come back from GetValues.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("UMPV", "Use Environment property value"),
                                new ValuesItem("BEFORE", "Before Start Event"),
                                new ValuesItem("AFTER", "After Start Event") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPFC_READONLYResolver : VFPResourceResolverBase, IDefaultResolver, 
                                                                 IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Constant default GRAYED. There is no IValidResolver here, so GetValues returns both
		/// table entries.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "GRAYED";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("GRAYED", "Grayed (Windows Default)"),
								new ValuesItem("ORIGINAL", "Original") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSUBFILE_ORDERResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                 IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// The default "Y" is the single-letter code used in the table, not "Yes".
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Y";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
				return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			else
				return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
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

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// Holds the single-letter Y and N values plus UMPV, which GetValues drops.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("UMPV", "Use Environment property value"),
                                new ValuesItem("Y", "Enabled"),
                                new ValuesItem("N", "Disabled") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPWP_SKIPResolver : VFPResourceResolverBase, IDefaultResolver,
                                                          IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Constant default. Unlike WP_RESIZE, there is no IVisibleResolver here, so no IS_WEB_GEN
		/// test applies and GetDependencies returns null.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("Yes", "Yes"),
								new ValuesItem("No", "No") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSHOW_MResolver : VFPResourceResolverBase, IDefaultResolver,
                                                          IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// The default uses upper-case YES, matching this table's value strings rather than the
		/// mixed-case Yes used by WP_SKIP and WP_RESIZE.
		/// </summary>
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
		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("YES", "Yes"),
								new ValuesItem("NO", "No") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSHOW_TResolver : VFPResourceResolverBase, IDefaultResolver,
                                                          IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Uses the same upper-case YES/NO pair and default as VFPSHOW_MResolver.
		/// </summary>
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("YES", "Yes"),
								new ValuesItem("NO", "No") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPWORKFILE_LINESResolver : VFPResourceResolverBase, IDefaultResolver
	{
		/// <summary>
		/// An integer default with no value table. GetDependencies returns null because nothing is
		/// read from the bag.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 10000;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPWP_RESIZEResolver : VFPResourceResolverBase, IDefaultResolver,
                                                           IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Constant default Yes. The table has no UMPV entry and there is no IsValid, so GetValues
		/// returns the table whole.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
				return false;
			else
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

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("Yes", "Yes"),
								new ValuesItem("No", "No") };

		private static string[] m_dependencies = new string[] { "IS_WEB_GEN" };
		#endregion
	}
}
