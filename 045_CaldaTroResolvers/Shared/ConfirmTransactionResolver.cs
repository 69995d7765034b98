/*
 * Resolves a confirmation-prompt property. Its default depends on IS_WEB_GEN, the property is
 * hidden when CFMTRN is "Yes", and only "All" and "None" are offered.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ConfirmTransactionResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("UMPV", "Use Environment property value"),
				new ValuesItem("All", "Always prompt"),
				new ValuesItem("None", "Never prompt"),
				new ValuesItem("NoFirst", "Do not prompt on first level")
			};

		static string[] m_dependencies = new string[]
			{
				"IS_WEB_GEN"
			};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// When IS_WEB_GEN matches false, the default is "All" and the method returns true;
			// otherwise it sets "None" and returns false.
			if(TypedCompare(propertyBag, "IS_WEB_GEN", false) == 0)
			{
				value = "All";
				return true;
			}

			value = "None";
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// CFMTRN is looked up through CompareFromContext, not taken from a candidate value; a
			// result of 0 against "Yes" hides this property.
			if(CompareFromContext(propertyBag, "CFMTRN", "Yes") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if(TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				// Use Environment property value
				return false;
			}
			// "NoFirst" is rejected as well as "UMPV", so of the four entries GetValues keeps two:
			// "All" and "None".
			if(TypedCompare(propertyBag, value, "NoFirst") == 0)
			{
				// Do not prompt on first level
				return false;
			}

			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, v => IsValid(propertyBag, v.Value));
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
		/// Lists IS_WEB_GEN, the property that GetDefaultValue reads.
		/// </summary>
		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
