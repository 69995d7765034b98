/*
 * Keeps an ordered list of QueryRange conditions for one filter, plus an AND/OR operator held in
 * the property bag, and turns them into one filter expression. Every range built here gets the
 * same QueryStructurePart, whose parameter list splitRange uses when it resolves values.
 * Deserialize and KmwImport clear the list before rebuilding it from XML, so a reload replaces the
 * list rather than adding to it. toPrologStructure calls splitRange for each range to get one or
 * two operator/value pairs, builds that range's expression with TokensHelper, and then combines
 * the ranges. Merge pairs two collections by index into a new collection.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.Kmw;
using System.Collections;
using System.Xml;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers;
using Jalnora.Architecture.Common.Collections;
using CaldaTro.Common.Objects;
using Jalnora.GXplorer.Runtime.Data;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.Helpers;
using System.Xml.XPath;

namespace Jalnora.GXplorer.Common.Parts
{
    [ObjectPropertyDefinition("QueryFilterRangeCollectionObject", "Gxplorer_CommonDefinition.xml", DefinitionLoader = "CaldaTro.Resolvers.QueryFilterRangeCollectionObjectDefinitionLoader, CaldaTro.Resolvers"),
    Jalnora.Common.Helpers.Kmw.KmwElement(Name = "QueryRangeCollection")]
    public class QueryRangeCollection : PropertiesObject, INotifyPropertyValueChanged, IEnumerable
    {

        /// <summary>
        /// Never null: the constructor creates it and the Ranges setter ignores null, so loops and
        /// Clear calls need no null check.
        /// </summary>
        IList<QueryRange> m_ranges;
        /// <summary>
        /// Supplies the Parameters list that splitRange passes to GenericHelper.getConstant, and is
        /// handed to every QueryRange created by deserializing, importing or merging.
        /// </summary>
        private readonly QueryStructurePart m_Structure;

        public QueryRangeCollection(QueryStructurePart structure)
        {
            this.m_Structure = structure;
            m_ranges = new List<QueryRange>();
            // New collections start as AND; Merge relies on this default, because it never copies
            // either source's operator.
            this.Operator = "id_AND";
        }

        private void Prop_OnValueChanged(object sender, PropertyValueChangedArgs args)
        {
        }

        [Jalnora.Common.Helpers.Kmw.KmwElement(Type = Jalnora.Common.Helpers.Kmw.KmwElementType.Text)]
        public string Operator
        {
            get { return GetPropertyValue<string>("QueryFilterRangeCollectionLogicOperator"); }
            set { SetPropertyValue("QueryFilterRangeCollectionLogicOperator", value); }
        }

        /// <summary>
        /// Maps the stored operator to display text and back: only "id_OR" reads as OR, and any
        /// other stored value reads as AND.
        /// </summary>
        public string OperatorDescription
        {
            get
            {
                if (Operator == "id_OR")
                { return "OR"; }
                else
                { return "AND"; }
            }
            set
            {
                // A null assignment leaves the operator unchanged; any other text that is not "OR"
                // in any letter case sets AND.
                if (value != null)
                {
                    if (value.ToUpper() == "OR")
                    { Operator = "id_OR"; }
                    else
                    { Operator = "id_AND"; }
                }
            }
        }

        [Jalnora.Common.Helpers.Kmw.KmwCollection]
        public IList<QueryRange> Ranges
        {
            get { return m_ranges; }
            set
            {
                if (value != null)
                {
                    m_ranges = value;
                }
            }
        }

        /// <summary>
        /// Writes a QueryRanges element holding the property bag as raw XML under Properties and
        /// each range under Ranges, the layout Deserialize reads back.
        /// </summary>
        internal void Serialize(XmlWriter xtw)
        {
            xtw.WriteStartElement("QueryRanges");

            xtw.WriteStartElement("Properties");
            xtw.WriteRaw(SerializeToXml());
            xtw.WriteEndElement();

            xtw.WriteStartElement("Ranges");
            foreach (QueryRange r in Ranges)
            { r.Serialize(xtw); }
            xtw.WriteEndElement();

            xtw.WriteEndElement();
        }


        internal void Deserialize(XmlNode node)
        {
            //Properties
            XmlNode nodeproperties = node.SelectSingleNode("Properties");
            // Properties are restored before the ranges, so Operator is already set when the new
            // ranges are created.
            DeserializeFromXml(nodeproperties.InnerXml);

            m_ranges.Clear();
            nodeproperties = node.SelectSingleNode("Ranges");
            if (nodeproperties != null)
            {
                QueryRange r;
                foreach (XmlNode nodeRange in nodeproperties.ChildNodes)
                {
                    // Each range is created fresh with the shared structure, so deserialized
                    // ranges resolve parameters the same way as ranges built in code.
                    r = new QueryRange(m_Structure);
                    r.Deserialize(nodeRange);
                    m_ranges.Add(r);
                }
            }
        }

        /// <summary>
        /// Enumerates the underlying list directly, so changing Ranges during a foreach over this
        /// collection makes the list's enumerator throw.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return m_ranges.GetEnumerator();
        }

        private void KmwImportProperties(XmlNode element)
        {
            // Operator is read only when the element has attributes; with none, the current
            // operator is kept.
            if (element.Attributes != null && element.Attributes.Count > 0)
            {
                Operator = element.Attributes["Operator"].Value.ToString();
            }
        }

        /// <summary>
        /// Same rebuild as Deserialize, except the operator comes from an XML attribute and each
        /// range resolves references through the given resolver.
        /// </summary>
        internal void KmwImport(XmlNode node, IReferenceResolver resolver)
        {
            KmwImportProperties(node);
            m_ranges.Clear();

            XmlNode nodeproperties = node.SelectSingleNode("Ranges");
            if (nodeproperties != null)
            {
                QueryRange r;
                foreach (XmlNode nodeRange in nodeproperties.ChildNodes)
                {
                    r = new QueryRange(m_Structure);
                    r.KmwImport(nodeRange, resolver);
                    m_ranges.Add(r);
                }
            }
        }
        /// <summary>
        /// con el qryid, el attributo dueño del filtro y la colleccion de parametros se genera el sql de la expresion del filtro
        /// </summary>
        public string toPrologStructure(int qryId, CaldaTro.Common.Objects.Attribute att, ref ArrayList queriesFound)
        {
            string exprRange1 = "";
            string exprRange2 = "";
            string exprLogRange = "";
            string exprLeftSQL = "";
            string exprRightSQL = "";
            string exprLogLeft = "";
            string exprLogRight = "";
            string exprRes = "";

            // With no owning attribute, LONGVARCHAR is the type passed when resolving each range's
            // values.
            eDBType eTypeAtt;
            if (att == null)
                eTypeAtt = eDBType.LONGVARCHAR;
            else
                eTypeAtt = att.Type;

            for (int i = 0; i < Ranges.Count; i++)
            {
                QueryRange range = Ranges[i];
                string leftSQL;
                bool isAttLeftSQL = false, isPar1LeftSQL = false, 
                    isRight1SQL = false, isPar1RightSQL = false;

                string op1;
                string op2;
                string rightSQL1;
                splitRange(qryId, eTypeAtt, range, out leftSQL, out isAttLeftSQL, out isPar1LeftSQL,
                    out op1, out op2, out rightSQL1, out isRight1SQL, out isPar1RightSQL, queriesFound);

                exprLogLeft = op1;
                exprLogRight = op2;

                // The range's NOT flag is passed only for a one-sided range; for intervals,
                // splitRange has already applied the negation by choosing the opposite operators.
                exprLeftSQL = TokensHelper.makeAttRelOpCteExprAdvanced(range.IsNotCondition && exprLogRight == "", att, exprLogLeft, leftSQL, isAttLeftSQL, isPar1LeftSQL);

                if (exprLogRight == "")
                {
                    exprLogRange = exprLeftSQL;
                }
                else
                {
                    exprRightSQL = TokensHelper.makeAttRelOpCteExprAdvanced(false, att, exprLogRight, rightSQL1, isRight1SQL, isPar1RightSQL);
                    // A plain interval needs both bounds, so they are ANDed; a negated interval is
                    // outside either bound, so they are ORed, e.g. id_INTERVAL4 on 10 and 20 gives
                    // >= 10 AND <= 20, or < 10 OR > 20 when negated.
                    if (!range.IsNotCondition)
                        exprLogRange = TokensHelper.makeAndExpr(exprLeftSQL, exprRightSQL);
                    else
                        exprLogRange = TokensHelper.makeOrExpr(exprLeftSQL, exprRightSQL);
                    // Parentheses keep the two bounds together when this range is later combined
                    // with other ranges.
                    TokensHelper.encloseWithPar(ref exprLogRange);

                }

                // One-sided ranges whose operator text is exactly "<>" each exclude a value, so
                // they are ANDed together; every other range is ORed. For example, ranges <> 3, <>
                // 4 and = 7 give (<> 3 AND <> 4) combined by AND with (= 7).
                if (exprLogLeft == "<>" && exprLogRight == "")
                {
                    exprRange1 =TokensHelper.makeAndExpr(exprRange1, exprLogRange);
                }
                else
                { 
                    exprRange2 = TokensHelper.makeOrExpr(exprRange2, exprLogRange);
                }
                
            
            }

            exprRes = TokensHelper.makeAndExpr(exprRange1, exprRange2, true);

            return exprRes;
        }

        /// <summary>
        /// Turns a range into up to two operator/value pairs: simple operators fill only the left
        /// pair, the four interval kinds fill both, and an unknown operator leaves everything
        /// empty.
        /// </summary>
        private void splitRange(int qryId, eDBType attType, QueryRange r, out string c1, out bool isAttributeId1, out bool isParameter1, out string op1, out string op2, out string c2, out bool isAttributeId2, out bool isParameter2, ArrayList queriesFound)
        {
            IList<QueryParameter> pars = m_Structure.Parameters;
            switch (r.Operator)
            {
                case "id_LT":
                case "id_LE":
                case "id_GT":
                case "id_GE":
                case "id_EQ":
                case "id_NE":
                case "id_isnull":
                case "id_Like":
                    GenericHelper.getConstant(qryId, attType, pars, r.LeftValue, true, out c1, out isAttributeId1, out isParameter1, queriesFound);
                    // For simple operators, the operator text is whatever the range's
                    // OperatorDescription returns.
                    op1 = r.OperatorDescription;
                    c2 = "";
                    op2 = "";
                    isAttributeId2 = false;
                    isParameter2 = false;
                    break;
                case "id_INTERVAL1":
                    GenericHelper.getConstant(qryId, attType, pars, r.LeftValue, true, out c1, out isAttributeId1, out isParameter1, queriesFound);
                    GenericHelper.getConstant(qryId, attType, pars, r.RightValue, true, out c2, out isAttributeId2, out isParameter2, queriesFound);
                    // id_INTERVAL1 excludes both ends (> left, < right); when negated, the
                    // complement includes them (<= left, >= right).
                    if (r.IsNotCondition)
                    { op1 = "<="; op2 = ">="; }
                    else
                    { op1 = ">"; op2 = "<"; }
                    break;
                case "id_INTERVAL2":
                    GenericHelper.getConstant(qryId, attType, pars, r.LeftValue, true, out c1, out isAttributeId1, out isParameter1, queriesFound);
                    GenericHelper.getConstant(qryId, attType, pars, r.RightValue, true, out c2, out isAttributeId2, out isParameter2, queriesFound);
                    // id_INTERVAL2 excludes the left end and includes the right end; the negated
                    // operators are the complement of that.
                    if (r.IsNotCondition)
                    { op1 = "<="; op2 = ">"; }
                    else
                    { op1 = ">"; op2 = "<="; }
                    break;
                case "id_INTERVAL3":
                    GenericHelper.getConstant(qryId, attType, pars, r.LeftValue, true, out c1, out isAttributeId1, out isParameter1, queriesFound);
                    GenericHelper.getConstant(qryId, attType, pars, r.RightValue, true, out c2, out isAttributeId2, out isParameter2, queriesFound);
                    // id_INTERVAL3 includes the left end and excludes the right end; the negated
                    // operators are the complement of that.
                    if (r.IsNotCondition)
                    { op1 = "<"; op2 = ">="; }
                    else
                    { op1 = ">="; op2 = "<"; }
                    break;
                case "id_INTERVAL4":
                    GenericHelper.getConstant(qryId, attType, pars, r.LeftValue, true, out c1, out isAttributeId1, out isParameter1, queriesFound);
                    GenericHelper.getConstant(qryId, attType, pars, r.RightValue, true, out c2, out isAttributeId2, out isParameter2, queriesFound);
                    // id_INTERVAL4 includes both ends; when negated, it becomes < left or > right.
                    if (r.IsNotCondition)
                    { op1 = "<"; op2 = ">"; }
                    else
                    { op1 = ">="; op2 = "<="; }
                    break;
                default:
                    c1 = "";
                    op1 = "";
                    isAttributeId1 = false;
                    isParameter1 = false;
                    c2 = "";
                    op2 = "";
                    isAttributeId2 = false;
                    isParameter2 = false;
                    break;
            }
        }

        /// <summary>
        /// Assumes both collections have the same count; each pair is combined by QueryRange.Merge.
        /// </summary>
        private QueryRangeCollection MergeEqualLen(QueryRangeCollection newrange)
        {
            QueryRangeCollection result = new QueryRangeCollection(this.m_Structure);
            for (int i = 0; i < newrange.Ranges.Count; i++)
            {
                result.Ranges.Add(this.Ranges[i].Merge(newrange.Ranges[i]));
            }
            return result;
        }
        /// <summary>
        /// Used when the new collection is longer, e.g. 3 here and 5 there: three merged ranges,
        /// then newrange's items 3 and 4 are added as the same objects, not copies.
        /// </summary>
        private QueryRangeCollection MergeAfterLenBetBeforeLen(QueryRangeCollection newrange)
        {
            QueryRangeCollection result = new QueryRangeCollection(this.m_Structure);
            for (int i = 0; i < this.Ranges.Count; i++)
            {
                result.Ranges.Add(this.Ranges[i].Merge(newrange.Ranges[i]));
            }
            for (int i = this.Ranges.Count; i < newrange.Ranges.Count; i++)
            {
                result.Ranges.Add(newrange.Ranges[i]);
            }
            return result;
        }
        /// <summary>
        /// Used when the new collection is shorter; this collection's surplus ranges are added to
        /// the result as the same objects.
        /// </summary>
        private QueryRangeCollection MergeAfterLenLessBeforeLen(QueryRangeCollection newrange)
        {
            QueryRangeCollection result = new QueryRangeCollection(this.m_Structure);
            for (int i = 0; i < newrange.Ranges.Count; i++)
            {
                result.Ranges.Add(this.Ranges[i].Merge(newrange.Ranges[i]));
            }
            for (int i = newrange.Ranges.Count; i < this.Ranges.Count; i++)
            {
                result.Ranges.Add(this.Ranges[i]);
            }
            return result;
        }
        /// <summary>
        /// Chooses one of the helpers by comparing counts; neither input is changed, and the result
        /// always gets this collection's structure and the default AND operator.
        /// </summary>
        public QueryRangeCollection Merge(QueryRangeCollection newrange)
        {
            if (this.Ranges.Count == newrange.Ranges.Count)
            {
                return MergeEqualLen(newrange);
            }
            else if (newrange.Ranges.Count > this.Ranges.Count)
            {
                return MergeAfterLenBetBeforeLen(newrange);
            }
            else
            {
                return MergeAfterLenLessBeforeLen(newrange);
            }
        }

        /// <summary>
        /// Passes the parent element to every range in turn; this collection adds no checks of its
        /// own.
        /// </summary>
        public void ValidateWithParameterType(QueryElement parent)
        {
            foreach (QueryRange item in m_ranges)
            {
                item.ValidateWithParameterType(parent);
            }
        }
    }
}
