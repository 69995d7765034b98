namespace Jalnora.Common.Helpers.Hierarchy
{
    #region using

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// Creates many instances of a single type
    /// </summary>
    public class HierarchyItemFactory : IHierarchyItemFactory
    {
        /// <summary>
        /// The registered data types.
        /// </summary>
        private Dictionary<string, HierarchyItem> items = new Dictionary<string, HierarchyItem>();

        /// <summary>
        /// Adds the registered type.
        /// </summary>
        /// <typeparam name="TypeItem">The item type.</typeparam>
        public void AddType<TypeItem>()
            where TypeItem : new()
        {
            // A type is registered once by its short name. Later calls, or another type with the
            // same name, are ignored.
            if (!items.ContainsKey(typeof(TypeItem).Name))
            {
                // Dynamically creates an object of the given type
                TypeItem defaultValue = default(TypeItem);
                // Value types are stored as their default value. Reference types need the
                // parameterless constructor.
                if (defaultValue != null)
                {
                    defaultValue = default(TypeItem);
                }
                else
                {
                    defaultValue = new TypeItem();
                }

                // Only one item per kind is stored, and it holds a single data instance.
                items.Add(typeof(TypeItem).Name, new HierarchyItem(defaultValue));
            }
        }

        /// <summary>
        /// Creates a type instance.
        /// </summary>
        /// <param name="kind">The item kind.</param>
        /// <returns>
        /// The item or null if not found.
        /// </returns>
        public IHierarchyItem Create(string kind)
        {
            // Create does not make a new instance. Every call returns the same stored item for a
            // kind, or null when the kind is not registered.
            HierarchyItem ret;
            items.TryGetValue(kind, out ret);
            return ret;
        }
    }
}
