/*
 * Collects extra property definitions per object type name for callers such as
 * KBUser.ExtendObjectPropertyDefinition, which check HasExtendedProperties before calling
 * GetDefinition.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Packages
{
    public class DefaultPropertiesProvider : IPropertiesProvider
    {
        private Dictionary<string, PropertiesDefinition> definitions = new Dictionary<string, PropertiesDefinition>();

        public bool HasExtendedProperties(string type)
        {
            return definitions.ContainsKey(type);
        }

        public PropertiesDefinition GetDefinition(string objectType)
        {
            // Throws KeyNotFoundException for an unknown type.
            return definitions[objectType];
        }

        /// <summary>
        /// Empty definitions are ignored. The first definition for a type is stored as given, and
        /// later ones append their entries to it, so that first instance is modified.
        /// </summary>
        public void AddDefinition(string type, PropertiesDefinition definition)
        {
            if (definition.Count == 0)
                return;

            if (!definitions.ContainsKey(type))
            {
                definitions.Add(type, definition);
                return;
            }
            foreach (PropDefinition pd in definition)
            {
                definitions[type].Add(pd);
            }
        }

        public bool HasDefinitions()
        {
            return definitions.Count > 0;
        }

    }
}
