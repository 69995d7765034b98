using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors.Commands
{
    /// <summary>
    /// Comando de editor que representa el borrado de un item.
    /// </summary>
    public class CmdDeleteItem : StructCommand
    {
        StructItem m_Item;
        StructPosition m_Position;

        /// <summary>
        /// Constructor de <see cref="CmdDeleteItem"/>.
        /// </summary>
        /// <param name="item">Item que se borra.</param>
        public CmdDeleteItem(StructItem item)
            : base(string.Format(Resources.Messages.MMGenericDelete, item.Kind))
        {
            m_Item = item;
            // The position is captured now, before the item is removed, so that Undo can put it
            // back in the same place.
            m_Position = item.GetPosition();
        }

        /// <summary>
        /// Ejecuta el comando en un editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se ejecuta el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Do(StructEditor editor)
        {
            // The result reports whether the editor completed the deletion.
            return editor.DeleteItem(m_Item);
        }

        /// <summary>
        /// Revierte la ejecución del comando en el editor.
        /// </summary>
        /// <param name="editor">Editor en el cual se revierten los cambios que realizó el comando.</param>
        /// <returns>booleano que indica si se completó la operación exitosamente.</returns>
        public override bool Undo(StructEditor editor)
        {
            // Reinserts the same item instance at the position recorded when the command was
            // built.
            return editor.InsertItem(m_Position, m_Item);
        }

        /// <summary>
        /// Obtiene los items que se modifican en la ejecución del comando.
        /// </summary>
        /// <returns>lista de items que se modifican.</returns>
        public override IList<StructItem> ItemsAffected()
        {
            // A new list on each call, so callers can change it without touching the command.
            return new List<StructItem>(new StructItem[] { m_Item });
        }
    }
}
