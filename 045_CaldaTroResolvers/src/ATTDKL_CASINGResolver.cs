/*
 * Defines an exclusive choice of five casing modes stored as the integers 0 to 4, with a default
 * of 0 ("Default"). The property stays hidden. It applies only when OBJ_DATATYPE is DT_CHARACTER,
 * DT_VARCHAR or DT_LONGVARCHAR, so OBJ_DATATYPE is its declared dependency. GetValueFromName and
 * GetNameFromValue pass the same static table to the base class helpers.
 */
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_CASINGResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Entries are keyed by int, so the 0 returned by GetDefaultValue corresponds to the first
		/// entry.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem(0, "Default"),
			new ValuesItem(1, "Lower Case"),
			new ValuesItem(2, "Upper Case"),
			new ValuesItem(3, "Proper Case"),
			new ValuesItem(4, "Sentence Case"),
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 0; 
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0) 
			{
				return true;
			}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		/// <summary>
		/// It is declared after GetDependencies uses it, but static initializers run before any
		/// member of the type is used, so the order causes no problem.
		/// </summary>
		static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
	}
}
