namespace Jalnora.Common.Helpers.Hierarchy
{
    #region using

    using System.Collections.Generic;

    #endregion

    /// <summary>
    /// An menu item
    /// </summary>
    public class HierarchyItem : IHierarchyItem
    {
        #region Attributes

        /// <summary>
        /// The name.
        /// </summary>
        private string m_Name;

        /// <summary>
        /// The data.
        /// </summary>
        private object m_Data;

        /// <summary>
        /// The kind.
        /// </summary>
        private string m_Kind;

        /// <summary>
        /// The parent.
        /// </summary>
        private IHierarchyItem m_Parent;

        /// <summary>
        /// The m_ items.
        /// </summary>
        private List<IHierarchyItem> m_Items = new List<IHierarchyItem>();

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyItem"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
        public HierarchyItem(object data)
        {
            // The kind comes from the data's runtime type, so null data throws here.
            m_Data = data;
            m_Kind = data.GetType().Name;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="HierarchyItem"/> class.
        /// </summary>
        /// <param name="kind">The kind.</param>
        /// <param name="data">The data.</param>
        public HierarchyItem(string kind, object data)
        {
            // This constructor accepts null data, and the kind is taken as given.
            m_Data = data;
            m_Kind = kind;
        }

        #endregion

        #region Properties

        #region IMenuItem Members

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        /// <returns>
        /// The formated name.
        /// </returns>
        public string Name
        {
            // Name starts as null until it is set. Neither constructor sets it.
            get
            {
                return m_Name;
            }

            set
            {
                m_Name = value;
            }
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        public object Data
        {
            get
            {
                return m_Data;
            }

            set
            {
                m_Data = value;
            }
        }

        /// <summary>
        /// Gets or sets the kind.
        /// </summary>
        /// <value>The kind.</value>
        public string Kind
        {
            get
            {
                return m_Kind;
            }

            set
            {
                m_Kind = value;
            }
        }

        /// <summary>
        /// Gets or sets the parent.
        /// </summary>
        /// <value>The parent.</value>
        public IHierarchyItem Parent
        {
            get
            {
                return m_Parent;
            }

            // Setting Parent does not add this item to the parent's Items list; callers must keep
            // both in step.
            set
            {
                m_Parent = value;
            }
        }

        /// <summary>
        /// Gets or sets the items.
        /// </summary>
        /// <value>The items.</value>
        public List<IHierarchyItem> Items
        {
            get
            {
                return m_Items;
            }

            // Replacing the list does not update the Parent of the items in it.
            set
            {
                m_Items = value;
            }
        }

        #endregion

        #endregion
    }
}
