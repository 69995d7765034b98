/*
 * Offers an upper-case "NO"/"YES" pair with "NO" as the default. GetValues returns both entries
 * unfiltered, and conversions use the same array. No visibility or validity rule applies.
 */
using System.Collections.Generic;

using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVALOGIN_AS_USERIDResolver : JAVAResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Keep the case of these stored values in step with the "YES" that JAVALDAP_LOGINResolver
		/// compares against.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("NO", "No"),
				new ValuesItem("YES", "Yes")
			};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "NO";
			return true;
		}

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
			return null;
		}
		#endregion

	}
}
