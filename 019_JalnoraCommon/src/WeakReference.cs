/*
 * A typed wrapper over System.WeakReference. Target gives the object, or null once it has been
 * garbage collected, so callers must check it on every read.
 */
using System;

namespace Jalnora.Common
{
    public class WeakReference<T> where T : class
    {
        private readonly WeakReference m_Reference;

        public WeakReference(T target)
        {
            m_Reference = new WeakReference(target);
        }

        public T Target
        {
            get { return m_Reference.Target as T; }
        }
    }
}
