/*
 * Holds the knowledge-base object while a layout is streamed. The constructor rejects null, and
 * Dispose clears the reference, after which reading Object throws InvalidOperationException, so
 * Object is usable only until disposal.
 */
using System;

using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Parts.Layout
{
    public class LayoutStreamingContext : IDisposable
    {
        private KBObject m_Object;

        public LayoutStreamingContext(KBObject obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");
            m_Object = obj;
        }

        public KBObject Object
        {
            get
            {
                if (m_Object == null)
                    throw new InvalidOperationException();

                return m_Object;
            }
        }

        #region IDisposable Members

        public void Dispose()
        {
            m_Object = null;
        }

        #endregion
    }
}
