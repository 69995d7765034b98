/*
 * Describes a relation from a base table to a related table: the relation type plus a mutable
 * collection of attribute pairs. The related table is held by key and resolved lazily, and it
 * throws GxException when it is missing from the base table's model. BaseAttributes and
 * RelatedAttributes project the pairs in collection order through AttributeRelation's static
 * getters.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CaldaTro.Common
{
    public class TableRelation
    {
        private readonly KBObjectWeakReference<CaldaTro.Common.Objects.Table> m_BaseTable;
        private readonly KBObjectWeakReference<CaldaTro.Common.Objects.Table> m_RelatedTable;
        private readonly RelationType m_RelationType;
        private readonly IBaseCollection<AttributeRelation> m_Attributes;

        public TableRelation(CaldaTro.Common.Objects.Table baseTable, EntityKey relatedTable, RelationType relationType)
        {
            m_BaseTable = new KBObjectWeakReference<CaldaTro.Common.Objects.Table>(baseTable);
            // The related table is looked up in the base table's model, so both sides must belong
            // to the same model.
            m_RelatedTable = new KBObjectWeakReference<CaldaTro.Common.Objects.Table>(baseTable.Model, relatedTable.Id);
            m_RelationType = relationType;
            m_Attributes = new BaseCollection<AttributeRelation>();
        }

        public CaldaTro.Common.Objects.Table BaseTable
        {
            // Unlike RelatedTable, this returns whatever the weak reference holds, possibly null,
            // without throwing.
            get { return m_BaseTable.Instance; }
        }

        public CaldaTro.Common.Objects.Table RelatedTable
        {
            get
            {
                CaldaTro.Common.Objects.Table result = m_RelatedTable.Instance;
                if (result == null)
                {
                    throw new GxException(string.Format("Missing information for table id '{0}' in model '{1}'", m_RelatedTable.Key.Id, m_RelatedTable.Model.Id));
                }
                return result;
            }
        }

        public RelationType RelationType
        {
            get { return m_RelationType; }
        }

        /// <summary>
        /// The live collection; callers add their AttributeRelation pairs here after construction.
        /// </summary>
        public IBaseCollection<AttributeRelation> Attributes
        {
            get { return m_Attributes; }
        }

        public IList<CaldaTro.Common.Objects.Attribute> BaseAttributes
        {
            // A new list on every call, in the same order as Attributes. Resolving each Base can
            // throw when an attribute is missing.
            get { return Attributes.Select(AttributeRelation.GetBase).ToList(); }
        }

        public IList<CaldaTro.Common.Objects.Attribute> RelatedAttributes
        {
            get { return Attributes.Select(AttributeRelation.GetRelated).ToList(); }
        }

        /// <summary>
        /// True as soon as any pair's Base and Related differ under !=, and false for an empty
        /// collection or when every pair matches.
        /// </summary>
        internal bool IsSubtypeRelation()
        {
            foreach (AttributeRelation attributeRelation in this.Attributes)
            {
                if (attributeRelation.Base != attributeRelation.Related)
                    return true;
            }

            return false;
        }
    }
}
