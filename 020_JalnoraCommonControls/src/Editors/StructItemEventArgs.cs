/*
 * Base event data holding one struct item, set once at construction and read-only after that.
 */
using System;

namespace Jalnora.Common.Controls.Editors
{
    public class StructItemEventArgs : EventArgs
    {
        private readonly StructItem m_Item;

        public StructItemEventArgs(StructItem item)
        {
            m_Item = item;
        }

        public StructItem Item { get { return m_Item; } }
    }
}
