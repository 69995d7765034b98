namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
    /// <summary>
    /// The item definition
    /// </summary>
    /// <typeparam name="DataType">The item type.</typeparam>
    public class HierarchyItemDefinition<DataType> : HierarchyItemDefinitionBase
        where DataType : new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyItemDefinition{DataType}"/> class.
        /// </summary>
        /// <param name="defaultChildItem">The default item.</param>
        public HierarchyItemDefinition(IHierarchyItemDefinition defaultChildItem)
            : base(typeof(DataType).Name, defaultChildItem)
        {
        }

        #region IHierarchyItemDefinition Members

        /// <summary>
        /// Creates an item of the specific type.
        /// </summary>
        /// <returns></returns>
        public override IHierarchyItem CreateItem()
        {
            // Dynamic initialization.
            string itemKind = Kind;
            // Value types keep their default value. Reference types get a new instance, so the
            // item data is never null.
            DataType defaultValue = default(DataType);
            if (defaultValue != null)
            {
                defaultValue = default(DataType);
            }
            else
            {
                defaultValue = new DataType();
            }
            
            // The item kind is the type's short name, so two types with the same name in different
            // namespaces give the same kind.
            IHierarchyItem hierarchyItem = new HierarchyItem(itemKind, defaultValue);
            return hierarchyItem;
        }

        #endregion
    }
}
