using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
    /// <summary>
    /// Definition of a kind of IHierarchyItem.
    /// Contains methods to create that item and its icon
    /// Defines what Items are valid children of the item and
    /// what actions are not allowed.
    /// </summary>
    public interface IHierarchyItemDefinition
    {
        /// <summary>
        /// Kind of the item that is defined to create.
        /// Gets its value from constructor. It's readonly
        /// </summary>
        string Kind { get; }

        /// <summary>
        /// Icon of the item that it's defined to create.
        /// </summary>
        Icon Icon { get; }

        /// <summary>
        /// Flags determine the actions that are not allowed
        /// </summary>
        Actions DisabledActions { get; }
        /// <summary>
        /// Creates a new IHierarchyItem
        /// </summary>
        /// <returns></returns>
        IHierarchyItem CreateItem();

        /// <summary>
        /// Child nodes that can be contained within the defined item.
        /// </summary>
        Collection<IHierarchyItemDefinition> Items { get; }

        /// <summary>
        /// It's the default item that must be created within this item.
        /// It's part of the definition of a Node.
        /// 
        /// Think of a target item. When an Add is requested, what kind of item should be added as a default.
        /// That's the idea of this property.
        /// </summary>
        IHierarchyItemDefinition DefaultInsertItem { get; }
    }
}
