namespace Jalnora.Common.Helpers.Hierarchy
{
    #region using

    using System;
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

                // Only one item per kind is stored; its data gives the type Create instantiates.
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
            // Every call returns a new item with new data of the stored item's type, or null when
            // the kind is not registered.
            HierarchyItem ret;
            if (items.TryGetValue(kind, out ret))
                ret = new HierarchyItem(Activator.CreateInstance(ret.Data.GetType()));
            return ret;
        }
    }
}
