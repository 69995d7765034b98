/*
 * Offers an exclusive choice of three encryption modes stored as the integers 0 to 2, with a
 * default of 0 ("None"). The property is hidden. IsApplicable accepts the three character
 * datatypes plus DT_BLOB, one more than the casing resolver. OBJ_DATATYPE is the only dependency
 * because it drives that check.
 */
using System.Collections;
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	sealed internal class ATTDKL_ENCRYPTIONResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// GetValueFromName and GetNameFromValue both search this one table, so adding a mode needs
		/// only one new entry here.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem(0, "None"),
			new ValuesItem(1, "Hashed"),
			new ValuesItem(2, "Encrypted"),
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
			// Any datatype outside these four makes the property not applicable; DT_GUID is one
			// example.
			if (TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_CHARACTER") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_VARCHAR") == 0 
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_LONGVARCHAR") == 0
				|| TypedCompare(propertyBag, "OBJ_DATATYPE", "DT_BLOB") == 0) 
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

		static string[] m_dependencies = new string[] { "OBJ_DATATYPE" };
	}
}
