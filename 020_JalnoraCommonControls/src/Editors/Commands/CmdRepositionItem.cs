/*
 * An undoable command that moves one struct item. Do sends it to the new position and Undo back to
 * the one it held when the command was built, both through StructEditor.RepositionItem.
 */
using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors.Commands
{
    public class CmdRepositionItem : StructCommand
    {
        StructItem m_Item;
        StructPosition m_OldPosition;
        StructPosition m_NewPosition;

        /// <summary>
        /// The undo label is the generic reposition message filled in with the item's Kind.
        /// </summary>
        public CmdRepositionItem(StructItem item, StructPosition newPosition)
            : base(string.Format(Resources.Messages.MMGenericReposition, item.Kind))
        {
            m_Item = item;
            // Captured before the move, so Undo puts the item back where it was.
            m_OldPosition = item.GetPosition();
            m_NewPosition = newPosition;
        }

        public override bool Do(StructEditor editor)
        {
            editor.RepositionItem(m_Item, m_NewPosition);
            return true;
        }

        public override bool Undo(StructEditor editor)
        {
            editor.RepositionItem(m_Item, m_OldPosition);
            return true;
        }

        public override IList<StructItem> ItemsAffected()
        {
            // Each call builds a new one-element list, so callers may change it without touching
            // the command.
            return new List<StructItem>(new StructItem[] { m_Item });
        }
    }
}
