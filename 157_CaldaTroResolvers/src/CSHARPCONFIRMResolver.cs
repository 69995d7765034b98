/*
 * Derives a hidden Yes/No/UMPV setting from the ConfirmTransaction property: GetDefaultValue maps
 * that property's known values onto this resolver's codes, and IsVisible always hides the setting.
 * The value table offers the same three codes with display names for both lookup directions.
 */
using System; 
using System.Collections.Generic; 
using Jalnora.Common.Properties; 
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers 
{ 
	internal sealed class CSHARPCONFIRMResolver: CSHARPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver 
	{ 

		#region IDefaultResolver Members 
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value) 
		{ 
			// The checks run in order and the first match returns: "UMPV" passes through
			// unchanged, "All" becomes "Yes", and "None" or "NoFirst" become "No".
			if (Compare(propertyBag, "ConfirmTransaction", "UMPV") == 0 ) 
			{ 
				value = "UMPV"; 
				return true; 
			} 
			if (Compare(propertyBag, "ConfirmTransaction", "All") == 0 ) 
			{ 
				value = "Yes"; 
				return true; 
			} 
			if (Compare(propertyBag, "ConfirmTransaction", "None") == 0 || Compare(propertyBag, "ConfirmTransaction", "NoFirst") == 0) 
			{ 
				value = "No"; 
				return true; 
			} 
			// Any other ConfirmTransaction value still assigns "Yes", because the out parameter
			// must be set, but the method returns false instead of true.
			value = "Yes"; 
			return false; 
		} 

		public bool IsVisible(IPropertyBag propertyBag) 
		{ 
			return false; 
		} 
		#endregion 

		#region IVisibleResolver Members 

		#endregion 

		#region IValuesResolver Members 

		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem ("Yes","Yes"),
			new ValuesItem ("No","No"),
			new ValuesItem ("UMPV","Use Environment property value"), 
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

		#region IResolver Members 

		/// <summary>
		/// Names the only property that GetDefaultValue reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ConfirmTransaction" }; 
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		} 
		#endregion 
	} 
}
