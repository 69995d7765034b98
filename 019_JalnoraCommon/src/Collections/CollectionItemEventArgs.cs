using System;

namespace Jalnora.Common.Collections
{
    /// <summary>
    /// Names the item that a collection event is about.
    /// </summary>
    public class CollectionItemEventArgs<TData> : EventArgs
    {
        private readonly TData m_Data;

        public CollectionItemEventArgs(TData data)
        {
            m_Data = data;
        }

        public TData Data
        {
            get { return m_Data; }
        }
    }
}
