/*
 * Keeps the property hidden and derives its default from the ConfirmTransaction property, its only
 * declared dependency. Each recognised ConfirmTransaction value maps to one of this resolver's
 * Yes, No or UMPV values. With no validity filter here, GetValues offers all three entries, UMPV
 * included.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLCONFIRMResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("Yes", "Yes"),
				new ValuesItem("No", "No"),
				new ValuesItem("UMPV", "Use Environment property value")
			};
		/// <summary>
		/// Returned by GetDependencies. It holds the one property name that GetDefaultValue
		/// compares against.
		/// </summary>
		static string[] m_dependencies = new string[]
			{
				"ConfirmTransaction"
			};

		#region IDefaultResolver Members

		/// <summary>
		/// The checks run in order and the first Compare returning zero wins. UMPV passes through
		/// as UMPV, All becomes Yes, and None or NoFirst become No. For example, NoFirst yields No
		/// and returns true.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			if(Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0)
			{
				// Use Environment property value
				value = "UMPV";
				return true;
			}
			if(Compare(propertyBag, "ConfirmTransaction", "All") == 0)
			{
				// Always prompt
				value = "Yes";
				return true;
			}
			if(Compare(propertyBag, "ConfirmTransaction", "None") == 0 ||
				Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0)
			{
				// Never prompt, Do not prompt on first level
				value = "No";
				return true;
			}

			// No case matched. The out parameter is still assigned, as C# requires, here to Yes,
			// but the method reports false instead of true.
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
