using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors.Commands
{
    /// <summary>
    /// Comando de editor que representa la inserción de un item.
    /// </summary>
    public class CmdInsertItem : StructCommand
    {
        StructItem m_Item;
        StructPosition m_Position;

        /// <summary>
        /// Constructor de <see cref="CmdInsertItem"/>.
        /// </summary>
        /// <param name="position">Posición donde se inserta.</param>
        /// <param name="item">Item que se inserta.</param>
        public CmdInsertItem(StructPosition position, StructItem item)
            : base(string.Format(Resources.Messages.MMGenericInsert, item.Kind))
        {
            m_Item = item;
            // The position is kept for reuse on every Redo, so the same item always goes back to
            // the same place.
            m_Position = position;
        }

        /// <summary>
        /// Ejecuta el comando en un editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se ejecuta el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Do(StructEditor editor)
        {
            return editor.InsertItem(m_Position, m_Item);
        }

        /// <summary>
        /// Revierte la ejecución del comando en el editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se revierten los cambios que realizó el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Undo(StructEditor editor)
        {
            // Undo removes the exact instance inserted by Do, not whatever item is now at that
            // position.
            return editor.DeleteItem(m_Item);
        }

        /// <summary>
        /// Obtiene los items que se modifican en la ejecución del comando.
        /// </summary>
        /// <returns>lista de items que se modifican.</returns>
        public override IList<StructItem> ItemsAffected()
        {
            // Only the inserted item is listed as changed.
            return new List<StructItem>(new StructItem[] { m_Item });
        }
    }
}
