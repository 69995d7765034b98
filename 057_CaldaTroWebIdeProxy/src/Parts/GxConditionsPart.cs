/*
 * Exposes the source text of a conditions part and the references found in it, and can hand itself
 * to GxSourcePart. Source reads and writes the wrapped part directly, while References is computed
 * by PartHelper on first read and then kept.
 */
using System.Collections.Generic;
using Jalnora.Common.Collections;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;

using CaldaTro.Common.Parts;
using CaldaTro.WebIdeProxy.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxConditionsPart: GxKBObjectPart,IGxSourcePart
    {
        #region Private members
        private List<SourceReference> m_references;
        private ConditionsPart m_part;
        #endregion

        #region Constructors
        internal GxConditionsPart(ConditionsPart part) : base(part)
        {
            m_part = part; 
        }
        /// <summary>
        /// Leaves m_part null, so Source and References work only on instances built with a part.
        /// </summary>
        public GxConditionsPart():base(null) {}
        #endregion
        #region IGxSourcePart	 Members

        public string Source
        {
            get { return m_part.Source; }
            set { m_part.Source = value; }
        }

        public List<SourceReference> References
        {
            get 
            { 
                // The cached list is not rebuilt when Source is set later, so it keeps the
                // references of the source seen at first read.
                if (m_references == null)
                {
                    m_references =  PartHelper.GetSourceReferences(m_part);
                }
               return m_references;
            }
        }
        #endregion
        #region GxKBObjectPart Virtual Overrides
        public override GxEntityKey OwnerKey
        {
            get { return base.OwnerKey;}
        }
        #endregion
        
        /// <summary>
        /// A new GxSourcePart is made on every call.
        /// </summary>
        public GxSourcePart AsSourcePart()
        {
            return new GxSourcePart(this);
        }
    }
}
