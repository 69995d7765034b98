/*
 * Offers a fixed three-way choice of PK, IDX and CNST that defaults to PK. It is shown unless
 * MAIN_DS compares equal to false. The clustered primary key resolver reads this value, and its
 * IsApplicable answers true only for IDX.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERPRIMARY_KEY_TYPEResolver: DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		/// <summary>
		/// The first string of each pair is the stored value compared elsewhere. Renaming "IDX"
		/// here needs the same change in the clustered primary key resolver's IsApplicable.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[3] { new ValuesItem("PK", "Primary key"), new ValuesItem("IDX", "Index"), new ValuesItem("CNST", "Constraint") };
		private static string[] m_dependencies = new string[1]{"MAIN_DS"};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PK";
			return true;
		}
		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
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
