using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;

namespace Jalnora.Common.Controls.Editors
{
    /// <summary>
    /// Representa una celda de una estructura que se edita con <see cref="StructEditor"/>, una celda es la interseccion de un <see cref="StructItem"/> y una <see cref="StructColumn"/>.
    /// </summary>
    public abstract class StructCell
    {
        private readonly StructItem m_Item;
        private readonly StructColumn m_Column;

        /// <summary>
        /// Constructor de <see cref="StructCell"/>.
        /// </summary>
        /// <param name="item">Item al que pertenece esta celda.</param>
        /// <param name="column">Columna que contiene esta celda.</param>
        public StructCell(StructItem item, StructColumn column)
        {
            m_Item = item;
            m_Column = column;
        }

        /// <summary>
        /// Muestra texto que identifica a la celda.
        /// </summary>
        /// <returns>Texto.</returns>
        public override string ToString()
        {
            // For example, kind "Node", column "Name" and text "A" give "Node Name - A".
            return string.Format("{0} {1} - {2}", Item.Kind, Name, Text);
        }

        internal static StructCell CellFrom(TreeListNode treeNode, TreeListColumn treeColumn)
        {
            // Both the item and the column must resolve; otherwise there is no cell and null is
            // returned.
            StructItem item = StructItem.ItemFrom(treeNode);
            StructColumn column = StructColumn.ColumnFrom(treeColumn);

            if (item != null && column != null)
            {
                return item.Cells[column];
            }

            return null;
        }

        /// <summary>
        /// Editor de estructura que contiene esta celda.
        /// </summary>
        public StructEditor Editor
        {
            get
            {
                return Item.Editor;
            }
        }

        /// <summary>
        /// Item al que pertenece esta celda.
        /// </summary>
        public StructItem Item
        {
            get { return m_Item; }
        }

        /// <summary>
        /// Columna que contiene esta celda.
        /// </summary>
        public StructColumn Column
        {
            get { return m_Column; }
        }

        /// <summary>
        /// Nombre de la celda, según método <see cref="StructColumn.Name()"/>.
        /// </summary>
        public string Name
        {
            get { return this.Column.Name; }
        }

        /// <summary>
        /// Índice de la celda, según método <see cref="StructColumn.AbsoluteIndex()"/>.
        /// </summary>
        public int Index
        {
            get { return this.Column.AbsoluteIndex; }
        }

        /// <summary>
        /// Indice visible de la celda, según método <see cref="StructColumn.VisibleIndex"/>.
        /// </summary>
        public int VisibleIndex
        {
            get { return this.Column.VisibleIndex; }
        }

        /// <summary>
        /// Para redefir un valor para tipo de valor de la celda.
        /// </summary>
        public abstract object Value { get; set; }

        /// <summary>
        /// Obtiene el tipo de valor de la celda.
        /// </summary>
        public virtual Type ValueType
        {
            get
            {
                object value = Value;
                if (value != null)
                {
                    return value.GetType();
                }

                // Null when the value is null, since no type can be read from it.
                return null;
            }
        }

        /// <summary>
        /// Texto a mostrar en la celda.
        /// </summary>
        public virtual string Text
        {
            get
            {
                object value = this.Value;
                // A null value is shown as empty text, not "null".
                if (value == null)
                    return string.Empty;

                return value.ToString();
            }
        }

        /// <summary>
        /// Método que puede redefinirse para indicar que la celda es accesible i solo lectura.
        /// </summary>
        /// <returns>Indicador de celda accesible en modo de solo lectura.</returns>
        public virtual bool CanRead()
        {
            return true;
        }

        /// <summary>
        /// Método que puede redefinirse para determinar que la celda admite edición.
        /// </summary>
        /// <returns>Indicador de celda accesible en modo de edición.</returns>
        public virtual bool CanWrite()
        {
            return true;
        }

        /// <summary>
        /// Indica si la columna correspondiente a la celda requiere un valor.
        /// </summary>
        /// <returns>'True' si el valor para esta celda es requerido.</returns>
        public virtual bool IsValueRequired()
        {
            // The first column (absolute index 0) always requires a value, whatever its column
            // says.
            return (this.Column.IsValueRequired || this.Column.AbsoluteIndex == 0);
        }

        /// <summary>
        /// Sincroniza la celda de la estructura con el <see cref="Value"/> del objeto que representa.
        /// </summary>
        internal void UpdateNodeCell()
        {
            // Writes to the tree node; unreadable cells are sent null, so their value is never
            // shown.
            this.Item.TreeNode.SetValue(Column.TreeColumn, EditorValue);
        }

        /// <summary>
        /// Devuelve el objeto que se muestra en el editor.
        /// </summary>
        internal object EditorValue
        {
            get 
            {
                // Unreadable cells give null, which hides the real value from the editor.
                if (!CanRead())
                {
                    return null;
                }

                return Value;                
            }
        }
    }

    /// <summary>
    /// Implementa un tipo de celda cuyos valores son de solo lectura.
    /// </summary>
    public class StructCellLabel : StructCell
    {
        GetLabelTextHandler m_LabelTextHandler;
        string m_Text = string.Empty;
        /// <summary>
        /// Constructor de <see cref="StructCellLabel"/>..
        /// </summary>
        /// <param name="item">Item al cual pertenece la celda.</param>
        /// <param name="column">Columna a la que pertenece la celda.</param>
        /// <param name="text">Texto que muestra la celda.</param>
        public StructCellLabel(StructItem item, StructColumn column, string text) : base(item, column)
        {
            m_Text = text;
            // The fixed-text constructor goes through the same delegate path as the handler-based
            // one.
            m_LabelTextHandler = new GetLabelTextHandler(DefaultGetLabelText);
        }

        /// <summary>
        /// Constructor de <see cref="StructCellLabel"/>..
        /// </summary>
        /// <param name="item">Item al cual pertenece la celda.</param>
        /// <param name="column">Columna a la que pertenece la celda.</param>
        /// <param name="labelTextHandler">Handler que retorna el texto que muestra la celda al momento de ser solicitado.</param>
        public StructCellLabel(StructItem item, StructColumn column, GetLabelTextHandler labelTextHandler) : base(item, column)
        {
            // The handler is called on every read of Value, so the text can change over time; a
            // null handler makes Value throw.
            m_LabelTextHandler = labelTextHandler;
        }

        private string DefaultGetLabelText()
        {
            return m_Text;
        }

        /// <summary>
        /// Indica si se admite escritura en la celda.
        /// </summary>
        /// <returns>'true' si la celda admite escritura.</returns>
        public override bool CanWrite()
        {
            return false;
        }

        /// <summary>
        /// Texto que muestra la celda.
        /// </summary>
        public override object Value
        {
            get { return m_LabelTextHandler(); }
            // Writes are ignored, which makes label cells read-only even when something sets them.
            set { }
        }
    }
}
