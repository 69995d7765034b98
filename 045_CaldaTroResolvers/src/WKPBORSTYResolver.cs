/*
 * Resolves a WKP border style from four string codes, defaulting to "2", the Sizable entry.
 * GetValues returns the whole table unfiltered, and the two lookup methods pass it to the base's
 * GetValue and GetName. It has no visibility or applicability rule and lists no dependencies.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WKPBORSTYResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The codes are strings, and Sizable is listed first rather than in numeric order; the
		/// default "2" is this first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("2","Sizable" ), 
													   new ValuesItem("0","None" ), 
													   new ValuesItem("1","Fixed Single" ), 
													   new ValuesItem("3","Fixed Dialog" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "2";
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
			// Null: no other property changes this resolver's answers.
			return null;
		}

		#endregion
	}
}
