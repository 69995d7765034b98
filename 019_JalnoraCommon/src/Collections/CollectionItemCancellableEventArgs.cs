namespace Jalnora.Common.Collections
{
    /// <summary>
    /// Names the item about to be changed; a listener that sets Cancel stops the change.
    /// </summary>
    public class CollectionItemCancellableEventArgs<TData> : CollectionItemEventArgs<TData>
    {
        private bool m_Cancel;

        public CollectionItemCancellableEventArgs(TData data)
            : base(data)
        {
        }

        public bool Cancel
        {
            get { return m_Cancel; }
            set { m_Cancel = value; }
        }
    }
}
