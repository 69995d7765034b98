/*
 * Supplies a Yes/No CREATE_SAVF option, defaulting to "Yes". It is shown only for the "AS/400
 * Native" technology, so it depends on ACCESS_TECHNO alone.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCREATE_SAVFResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}

		/// <summary>
		/// This reverses the usual test: the field appears only when ACCESS_TECHNO matches "AS/400
		/// Native" and is hidden for every other technology.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// The stored values and display text are the same strings, so GetValueFromName and
		/// GetNameFromValue map each entry to itself.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem((Object)"Yes", "Yes"),
			new ValuesItem((Object)"No", "No"),
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
		}
		
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
