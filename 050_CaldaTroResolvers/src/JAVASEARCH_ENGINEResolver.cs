/*
 * Resolves the search engine choice, where "SEARCH_ENGINE_LUCENE" is both the default and the only
 * listed value. The property is hidden when the context value idISBUSINESSCOMPONENT is "0" or when
 * SEARCHABLE is "0". Only SEARCHABLE is reported as a dependency.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class JAVASEARCH_ENGINEResolver: JAVAResourceResolverBase, IDefaultResolver, IValuesResolver, IVisibleResolver
	{
		#region Methods

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "SEARCH_ENGINE_LUCENE";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// The context test runs first, so the SEARCHABLE check only matters when the context
			// test does not match. SEARCHABLE "1" or "UMPV" leaves the property visible.
			if (0 == CompareFromContext(propertyBag, "idISBUSINESSCOMPONENT", "0"))
				 return false;
			else if (0 == TypedCompare(propertyBag, "SEARCHABLE", "0"))
				return false;
			else
				return true;
		}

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

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion

		#region Members

		/// <summary>
		/// With one entry, the only choice is also the default; offering another engine means
		/// adding an item here.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
																	new ValuesItem("SEARCH_ENGINE_LUCENE", "Lucene" ),
																};

		private static string[] m_dependencies = 
											   new string[] { 
															"SEARCHABLE"
															};
		#endregion
	}
}
