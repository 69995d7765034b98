using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>The cells of a <see cref="StructItem"/>, one per column of its editor, made when first asked for.</summary>
    public class StructItemCells
    {
        private readonly StructItem m_Item;
        private readonly Dictionary<StructColumn, StructCell> m_Cells = new Dictionary<StructColumn, StructCell>();

        internal StructItemCells(StructItem item)
        {
            m_Item = item;
        }

        public StructCell this[StructColumn column]
        {
            get
            {
                StructCell cell;
                if (!m_Cells.TryGetValue(column, out cell))
                {
                    cell = m_Item.NewCell(column);
                    m_Cells.Add(column, cell);
                }
                return cell;
            }
        }

        /// <summary>The values the tree node shows, one per column in column order.</summary>
        public object[] Values
        {
            get
            {
                StructEditorColumns columns = m_Item.Editor.Columns;
                object[] values = new object[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    values[i] = this[columns[i]].EditorValue;
                }
                return values;
            }
        }
    }
}
