/*
 * Holds a code block for an event together with three nullable markers: an object event, a user
 * event name and a shortcut key. Null means a marker is not set; nothing here reads them or
 * requires any of them.
 */
using CaldaTro.Debugx.SpcParser;

namespace CaldaTro.Debugx.ObjectModel
{
    public sealed class GXEventCodeBlock : GXSourceCodeBlock
    {
        private GXObjectEvents? m_objectEvent;
        private string m_userEvent;
        private int? m_shortcutKey;

        public GXEventCodeBlock(GXObject owner)
            : base(owner)
        {
        }

        public GXObjectEvents? ObjectEvent
        {
            get { return m_objectEvent; }
            set { m_objectEvent = value; }
        }

        public string UserEvent
        {
            get { return m_userEvent; }
            set { m_userEvent = value; }
        }

        public int? ShortcutKey
        {
            get { return m_shortcutKey; }
            set { m_shortcutKey = value; }
        }
    }
}
