using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Hierarchy
{
    /// <summary>
    /// Builds a Hierarchy
    /// </summary>
    public interface IHierarchyBuilder
    {
        /// <summary>
        /// Creates one hierarchy item with the given name and payload.
        /// </summary>
        IHierarchyItem Construct(string name, object data);
    }

    /// <summary>
    /// Interface for an item of a container built with a IHierarchyBuilder.
    /// </summary>
    public interface IHierarchyItem
    {
        /// <summary>
        /// Name of the item
        /// </summary>
        string Name { get; set; }
        /// <summary>
        /// Kind of the item
        /// </summary>
        string Kind { get; set; }
        /// <summary>
        /// Payload
        /// </summary>
        object Data { get; set; }
        /// <summary>
        /// Parent of the item.
        /// If there is no parent, it must be null.
        /// </summary>
        IHierarchyItem Parent { get; set; }
        /// <summary>
        /// Items that compose this node
        /// </summary>
        List<IHierarchyItem> Items { get; set; }
    }
}
