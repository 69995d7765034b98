/*
 * Resolves a Yes/No property that defaults to "Yes", offers exactly the two items Yes and No, and
 * is hidden when ModelType compares equal to "Design".
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class PRCCommitOnExitResolver : PRCResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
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
            // A Compare result of 0 is taken as a match, so only a ModelType of "Design" hides the
            // property; any other value leaves it shown.
            if (Compare(propertyBag, "ModelType", "Design") == 0)
				return false;
			
			return true;
		}

		#endregion

		#region IValuesResolver Members

		/// <summary>
		/// Both name lookups below map through this same two-item list.
		/// </summary>
		private static ValuesItem[] m_values = { new ValuesItem("Yes", "Yes"), 
										new ValuesItem("No", "No") };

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

		#region Dependencies

		/// <summary>
		/// ModelType is the one property IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = { "ModelType" };

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
