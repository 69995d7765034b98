using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors.Commands
{
    /// <summary>
    /// Representa el editor que representa la edición de una celda de un item.
    /// </summary>
    public class CmdEditItemCell : StructCommand
    {
        StructItem m_Item;
        StructCell m_Cell;
        object m_OldValue;
        object m_NewValue;

        /// <summary>
        /// Constructor de <see cref="CmdEditItemCell"/>.
        /// </summary>
        /// <param name="item">Item al que pertenece la celda.</param>
        /// <param name="cell">Celda a modificar.</param>
        /// <param name="value">Valor nuevo.</param>
        public CmdEditItemCell(StructItem item, StructCell cell, object value)
            : base(string.Format(Resources.Messages.MMGenericEdit, item.Kind, cell.Column.Description))
        {
            m_Item = item;
            m_Cell = cell;
            // The old value is read from the cell when the command is built, so the command must
            // be created before the cell changes; building it afterwards would make Undo restore
            // the new value.
            m_OldValue = cell.Value;
            m_NewValue = value;
        }

        /// <summary>
        /// Ejecuta el comando en un editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se ejecuta el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Do(StructEditor editor)
        {
            // The editor argument is not used; the value is written to the item directly.
            m_Item.SetCellValue(m_Cell.Column, m_NewValue);
            // Always reports success because nothing here can refuse the edit.
            return true;
        }

        /// <summary>
        /// Revierte la ejecución del comando en el editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se revierten los cambios que realizó el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Undo(StructEditor editor)
        {
            m_Item.SetCellValue(m_Cell.Column, m_OldValue);
            return true;
        }

        /// <summary>
        /// Obtiene los items que se modifican en la ejecución del comando.
        /// </summary>
        /// <returns>lista de items que se modifican.</returns>
        public override IList<StructItem> ItemsAffected()
        {
            return new List<StructItem>(new StructItem[] { m_Item });
        }
    }
}
