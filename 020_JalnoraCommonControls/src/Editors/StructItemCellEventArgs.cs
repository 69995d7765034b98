/*
 * Event data for one cell of an item together with a value for that cell. The base class holds the
 * item, and all three are readonly and fixed at construction.
 */
namespace Jalnora.Common.Controls.Editors
{
    public class StructItemCellEventArgs : StructItemEventArgs
    {
        private readonly StructCell m_Cell;
        private readonly object m_Value;

        public StructItemCellEventArgs(StructItem item, StructCell cell, object value)
            : base(item)
        {
            m_Cell = cell;
            m_Value = value;
        }

        public StructCell Cell { get { return m_Cell; } }
        public object Value { get { return m_Value; } }
    }
}
