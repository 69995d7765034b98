/*
 * Answers searchable-property lookups from two dictionaries, each filled by its loader on first
 * use and then kept: one maps a searchable display name to a property name, the other maps each
 * property name to its list of values.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
namespace Jalnora.Packages.CalroRa
{
    internal class SearchableProperties : ISearchableProperties
    {
        private Dictionary<string, List<string>> m_properties;
        private Dictionary<string, string> m_mapper;
        public string GetPropertyNameFromSearchableName(string displayName)
        {
            if (m_mapper == null)
                m_mapper = new SearchablePropertyMapLoader().GetMapping();
            // A display name with no entry in the mapping gives null.
            if (m_mapper.ContainsKey(displayName))
                return m_mapper[displayName];
            return null;
        }
        public IEnumerable<string> PropertyNames
        {
            get
            {
                // Because this getter is an iterator, the load runs when enumeration starts, not
                // when the property is read.
                if (m_properties == null)
                    m_properties = new SearchablePropertiesLoader().GetSearchableProperties();
                foreach (string property in m_properties.Keys)
                    yield return property;
            }
        }

        public IEnumerable<string> GetValues(string propertyName)
        {
            if (m_properties == null)
                m_properties = new SearchablePropertiesLoader().GetSearchableProperties();
            // An unknown property name yields an empty sequence rather than failing.
            if (!m_properties.ContainsKey(propertyName))
                yield break;
            foreach (string value in m_properties[propertyName])
                yield return value;
        }
    }
}
