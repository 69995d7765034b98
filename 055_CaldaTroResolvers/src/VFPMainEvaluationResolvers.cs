/*
 * Resolvers for main-program evaluation properties, each pairing a default with a static table of
 * allowed values. Every class except VFPCONFIRMResolver returns a constant default and hands its
 * table back from GetValues unfiltered. GetValueFromName and GetNameFromValue pass that same table
 * to the base GetValue and GetName helpers. VFPCONFIRMResolver is the only one that reads the bag:
 * it derives its default from the ConfirmTransaction property and declares that property as its
 * only dependency. No class here supports non-exclusive values.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	//--------------------------------------------------------------------------------
	internal sealed class VFPPSEUDO_CHECKResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// The default "Yes" is the first entry of m_values, so it is one of the listed value
		/// strings.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		/// <summary>
		/// Returns the shared static array itself, so every caller sees the same three entries in
		/// declaration order.
		/// </summary>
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

		/// <summary>
		/// The first string of each pair is the value that GetDefaultValue returns and the lookups
		/// match on. The second is the longer description.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("Yes", "Pseudo-conversational (updated tables only)"),
								new ValuesItem("No", "Conversational (updated tables only)"),
								new ValuesItem("All", "Pseudo-conversational (all accessed tables)") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPCONFIRMResolver : VFPResourceResolverBase, IDefaultResolver,
                                                          IVisibleResolver, IValuesResolver
	{
		#region Public methods

		/// <summary>
		/// Maps ConfirmTransaction onto this property's Yes/No/UMPV values: UMPV stays UMPV, All
		/// becomes Yes, and None or NoFirst both become No. For example, ConfirmTransaction =
		/// "NoFirst" fails the UMPV and All checks, matches in the third branch, and yields "No"
		/// with true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if (Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0)
			{
				value = "UMPV";
				return true;
			}
			else if (Compare(propertyBag, "ConfirmTransaction", "All") == 0)
			{
				value = "Yes";
				return true;
			}
			else if (Compare(propertyBag, "ConfirmTransaction", "None") == 0 ||
			         Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0)
			{
				value = "No";
				return true;
			}
			else
			{
				// Any other ConfirmTransaction result still assigns "Yes", because an out
				// parameter must be set before returning, but it returns false, unlike the mapped
				// branches.
				value = "Yes";
				return false;
			}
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

		#endregion

		#region Private methods & Data members

		/// <summary>
		/// Contains every value GetDefaultValue can produce: UMPV, Yes and No.
		/// </summary>
		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("Yes", "Yes"),
								new ValuesItem("No", "No"),
                                new ValuesItem("UMPV", "Use Environment property value") };

		/// <summary>
		/// Lists ConfirmTransaction, the only property that GetDefaultValue reads from the bag.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ConfirmTransaction" };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPSET_EXACTResolver : VFPResourceResolverBase, IDefaultResolver,
                                                           IValuesResolver
	{
		#region Public methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default ON is one of the two table values, OFF and ON, and is written in upper
			// case as stored.
			value = "ON";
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
			new ValuesItem[] {	new ValuesItem("OFF", "Off"),
								new ValuesItem("ON", "On") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPINDEX_CHKResolver : VFPResourceResolverBase, IDefaultResolver,
                                                           IValuesResolver
	{
		#region Public methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default No is the first of the two table entries.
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

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion

		#region Private methods & Data members

		private static ValuesItem[] m_values = 
			new ValuesItem[] {	new ValuesItem("No", "No"),
								new ValuesItem("Yes", "Every time the application runs") };
		#endregion
	}

	//--------------------------------------------------------------------------------
	internal sealed class VFPMAIN_CALL_TYPEResolver : VFPResourceResolverBase, IDefaultResolver,
                                                                   IValuesResolver
	{
		#region Public methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default Dir is the first of the two table entries, Dir and No.
			value = "Dir";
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
			new ValuesItem[] {	new ValuesItem("Dir", "Include with caller"),
								new ValuesItem("No", "Call as external") };
		#endregion
	}
}
