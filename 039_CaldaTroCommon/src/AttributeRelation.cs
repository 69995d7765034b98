/*
 * Links a base attribute to a related attribute within a model. Both sides are held as weak
 * references, built either from ids, from entity keys or from attribute objects, and they are
 * resolved again on every read. Base and Related throw GxException when their attribute can no
 * longer be found in the model. The static GetBase and GetRelated wrappers let callers such as
 * TableRelation pass these lookups as method groups to LINQ.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Objects;
using Jalnora.Common.Diagnostics;
using System.Globalization;

namespace CaldaTro.Common
{
    public class AttributeRelation
    {
        /// <summary>
        /// Weak references, so the relation does not hold the attribute objects alive; the lookup
        /// happens each time Base or Related is read.
        /// </summary>
        private readonly KBObjectWeakReference<CaldaTro.Common.Objects.Attribute> m_Base;
        private readonly KBObjectWeakReference<CaldaTro.Common.Objects.Attribute> m_Related;

        /// <summary>
        /// Turns the raw ids into attribute entity keys and defers to the key-based constructor.
        /// </summary>
        public AttributeRelation(KBModel model, int attBase, int attRelated)
            : this(model, EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(attBase), EntityKey.CreateKey<CaldaTro.Common.Objects.Attribute>(attRelated))
        {
        }

        /// <summary>
        /// Only each key's Id is kept, together with the model, so the attributes are looked up
        /// lazily.
        /// </summary>
        public AttributeRelation(KBModel model, EntityKey attBase, EntityKey attRelated)
        {
            m_Base = new KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>(model, attBase.Id);
            m_Related = new KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>(model, attRelated.Id);
        }

        public AttributeRelation(CaldaTro.Common.Objects.Attribute attBase, CaldaTro.Common.Objects.Attribute attRelated)
        {
            m_Base = new KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>(attBase);
            m_Related = new KBObjectWeakReference<CaldaTro.Common.Objects.Attribute>(attRelated);
        }

        public CaldaTro.Common.Objects.Attribute Base
        {
            get { return GetAttribute(m_Base); }
        }

        public CaldaTro.Common.Objects.Attribute Related
        {
            get { return GetAttribute(m_Related); }
        }

        /// <summary>
        /// Shared by Base and Related so that a dangling reference fails loudly, naming the
        /// attribute id and the model id, instead of returning null.
        /// </summary>
        private CaldaTro.Common.Objects.Attribute GetAttribute(KBObjectWeakReference<CaldaTro.Common.Objects.Attribute> w_att)
        {
            CaldaTro.Common.Objects.Attribute att = w_att.Instance;
            if (att == null)
            {
                throw new GxException(string.Format("Attribute '{0}' does not exist in model '{1}'.", w_att.Key.Id, w_att.Model.Id));
            }
            return att;
        }

        /// <summary>
        /// Static form of Base, used by TableRelation.BaseAttributes as a Select selector.
        /// </summary>
        internal static CaldaTro.Common.Objects.Attribute GetBase(AttributeRelation relation)
        {
            return relation.Base;
        }

        internal static CaldaTro.Common.Objects.Attribute GetRelated(AttributeRelation relation)
        {
	        return relation.Related;
        }

        /// <summary>
        /// Reads the names from the weak references, not through Base and Related, so it does not
        /// go through GetAttribute's missing-attribute check; the result looks like "A -&gt; B".
        /// </summary>
        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0} -> {1}", m_Base.Name, m_Related.Name);
        }
    }
}
