using System.Collections.ObjectModel;

namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
    /// <summary>
    /// Contains the definition of a complete hierarchy
    /// </summary>
    public class HierarchyDefinition
    {
        /// <summary>
        /// The hierarchy name.
        /// </summary>
        private string name;

        /// <summary>
        /// The hierarchy items.
        /// </summary>
        private Collection<IHierarchyItemDefinition> items = new Collection<IHierarchyItemDefinition>();

        /// <summary>
        /// Gets the hierarchy name.
        /// </summary>
        public string Name
        {
            // The name is free text and is not checked against the item definitions.
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// Gets the item definition.
        /// </summary>
        /// <param name="type">The item type.</param>
        /// <returns>The item definition or null if not found.</returns>
        public IHierarchyItemDefinition GetDefinitionFor(string type)
        {
            // This is a linear search comparing Kind with an ordinal, case-sensitive match. When
            // two definitions share a kind, the first one added wins.
            foreach (IHierarchyItemDefinition definition in items)
            {
                if (definition.Kind == type)
                {
                    return definition;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the hierarchy collection.
        /// </summary>
        public Collection<IHierarchyItemDefinition> Items
        {
            get { return items; }
            // Replacing the collection drops every earlier definition, and null makes
            // GetDefinitionFor throw.
            set { items = value; }
        }
    }
}
