using System;
using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// An operation a <see cref="StructEditor"/> runs on each of a list of items as one undo step:
    /// which items it takes, what it does to each, and in which order.
    /// </summary>
    public class EditorOperation
    {
        private readonly string m_Description;
        private readonly Predicate<StructItem> m_ItemCheck;
        private readonly ItemOperation m_Operation;
        private readonly ItemOperationInContext m_OperationInContext;

        public EditorOperation(string description, Predicate<StructItem> itemCheck, ItemOperation operation)
            : this(description, itemCheck)
        {
            m_Operation = operation;
        }

        public EditorOperation(string description, Predicate<StructItem> itemCheck, ItemOperationInContext operation)
            : this(description, itemCheck)
        {
            m_OperationInContext = operation;
        }

        private EditorOperation(string description, Predicate<StructItem> itemCheck)
        {
            m_Description = description;
            m_ItemCheck = itemCheck;
            RemoveDescendants = true;
            SelectAtEnd = true;
        }

        public string Description { get { return m_Description; } }

        /// <summary>Which selected items the operation takes; null takes them all.</summary>
        public Predicate<StructItem> ItemCheck { get { return m_ItemCheck; } }

        /// <summary>Items below another item of the list are left out, since they go with it.</summary>
        public bool RemoveDescendants { get; set; }
        /// <summary>The items are taken last to first.</summary>
        public bool ReverseOrder { get; set; }
        /// <summary>The items are selected when the operation ends.</summary>
        public bool SelectAtEnd { get; set; }

        /// <summary>All the items the operation runs on.</summary>
        public List<StructItem> Items { get; set; }

        public bool ExecuteOn(StructItem item)
        {
            if (m_Operation != null)
                return m_Operation(item);
            return m_OperationInContext(item, this);
        }
    }
}
