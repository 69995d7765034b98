/*
 * Event data carrying a list of struct items. The list is stored as passed rather than copied, so
 * handlers share it with whoever raised the event.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Common.Controls.Editors
{
    public class StructItemsEventArgs : EventArgs
    {
        private readonly List<StructItem> m_Items;

        public StructItemsEventArgs(List<StructItem> items)
        {
            m_Items = items;
        }

        public List<StructItem> Items { get { return m_Items; } }
    }
}
