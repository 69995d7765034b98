/*
 * Holds the design-time properties and the ordered column list of a grid in a Windows form editor,
 * kept apart from the rendered grid control it wraps. Columns arrive through the insert dialog,
 * through AddColumn, or through LoadColumn while a form is being read. Adds and removes, moves
 * that actually shift a column, and property edits on columns set up by InitColumn all end in
 * OnColumnsChanged. That method tells the rendered control to refresh, raises GridColumnsChanged
 * and, unless loading, marks the editor document as changed. Visitors walk the rendered control
 * first and then each column in list order.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Framework.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Parts.Form;
using Jalnora.FrameworkDE.Controls;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Architecture.UI.Framework.Services;
using System.Windows.Forms;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Location;
using CaldaTro.Common.Services;

namespace Jalnora.WinEditor.Controls.Windows
{
    internal class GridControlProperties : PropertiesObject, IGridControl, Jalnora.Common.Framework.Objects.IControl, IParentGrid, IDescriptive
    {
        /// <summary>
        /// List order is the display order; MoveUp, MoveDown, PositionOf and the visitor all rely
        /// on it.
        /// </summary>
        private readonly IList<IGridColumn> m_Columns = new List<IGridColumn>();
        /// <summary>
        /// Rendered counterpart that supplies the editor, the name and the refresh; it is cast to
        /// IDesignControl, IElementVisitable or a WinForms Control where each is needed.
        /// </summary>
        private readonly IRenderedGrid m_Control;
        /// <summary>
        /// True only while LoadColumn runs, so columns read from an existing form do not mark the
        /// document as changed.
        /// </summary>
        private bool m_Loading;

        public GridControlProperties(IRenderedGrid control)
            : base(PropDefinitionFactory.GetWinControlPropDefinition("FORMSFL"))
        {
            m_Control = control;
        }

        #region IGridControl Members
        public object PropertyObject
        {
            get { return this; }
        }

        public IDesignControl Control
        {
            get { return m_Control as IDesignControl; }
        }

        public string ControlName
        {
            get { return this["Name"] as string; }
        }

        public void SetControlName(string controlName)
        {
            this["Name"] = controlName;
        }

        /// <summary>
        /// Returns null: the grid is the root of its own hierarchy, and Children yields its
        /// columns.
        /// </summary>
        public Jalnora.Common.Framework.Objects.IControl Parent
        {
            get { return null; }
        }

        public IEnumerable<Jalnora.Common.Framework.Objects.IControl> Children
        {
            get
            {
                foreach (Jalnora.FrameworkDE.Controls.IGridColumn el in this.m_Columns)
                {
                    yield return el;
                }
            }
        }

        public IList<IGridColumn> Columns
        {
            get { return m_Columns; }
        }

        public IGxEditor Editor
        {
            get { return m_Control.Editor as IGxEditor; }
        }

        public event EventHandler GridColumnsChanged;

        public event EventHandler GridNameChanged;

        /// <summary>
        /// Base handling runs first; GridNameChanged is then raised only for the "Name" property,
        /// not for other grid properties.
        /// </summary>
        protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            base.OnPropertyValueChanged(args);

            if ((this.GridNameChanged != null) && args.Name.Equals("Name"))
            {
                this.GridNameChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Order matters: the rendered control refreshes before GridColumnsChanged listeners run,
        /// and the document is marked dirty last, which is skipped while loading.
        /// </summary>
        public void OnColumnsChanged()
        {
            m_Control.OnColumnsChanged();

            if (GridColumnsChanged != null)
            {
                GridColumnsChanged(this, EventArgs.Empty);
            }

            if (!m_Loading)
            {
                m_Control.Editor.DocumentChanged(null);
            }
        }

        /// <summary>
        /// Opens a multi-select picker for attributes and variables and adds one column per
        /// selection. With index -1 each column is appended. Otherwise the insert point advances
        /// after each successful add, so picking A, B and C at index 2 places them at 2, 3 and 4 in
        /// pick order. A rejected duplicate does not advance the index.
        /// </summary>
        public void ShowInsertColumnDialog(int index)
        {
            // Picks a list of columns
            AttributeVariableDialogInfo dialogInfo = new AttributeVariableDialogInfo();
            dialogInfo.MultiSelection = true;
            dialogInfo.Object = m_Control.Editor.Object;
            dialogInfo.Document = m_Control.Editor.Document;
            dialogInfo.DialogTitle = "Insert Columns";
            dialogInfo.DialogAction = "Insert columns to Grid Control";
            dialogInfo.Filter = Jalnora.Architecture.UI.Framework.Services.TypedObjectKind.All;
            IList<object> selecteds = ElderenUIServices.SelectAttributeVariable.SelectAttributeVariable(dialogInfo);

            if (selecteds.Count > 0)
            {
                // Adding columns...
                foreach (ITypedObject obj in selecteds)
                {
                    if (AddColumn(obj, index))
                    {
                        if (index != -1)
                            index++;
                    }
                }
            }
        }

        /// <summary>
        /// Moves the column one place toward the front. A column already at index 0, or one not in
        /// the list, is returned unchanged and raises no change notification.
        /// </summary>
        public IGridColumn MoveUp(IGridColumn column)
        {
            int originalIndex = m_Columns.IndexOf(column);
            if (originalIndex != -1)
            {
                if (originalIndex > 0)
                {
                    m_Columns.RemoveAt(originalIndex);
                    m_Columns.Insert(originalIndex - 1, column);
                    this.OnColumnsChanged();
                }
            }

            return column;
        }

        /// <summary>
        /// Mirror of MoveUp: the last column, or one not in the list, stays where it is.
        /// </summary>
        public IGridColumn MoveDown(IGridColumn column)
        {
            int originalIndex = m_Columns.IndexOf(column);
            if (originalIndex != -1)
            {
                if (originalIndex < (this.m_Columns.Count - 1))
                {
                    m_Columns.RemoveAt(originalIndex);
                    m_Columns.Insert(originalIndex + 1, column);
                    this.OnColumnsChanged();
                }
            }

            return column;
        }

        #endregion

        #region IDescriptor Members
        /// <summary>
        /// Taken from the rendered control's Name, not from the "Name" property that ControlName
        /// reads.
        /// </summary>
        public string Description
        {
            get { return m_Control.Name; }
        }

        public string Type
        {
            get { return "Grid"; }
        }

        bool IDescriptive.IsReadOnly
        {
            get { return false; }
        }
        #endregion

        #region IDesignControl Methods
        public event DesignControlEventHandler ColumnAdded;

        public event DesignControlEventHandler ColumnRemoved;

        /// <summary>
        /// For an empty grid, runs the insert dialog and, if anything was chosen, the GridColumns
        /// dialog; the result then tells whether the grid ended up with columns. For a non-empty
        /// grid, an invalid form type yields false. Otherwise, when the helper reports that column
        /// "AttID" references were made local, each column gets its editor set again and the
        /// control is repainted, and the result is true.
        /// </summary>
        public bool InitializeControlIfNeeded()
        {
            if (m_Columns.Count == 0)
            {
                ShowInsertColumnDialog(-1);

                if (m_Columns.Count != 0)
                {
                    using (GridColumns dlgGridColumns = new GridColumns(this))
                    {
                        dlgGridColumns.ShowDialog(UIServices.Environment.MainWindow);
                    }
                }

                return m_Columns.Count != 0;
            }
            else if (FormControlHelper.InvalidFormType(this, m_Control.Editor))
            {
                return false;
            }

            if (FormControlHelper.MakeVariablesAsLocal(m_Columns, "AttID", this.m_Control.Editor.Document))
            {
                foreach (GridControlColumn column in m_Columns)
                {
                    column.SetEditor(m_Control.Editor);
                }

                ((System.Windows.Forms.Control)m_Control).Invalidate();
            }

            return true;
        }

        /// <summary>
        /// Opens the object's Events part, positioned at the event named after the control plus
        /// ".Load", for example "Grid1.Load".
        /// </summary>
        public void DoDefaultAction()
        {
            string eventName = m_Control.Name + ".Load";
            if (!string.IsNullOrEmpty(eventName))
            {
                UIServices.Objects.Open(m_Control.Editor.Object, OpenDocumentOptions.ObjectVersionPart(PartType.Events, new EventPosition(m_Control.Editor.Object.Parts[PartType.Events], eventName)));
            }
        }

        /// <summary>
        /// Builds a column bound to the given attribute or variable and adds it. If an existing
        /// column has the same ControlName, an error box is shown instead and false is returned, so
        /// the caller keeps its insert index.
        /// </summary>
        public bool AddColumn(ITypedObject obj, int index)
        {
            GridControlColumn column = new GridControlColumn();
            column["AttID"] = new AttributeVariableReference(obj);
            this.InitColumn(column);

            foreach (GridControlColumn existingColum in m_Columns)
            {
                if (existingColum.ControlName.Equals(column.ControlName))
                {
                    string message = string.Format(Messages.AlreadyAddedOnGrid, column.ControlName);
                    MessageBox.Show(message, Messages.ErrorTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }

            this.AddColumn(column, index);
            return true;
        }

        /// <summary>
        /// Only columns passed through here get the handler that turns their property edits into
        /// OnColumnsChanged; the AddColumn(IGridColumn, ...) overloads do not subscribe.
        /// </summary>
        public void InitColumn(GridControlColumn column)
        {
            column.SetEditor(m_Control.Editor);
            column.PropertyValueChanged += new PropertyValueChangedHandler(column_PropertyValueChanged);
        }

        void column_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            OnColumnsChanged();
        }

        /// <summary>
        /// An index of -1 appends; any other value is a zero-based insert position. Grid columns
        /// get a back reference to this grid before they are added.
        /// </summary>
        public void AddColumn(IGridColumn column, int index)
        {
            if (column is GridControlColumn)
                (column as GridControlColumn).SetGrid(this);

            if (index == -1)
            {
                m_Columns.Add(column);
            }
            else
            {
                m_Columns.Insert(index, column);
            }
            OnColumnAdded(column);
        }

        public void AddColumn(IGridColumn column)
        {
            this.AddColumn(column, -1);
        }

        /// <summary>
        /// Same as appending, but with m_Loading set so OnColumnsChanged does not mark the document
        /// as changed.
        /// </summary>
        public void LoadColumn(IGridColumn column)
        {
            m_Loading = true;
            AddColumn(column, -1);
            m_Loading = false;
        }

        /// <summary>
        /// Detaches the handler added by InitColumn before removing the column; a delegate built
        /// from the same target and method matches the subscribed one.
        /// </summary>
        public void RemoveColumn(IGridColumn column)
        {
            if (column is GridControlColumn)
            {
                (column as GridControlColumn).PropertyValueChanged -= new PropertyValueChangedHandler(column_PropertyValueChanged);
            }
            m_Columns.Remove(column);
            OnColumnRemoved(column);
        }

        /// <summary>
        /// One-based position: the first column gives 1, and a column not in the grid gives 0.
        /// </summary>
        public int PositionOf(IGridColumn column)
        {
            return m_Columns.IndexOf(column) + 1;
        }

        /// <summary>
        /// ColumnAdded carries the column as IDesignControl, which is null for a column that does
        /// not implement it.
        /// </summary>
        internal void OnColumnAdded(IGridColumn column)
        {
            if (this.ColumnAdded != null)
                this.ColumnAdded(this, new DesignControlEventArgs(column as IDesignControl));

            this.OnColumnsChanged();
        }

        internal void OnColumnRemoved(IGridColumn column)
        {
            if (this.ColumnRemoved != null)
                this.ColumnRemoved(this, new DesignControlEventArgs(column as IDesignControl));

            this.OnColumnsChanged();
        }

        /// <summary>
        /// EnterVisitor and LeaveVisitor bracket the rendered control, and each column's Accept
        /// runs between them in list order.
        /// </summary>
        public void Accept(IElementVisitor visitor)
        {
            IElementVisitable element = this.m_Control as IElementVisitable;
            visitor.EnterVisitor(element);
            visitor.Visit(element);

            foreach (IElementVisitable column in this.m_Columns)
            {
                column.Accept(visitor);
            }
            visitor.LeaveVisitor(element);
        }
        #endregion // IDesignControl methods
    }
}
