/*
 * Derives the confirm setting from the ConfirmTransaction property and keeps it hidden, since
 * IsVisible always returns false. GetDefaultValue maps UMPV to UMPV, All to Yes, and None or
 * NoFirst to No. GetDependencies names ConfirmTransaction because the default is read from it.
 */
using System;
using System.Collections.Generic;

using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFCONFIRMResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members

		/// <summary>
		/// Example: a ConfirmTransaction of NoFirst gives No and returns true. Any value outside
		/// the four handled ones sets value to Yes but returns false, reporting that no default was
		/// derived.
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

			value = "Yes";
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// The UMPV entry lets the setting keep the environment-level value instead of a fixed Yes
		/// or No.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("Yes", "Yes"),
			new ValuesItem("No", "No"),
			new ValuesItem("UMPV", "Use Environment property value"),
		};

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

		#region IDependentResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// Declared after GetDependencies. C# runs static field initializers before the field is
		/// first read, so its position in the class does not matter.
		/// </summary>
		static string[] m_dependencies = new string[] { "ConfirmTransaction" };

		#endregion
	}
}
