/*
 * Wraps a transaction structure item, deciding once at construction whether it is an attribute or
 * a level and creating the matching wrapper. Only the property for that kind is set, and the other
 * stays null. Type exposes the kind as an int so that callers can compare it with
 * GxStructureItemType values, as GxTransactionLevel.Attributes does.
 */
using System;

using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.GxProperties;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.Common.Objects.Themes;
using CaldaTro.Common.Converters;
using CaldaTro.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Architecture.Common.Collections;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxStructureItem
    {
        GxStructureItemType m_type;
        internal GxStructureItem(IStructureItem item)
        {
            m_item = item;
            // Anything that is not a TransactionAttribute is treated as a level.
            m_type = (item is TransactionAttribute) ? GxStructureItemType.Attribute : GxStructureItemType.Level;
            switch (m_type)
            {
                case GxStructureItemType.Attribute:
                    m_att = new GxTransactionAttribute(item as TransactionAttribute);
                    break;
                case GxStructureItemType.Level:
                    m_level = new GxTransactionLevel(item as TransactionLevel);
                    break;
            }
        }

        public GxTransactionAttribute Attribute { get { return m_att; } }

        public GxTransactionLevel Level { get { return m_level; } }

        Jalnora.Common.Helpers.Structure.IStructureItem m_item;

        GxTransactionAttribute m_att;
        GxTransactionLevel m_level;

        public int Type { get { return (int)m_type; } }

    }
}
