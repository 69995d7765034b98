/*
 * Derives this property's default from the ConfirmTransaction property, keeps the property hidden,
 * and offers a fixed list of three values with no validity filtering. GetDependencies names
 * ConfirmTransaction, which is the one property GetDefaultValue reads.
 */
using System;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVACONFIRMResolver : JAVAResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("UMPV", "Use Environment property value")
			};

		/// <summary>
		/// Keep this list in step with the property names that GetDefaultValue reads.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ConfirmTransaction"
		};

		/// <summary>
		/// The checks run in order: "UMPV" maps to "UMPV", "All" maps to "Yes", and "None" or
		/// "NoFirst" maps to "No". For example, ConfirmTransaction set to "NoFirst" yields "No"
		/// with true. Any other value leaves "Yes" in the out parameter but returns false.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0)
			{
				value = "UMPV";
				return true;
			}

			if(Compare(propertyBag, "ConfirmTransaction", "All") == 0)
			{
				value = "Yes";
				return true;
			}
			if(Compare(propertyBag, "ConfirmTransaction", "None") == 0 || Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0)
			{
				value = "No";
				return true;
			}

			value = "Yes";
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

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

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
