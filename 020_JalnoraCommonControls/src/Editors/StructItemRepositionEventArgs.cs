/*
 * Event data for an item together with its position before and after a move. The base class holds
 * the item, and both positions are readonly and fixed at construction, so handlers can compare
 * them.
 */
namespace Jalnora.Common.Controls.Editors
{
    public class StructItemRepositionEventArgs : StructItemEventArgs
    {
        private readonly StructPosition m_OldPosition;
        private readonly StructPosition m_NewPosition;

        public StructItemRepositionEventArgs(StructItem item, StructPosition oldPosition, StructPosition newPosition)
            : base(item)
        {
            m_OldPosition = oldPosition;
            m_NewPosition = newPosition;
        }

        public StructPosition OldPosition { get { return m_OldPosition; } }
        public StructPosition NewPosition { get { return m_NewPosition; } }
    }
}
