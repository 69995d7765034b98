/*
 * Offers a fixed Yes/No choice that defaults to Yes. IsVisible shows it unless MAIN_DS compares
 * equal to false. IsApplicable answers true only when PRIMARY_KEY_TYPE is IDX. Both properties are
 * read here and are listed as dependencies, and the value list is not filtered by the bag.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCLUSTERED_PRIMARY_KEYResolver: DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// The first string of each pair is the stored value, which is why GetDefaultValue returns
		/// "Yes" rather than the label "Clustered".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[2] { new ValuesItem("Yes", "Clustered"), new ValuesItem("No", "Not clustered") };
		private static string[] m_dependencies = new string[2]{"MAIN_DS", "PRIMARY_KEY_TYPE"};
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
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

		#region IApplyResolver Members

		/// <summary>
		/// With PRIMARY_KEY_TYPE at its default PK, or set to CNST, this returns false. Only IDX,
		/// as spelled in the primary key type resolver's list, makes the setting apply.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "PRIMARY_KEY_TYPE", "IDX") == 0)
				return true;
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
