/*
 * Wraps one filter QueryElement for the web IDE. It turns the filter into a one-line label and
 * exposes its formula for reading and replacing. Name renders either the value list or the first
 * range, and both paths format each operand through ValueToString. Setting Structure can swap the
 * wrapped element for a new one, and every later read then uses that new element.
 */
using System.Collections.Generic;
using Jalnora.GXplorer.Common.Parts;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Common.Objects;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQueryFilter
    {
        /// <summary>
        /// This is null after the parameterless constructor, and every member dereferences it.
        /// </summary>
        private QueryElement m_element;

        #region Constructor
        internal GxQueryFilter(QueryElement element)
        {
            m_element = element;
        }

        public GxQueryFilter()
        {
        }
        #endregion

        public string Name
        {
            get
            {
                // A non-empty value list takes priority over any ranges. With an empty list the
                // label comes from the first range, so at least one range must exist in that case.
                if (((IList<object>)m_element.FilterListValues).Count > 0)
                {
                    return ListFilterToString();
                }
                return RangeFilterToString();
            }
        }

        private string ListFilterToString()
        {
            string values = "";
            string tmp;
            foreach (object value in m_element.FilterListValues)
            {
                tmp = ValueToString(value);
                // The separator is added only once the text is non-empty, so values "a" and "b"
                // give "a, b". A value that renders as "" before any other value leaves no leading
                // comma.
                if (values != "") {
                    values += ", ";
                }
                values += tmp;
            }
            // With values "a" and "b" on an element named Country this gives "Country in [a, b]",
            // or "Country not in [a, b]" when FilterlistvaluesWithIN is false.
            return m_element.Name + " " + (m_element.FilterlistvaluesWithIN ? "" : "not ") + "in [" + values + "]";
        }

        private string ValueToString(object obj)
        {
            if(obj is QueryElement)
            {
                return (obj as QueryElement).CalculateTag(true, true);
            }
            if (obj is QueryValue)
            {
                return (obj as QueryValue).ConvertToString();
            }
            // An operand that is neither a QueryElement nor a QueryValue renders as empty text.
            return "";
        }

        private string RangeFilterToString()
        {
            // Only the first range appears in the label; any further ranges are not shown.
            QueryRange range = m_element.FilterRanges.Ranges[0];
            string op = range.Operator;
            switch (op)
            {
                #region case it
                case "id_EQ":
                case "id_LT":
                case "id_GT":
                case "id_LE":
                case "id_GE":
                case "id_NE":
                case "id_Like":
                    {
                        return m_element.Name + " " + range.OperatorDescription + " " + ValueToString(range.LeftValue);
                    }
                case "id_INTERVAL1":
                case "id_INTERVAL2":
                case "id_INTERVAL3":
                case "id_INTERVAL4":
                    {
                        // All four interval operators share one form, for example "Amount in [1 to
                        // 10]".
                        return m_element.Name + " in [" + ValueToString(range.LeftValue) + " to " + ValueToString(range.RightValue) + "]";
                    }
                case "id_isnull":
                    {
                        // The null test has no operand, so only the name and the operator
                        // description are printed.
                        return m_element.Name + " " + range.OperatorDescription;
                    }
                default:
                    {
                        // An operator not listed above gives an empty label rather than an error.
                        return "";
                    }
                #endregion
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
                QueryElement newqueryelement;
                // The formula is parsed against the sibling filters of the query's filter group.
                // On success, the returned element replaces the wrapped one.
                bool result = m_element.SetFormula(value, m_element.QueryStructurePart.Filter.OtherFiltersChilds, out newqueryelement);
                if (result)
                {
                    m_element = newqueryelement;
                }
                // The part is marked dirty even when SetFormula reports failure.
                m_element.QueryStructurePart.Dirty = true;
            }
        }

        #region Depends on attributes
        public List<string> GetReferencedAttributes()
        {
            List<string> atts = new List<string>();
            List<CaldaTro.Common.Objects.Attribute> referencedAtt = m_element.GetReferencedAttributes();
            foreach (CaldaTro.Common.Objects.Attribute att in referencedAtt)
            {
                atts.Add(att.Name);
            }
            return atts;
        }
        #endregion
    }
}
