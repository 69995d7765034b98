/*
 * Describes one column of a struct editor: display text, width, ordering, tab behavior and
 * validation flags. Width and visible index are kept locally until a tree-list column is attached
 * through TreeColumn, and are read from and written to that column after that. The tab-stop
 * getters pass their stored value through optional handlers, which may replace it.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraTreeList.Columns;
using Jalnora.Common.Controls.Editors;

namespace Jalnora.Common.Controls.Editors
{
    public class StructColumn
    {
        #region Constants, Fields

        /// <summary>
        /// Width every new column starts with, in the units of TreeListColumn.Width.
        /// </summary>
        public const int BaseWidth = 100;
        private readonly StructEditor m_Editor;
        private readonly string m_Name;
        private string m_Description;
        private bool m_IsEssential;
        private bool m_IsDefault;
        private bool m_AllowSort;
        private int m_Width;
        private int m_VisibleIndex;
        private bool m_TabStop;
        private bool m_TabStopEditing;
        private bool m_IsValueRequired;
        private bool m_IsValueUniqueAmongKindred;
        private bool m_IsValueUniqueAmongSiblings;
        private bool m_IsValueUniqueAmongKindredSiblings;
        private bool m_IsValueUniqueAmongAll;
        private TreeListColumn m_TreeColumn;

        #endregion

        public StructColumn(StructEditor editor, string name)
        {
            this.m_Editor = editor;
            this.m_Name = name;
            // The description starts equal to the name, so ToString gives "name - name" until a
            // description is set.
            this.m_Description = name;
            this.m_IsEssential = false;
            this.m_IsDefault = false;
            this.m_AllowSort = false;
            this.m_Width = BaseWidth;
            this.m_TabStop = true;
            this.m_TabStopEditing = true;
            // -1 marks a column with no visible position while it has no tree column.
            this.m_VisibleIndex = -1;
        }

        public override string ToString()
        {
            return string.Format("{0} - {1}", this.Name, this.Description);
        }

        #region Properties

        public StructEditor Editor { get { return this.m_Editor; } }
        public string Name { get { return this.m_Name; } }
        public string Description
        {
            // An empty description falls back to the name, so assigning string.Empty restores the
            // default text.
            get { return (this.m_Description != string.Empty) ? this.m_Description : this.m_Name; }
            set { this.m_Description = value; }
        }
        public bool AllowSort { get { return this.m_AllowSort; } set { this.m_AllowSort = value; } }
        public bool IsEssential { get { return this.m_IsEssential; } set { this.m_IsEssential = value; } }
        public bool IsDefault { get { return this.m_IsDefault; } set { this.m_IsDefault = value; } }
        /// <summary>
        /// Once TreeColumn is set, m_Width is neither read nor written here. A width of 150 set
        /// before attaching is therefore not pushed to the tree column by this property.
        /// </summary>
        public int Width { get { return (this.m_TreeColumn != null) ? this.m_TreeColumn.Width : m_Width; } set { if (this.m_TreeColumn != null) this.m_TreeColumn.Width = value; else this.m_Width = value; } }

        #region TabStop

        public bool TabStop
        {
            // The stored flag is only the starting value, and any CalculateTabStop handler has the
            // final say.
            get { return this.OnCalculateSetting(this.CalculateTabStop, "TabStop", this.m_TabStop); }
            set { this.m_TabStop = value; }
        }
        public bool TabStopEditing
        {
            // The starting value is false whenever the computed TabStop is false, so a column that
            // is skipped by tab is also skipped while editing. For example, if m_TabStop is true
            // but CalculateTabStop turns it to false, this getter starts from false. A
            // CalculateTabStopEditing handler can still change that result.
            get { return this.OnCalculateSetting(this.CalculateTabStopEditing, "TabStopEditing", this.TabStop ? this.m_TabStopEditing : false); }
            set { this.m_TabStopEditing = value; }
        }

        #endregion TabStop

        #region Validation

        public bool IsValueRequired { get { return this.m_IsValueRequired; } set { this.m_IsValueRequired = value; } }
        public bool IsValueUniqueAmongKindred { get { return this.m_IsValueUniqueAmongKindred; } set { this.m_IsValueUniqueAmongKindred = value; } }
        public bool IsValueUniqueAmongSiblings { get { return this.m_IsValueUniqueAmongSiblings; } set { this.m_IsValueUniqueAmongSiblings = value; } }
        public bool IsValueUniqueAmongKindredSiblings { get { return this.m_IsValueUniqueAmongKindredSiblings; } set { this.m_IsValueUniqueAmongKindredSiblings = value; } }
        public bool IsValueUniqueAmongAll { get { return this.m_IsValueUniqueAmongAll; } set { this.m_IsValueUniqueAmongAll = value; } }

        #endregion Validation

        #endregion Properties

        #region Event helpers

        #region OnCalculateSetting<TValue>

        /// <summary>
        /// All subscribers of a multicast handler share one args object, so each sees the Value
        /// left by the previous one and the last write wins. With no subscribers, the given value
        /// comes back unchanged.
        /// </summary>
        private TValue OnCalculateSetting<TValue>(EventHandler<StructColumnSettingArgs<TValue>> handler, string setting, TValue value)
        {
            if (handler != null)
            {
                StructColumnSettingArgs<TValue> eventArgs = new StructColumnSettingArgs<TValue>(this, setting, value);
                handler(this, eventArgs);
                return eventArgs.Value;
            }
            return value;
        }

        #endregion OnCalculateSetting<TValue>

        #endregion Event helpers

        #region Properties, TreeColumn

        public TreeListColumn TreeColumn { get { return this.m_TreeColumn; } set { this.m_TreeColumn = value; } }
        /// <summary>
        /// Stays -1 until a tree column is attached, because no local fallback exists.
        /// </summary>
        public int AbsoluteIndex { get { return (this.m_TreeColumn != null) ? this.m_TreeColumn.AbsoluteIndex : -1; } }
        public int VisibleIndex { get { return (this.m_TreeColumn != null) ? this.m_TreeColumn.VisibleIndex : this.m_VisibleIndex; } set { if (this.m_TreeColumn != null) this.m_TreeColumn.VisibleIndex = value; else this.m_VisibleIndex = value; } }

        #endregion Properties, TreeColumn

        #region ColumnFrom()

        internal static StructColumn ColumnFrom(TreeListColumn column)
        {
            // Returns null both for a null column and for a column whose Tag is not a
            // StructColumn.
            return (column != null) ? column.Tag as StructColumn : null;
        }

        #endregion ColumnFrom()

        /// <summary>
        /// These are public delegate fields rather than events, so outside code can replace or
        /// clear the whole handler list.
        /// </summary>
        public EventHandler<StructColumnSettingArgs<bool>> CalculateTabStop;
        public EventHandler<StructColumnSettingArgs<bool>> CalculateTabStopEditing;
    }
}
