/*
 * Offers three screen size choices, 24x80, 27x132 and Auto, with 24x80 as the default. Lookups use
 * the same static table and nothing is filtered.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CBLDISPLAY_SIZEResolver : CaldaTro.Resolvers.CBLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		/// <summary>
		/// Each value equals its display text, so GetValueFromName and GetNameFromValue translate
		/// between identical strings. The default 24x80 is the first entry.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("24x80", "24x80"),
				new ValuesItem("27x132", "27x132"),
				new ValuesItem("Auto", "Auto")
			};
	
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "24x80";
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
			return null;
		}

		#endregion
	}
}
