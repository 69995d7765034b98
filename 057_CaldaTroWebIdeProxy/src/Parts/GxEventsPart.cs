/*
 * Wraps an EventsPart so the WebIdeProxy can read and write its source text and get the references
 * found in it.
 */
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// Source view of an events part, giving the raw text and the references found in it (as GxConditionsPart).
    /// </summary>
    public class GxEventsPart : GxKBObjectPart, IGxSourcePart
    {
        private List<SourceReference> m_references;
        private EventsPart m_part;

        internal GxEventsPart(EventsPart part) : base(part)
        {
            m_part = part;
        }
        /// <summary>
        /// Leaves m_part null; Source and References dereference it, so they need an instance made
        /// by the internal constructor.
        /// </summary>
        public GxEventsPart() : base(null) { }

        public string Source
        {
            get { return m_part.Source; }
            set { m_part.Source = value; }
        }

        public List<SourceReference> References
        {
            get
            {
                // Computed on the first read and cached; later reads return that same list object.
                if (m_references == null)
                {
                    m_references = PartHelper.GetSourceReferences(m_part);
                }
                return m_references;
            }
        }

        public GxSourcePart AsSourcePart()
        {
            return new GxSourcePart(this);
        }
    }
}
