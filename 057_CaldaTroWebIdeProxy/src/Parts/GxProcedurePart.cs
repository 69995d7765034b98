/*
 * Exposes a ProcedurePart to the WebIdeProxy as editable source text plus the references
 * PartHelper finds in it.
 */
using System.Collections.Generic;
using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
    /// <summary>
    /// Source view of a procedure part, giving the raw text and the references found in it (as GxConditionsPart).
    /// </summary>
    public class GxProcedurePart : GxKBObjectPart, IGxSourcePart
    {
        private List<SourceReference> m_references;
        private ProcedurePart m_part;

        internal GxProcedurePart(ProcedurePart part) : base(part)
        {
            m_part = part;
        }
        /// <summary>
        /// Passes null to the base and sets no part, so reading Source or References on such an
        /// instance fails with a null dereference.
        /// </summary>
        public GxProcedurePart() : base(null) { }

        public string Source
        {
            get { return m_part.Source; }
            set { m_part.Source = value; }
        }

        public List<SourceReference> References
        {
            get
            {
                // The reference scan runs once per wrapper as long as it returns a non-null list,
                // which is then reused.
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
