/*
 * Records one subscription: a weakly held subscriber, the method to call, its subscription
 * attribute and its WorkItem. Equality and hashing cover all four.
 */
using System;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.EventBroker
{
    internal class SubscriptionInfo
    {
        private readonly WeakReference m_Item;
        /// <summary>
        /// Cached at construction so GetHashCode stays the same after the subscriber is collected
        /// and Item becomes null; a null item throws here.
        /// </summary>
        private readonly int m_ItemHashCode;
        private MethodInfo m_Info;
        private EventSubscriptionAttribute m_Attr;
        private WorkItem m_WorkItem;

        internal SubscriptionInfo(object item, MethodInfo info, EventSubscriptionAttribute attr, WorkItem workItem)
        {
            m_Item = new WeakReference(item);
            m_ItemHashCode = item.GetHashCode();
            m_Info = info;
            m_Attr = attr;
            m_WorkItem = workItem;
        }

        internal object Item
        {
            get { return m_Item.Target; }
        }

        internal MethodInfo Info
        {
            get { return m_Info; }
        }

        internal EventSubscriptionAttribute Attr
        {
            get { return m_Attr; }
        }

        internal WorkItem WorkItem
        {
            get { return m_WorkItem; }
        }

        public override bool Equals(object obj)
        {
            if (base.Equals(obj))
                return true;

            if (obj is SubscriptionInfo)
            {
                SubscriptionInfo that = (SubscriptionInfo)obj;
                // Two entries whose subscribers were both collected compare equal when the rest
                // matches, because ReferenceEquals(null, null) is true. Attr.Equals uses
                // Attribute's field-by-field comparison, so separate attribute instances with the
                // same topic, thread and exception settings match.
                return m_ItemHashCode.Equals(that.m_ItemHashCode)
                            && object.ReferenceEquals(Item, that.Item)
                            && Info.Equals(that.Info)
                            && Attr.Equals(that.Attr)
                            && WorkItem.Equals(that.WorkItem);
            }

            return false;
        }

        public override int GetHashCode()
        {
            return m_ItemHashCode ^ Info.GetHashCode() ^ Attr.GetHashCode() ^ WorkItem.GetHashCode();
        }
    }
}
