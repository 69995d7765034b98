using System.Collections.ObjectModel;
using System.Drawing;

namespace Jalnora.Common.Helpers.Hierarchy.Definition
{
    /// <summary>
    /// This is the base for item definitions. It holds a kind, an optional icon, disabled actions
    /// and child definitions.
    /// </summary>
    public abstract class HierarchyItemDefinitionBase : IHierarchyItemDefinition
    {
        /// <summary>
        /// The item kind.
        /// </summary>
        private string kind;

        /// <summary>
        /// The definition for the default item to insert.
        /// </summary>
        private IHierarchyItemDefinition defaultInsertItem;

        /// <summary>
        /// The icon.
        /// </summary>
        protected Icon icon;

        private Actions disabledActions;

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyItemDefinitionBase"/> class.
        /// </summary>
        /// <param name="kind">The item kind.</param>
        /// <param name="defaultChildItem">The default item.</param>
        public HierarchyItemDefinitionBase(string kind, IHierarchyItemDefinition defaultChildItem)
        {
            this.kind = kind;
            defaultInsertItem = defaultChildItem;

            // With no default child given, the definition inserts items of its own kind, which
            // makes the reference point to itself.
            if (defaultInsertItem == null)
            {
                defaultInsertItem = this;
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyItemDefinitionBase"/> class.
        /// </summary>
        /// <param name="kind">The item kind.</param>
        public HierarchyItemDefinitionBase(string kind)
            : this(kind, null)
        {
        }

        /// <summary>
        /// Gets the item icon.
        /// </summary>
        public virtual Icon Icon
        {
            get { return icon; }
            set { icon = value; }
        }

        /// <summary>
        /// Gets the item kind.
        /// </summary>
        public virtual string Kind
        {
            // The kind is set only in the constructor, and GetDefinitionFor looks definitions up
            // by it.
            get { return kind; }
        }

        public IHierarchyItemDefinition DefaultInsertItem
        {
            get
            {
                return defaultInsertItem;
            }
            set
            {
                defaultInsertItem = value;
            }
        }

        public Actions DisabledActions
        {
            get { return disabledActions; }
            set { disabledActions = value; }
        }

        /// <summary>
        /// Subclasses decide how an item instance and its data are made.
        /// </summary>
        public abstract IHierarchyItem CreateItem();

        private System.Collections.ObjectModel.Collection<IHierarchyItemDefinition> items = new System.Collections.ObjectModel.Collection<IHierarchyItemDefinition>();

        /// <summary>
        /// There is no setter, so callers change the list itself and never replace it.
        /// </summary>
        public System.Collections.ObjectModel.Collection<IHierarchyItemDefinition> Items
        {
            get { return items; }
        }
    }
}
