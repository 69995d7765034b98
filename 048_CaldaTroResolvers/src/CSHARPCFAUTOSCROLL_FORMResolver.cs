/*
 * Supplies the form auto-scroll setting from a fixed list of three choices with "No" as the
 * default. GetValues returns that list unfiltered, and both name lookups go through the base class
 * helpers over the same array.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPCFAUTOSCROLL_FORMResolver : CSHARPCFResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Each entry pairs a stored code with its shown label. The stored "Yes" carries the label
		/// "Auto". "UMPV" is offered as well, but it is not the default.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("UMPV","Use Environment property value"), 
													   new ValuesItem("No","No"), 
													   new ValuesItem("Yes","Auto" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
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
