/*
 * Wraps one QueryElement of a query structure so the web IDE can read and edit its name,
 * description, order, percentage, display options and formula. Each setter writes through and
 * marks the owning structure part dirty. Format and Grouping wrappers are created lazily. Setting
 * Structure re-parses the formula and may swap in a new element, which resets those lazy wrappers.
 * DataType reduces the element's type to a one-letter code.
 */
using System;
using System.Collections.Generic;

using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQuery_Element
    {
        #region Members
        /// <summary>
        /// This is null after the parameterless constructor, and every member dereferences it.
        /// </summary>
        private QueryElement m_element;
        private GxQueryElementFormat m_format;
        private GxQueryElementGrouping m_grouping;
        #endregion

        #region Constructor
        internal GxQuery_Element(QueryElement element)
        {
            m_element = element;
        }

        public GxQuery_Element()
        {
        }
        #endregion

        #region Methods
        public string Name
        {
            get
            {
                return m_element.Name; 
            }
            set
            {
                m_element.Name = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }

        public string Description
        {
            get
            {
                return m_element.Description;
            }
            set
            {
                m_element.Description = value;
                // Setting a description explicitly also clears IsDescriptionDefault, so the
                // element no longer reports its description as the default.
                m_element.IsDescriptionDefault = false;
                m_element.QueryStructurePart.Dirty = true;
            }
        }
        
        public string Order
        {
            get
            {
                return m_element.Order; 
            }
            set
            {
                m_element.Order = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }
        public string Aggregation
        {
            get
            {
                // An element that is not an aggregation reports "None" instead of an aggregation
                // type description.
                if (!m_element.IsAggregation())
                {
                    return "None";
                }
                return m_element.AggregationTypeDescription; 
            }
        }
        
        public bool Percentage
        {
            get
            {
                return m_element.Percentage; 
            }
            set
            {
                m_element.Percentage = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }

        public string CalculationGroup
        {
            get
            {
                return m_element.CalculationGroup;
            }
            set
            {
                m_element.CalculationGroup = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }
        
        public bool IsClientSideFormula
        {
            get
            {
                return m_element.IsClientSideFormula; 
            }
        }

        public string GetClientSideFormulaString(string baseName)
        {
            return m_element.GetClientSideFormulaString(baseName);
        }

        public List<string> GetFormulaItemNames()
        {
            List<string> names = new List<string>();
            // Returns only the names of the client-side formula items, in their stored order.
            foreach (ClientSideFormulaItem item in m_element.ClientSideFormulaItems)
            {
                names.Add(item.Name);
            }
            return names;
        }

        public bool ShowAllValues
        {
            get
            {
                return m_element.ShowAllValues; 
            }
            set
            {
                m_element.ShowAllValues = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }

        public bool ShowDomainDescriptions
        {
            get
            {
                return m_element.ShowDomainDescriptions; 
            }
            set
            {
                m_element.ShowDomainDescriptions = value;
                m_element.QueryStructurePart.Dirty = true;
            }
        }
        
        public bool IsExpression
        {
            get
            {
                return m_element.IsExpression; 
            }
        }
        
        public string DataType
        {
            get 
            {
                GeneXusType datatype = m_element.DataType();
                // Types outside the six listed return an empty string. GxQuery_Parameter.Type
                // behaves differently and falls back to "C".
                switch (datatype)
                {
                    case GeneXusType.Integer:
                        {
                            return "I";
                        }
                    case GeneXusType.Numeric:
                        {
                            return "R";
                        }
                    case GeneXusType.Date:
                        {
                            return "D";
                        }
                    case GeneXusType.DateTime:
                        {
                            return "T";
                        }
                    case GeneXusType.BinaryBlob:
                        {
                            return "B";
                        }
                    case GeneXusType.Character:
                        {
                            return "C";
                        }
                    default:
                        {
                            return "";
                        }
                }
            }
        }

        public GxQuery_Element AggregatedQueryElement
        {
            get
            {
                // Every read creates a new wrapper, so its Format and Grouping caches are not
                // shared between reads.
                if (m_element.AggregatedQueryElement == null)
                {
                    return null;
                }
                return new GxQuery_Element(m_element.AggregatedQueryElement);
            }
        }

        public string Structure
        {
            get
            {
                return m_element.GetFormula();
            }
            set
            {
                // The formula is parsed against the list the element belongs to: the order-by
                // elements for an order node, the plain elements otherwise.
                IList<QueryElement> queryElements = m_element.IsOrderNode ? m_element.QueryStructurePart.OrderByElements : m_element.QueryStructurePart.Elements;
                QueryElement newqueryelement;
                bool result = m_element.SetFormula(value, queryElements, out newqueryelement);
                if (result)
                {
                    // The order-node flag is copied so the replacement element keeps the same role
                    // as the one it replaces.
                    newqueryelement.IsOrderNode = m_element.IsOrderNode;
                    m_element = newqueryelement;
                    // Clearing both caches makes Format and Grouping rebuild from the new element
                    // on their next read.
                    m_format = null;
                    m_grouping = null;
                }
                // The part is marked dirty even when SetFormula fails.
                m_element.QueryStructurePart.Dirty = true;
            }
        }

        public GxQueryElementFormat Format
        {
            get
            {
                OnBeforeReadFormat();
                return m_format;
            }
        }

        /// <summary>
        /// The format and grouping wrappers are bound to the element current when first read, and
        /// are rebuilt after Structure replaces the element.
        /// </summary>
        private void OnBeforeReadFormat()
        {
            if (m_format == null)
            {
                m_format = new GxQueryElementFormat(m_element.Format);
            }
        }

        public GxQueryElementGrouping Grouping
        {
            get
            {
                OnBeforeReadGrouping();
                return m_grouping;
            }
        }
        private void OnBeforeReadGrouping()
        {
            if (m_grouping == null)
            {
                // Built once, from the element that is current at the first read.
                m_grouping = new GxQueryElementGrouping(m_element.Grouping);
            }
        }

        #region Depends on attributes
        public List<string> GetReferencedAttributes()
        {
            List<string> atts = new List<string>();
            // Returns only the attribute names, in the order the element reports them.
            List<CaldaTro.Common.Objects.Attribute> referencedAtt = m_element.GetReferencedAttributes();
            foreach(CaldaTro.Common.Objects.Attribute att in referencedAtt)
            {
                atts.Add(att.Name);
            }
            return atts;
        }
        #endregion
        #endregion
    }
}
