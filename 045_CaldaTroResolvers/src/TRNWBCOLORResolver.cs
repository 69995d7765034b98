/*
 * Offers eight choices for one property: "none", shown as "Default to color rule", and seven
 * three-letter codes. Each code is paired with a color label, for example "TRQ" with "Cyan" and
 * "PNK" with "Magenta". The default is "none". Lookups in both directions pass this static table
 * to the base class helpers, and the list is the same for every property bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNWBCOLORResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The stored keys are the three-letter codes, not the color names, so "YLW" is what gets
		/// stored for Yellow.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("none","Default to color rule"), 
													   new ValuesItem("WHT","White"), 
													   new ValuesItem("RED","Red"), 
													   new ValuesItem("GRN","Green"), 
													   new ValuesItem("YLW","Yellow"),
													   new ValuesItem("BLU","Blue"),
													   new ValuesItem("TRQ","Cyan"),
													   new ValuesItem("PNK","Magenta"),
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the lowercase key "none", the first entry.
			value = "none";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(String name)
		{
			return base.GetValue(m_values,name);
		}

		public String GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		#endregion

		#region INonExclusiveValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
