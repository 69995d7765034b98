/*
 * Models one node of a query's filter tree, bound to one QueryStructurePart. Each node holds an
 * AND/OR operator (stored as the property QueryFilterLogicOperator, with values id_AND and id_OR),
 * nested child groups, element filters, list values and a range collection. The recursive methods
 * all walk child groups the same way: Serialize, Deserialize and KmwImport rebuild the tree, while
 * prologGetAllFilters and CalculateTag turn it into text joined with each group's operator.
 * ValidateWithParameterType and GetReferencedAttributes visit the contained elements.
 * ConvertVersion1ToVersion2 moves list values and ranges into element filters cloned from a parent
 * element, and CreateFilterGroupReducingTree merges nested groups that share their parent's
 * operator.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using System.Xml;
using CaldaTro.Common.Objects;
using System.IO;
using System.Collections;
using Jalnora.GXplorer.Common.Helpers;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.Parts
{
    [KmwElement(Name = "QueryFilterGroup")]
    [ObjectPropertyDefinition("QueryFilterGroupObject", "Gxplorer_CommonDefinition.xml", DefinitionLoader = "CaldaTro.Resolvers.QueryFilterGroupObjectDefinitionLoader, CaldaTro.Resolvers")]
    public class QueryFilterGroup : PropertiesObject, INotifyPropertyValueChanged
    {
        /// <summary>
        /// Shared with every child group and element created under this node; each child is
        /// constructed with it.
        /// </summary>
        readonly QueryStructurePart m_Structure;
        private IList<QueryElement> m_otherfilterschilds;
        private IList<QueryFilterGroup> m_filtergroup_childs;
        private IList<Object> m_filterlistvalues_child;
        private QueryRangeCollection m_filterranges_child;

        /// <summary>
        /// All four child containers start empty and non-null, and the operator defaults to id_AND.
        /// The collection setters below ignore null, so assignments through the properties never
        /// leave these fields null.
        /// </summary>
        public QueryFilterGroup(QueryStructurePart structure)
        {
            m_Structure = structure;
            m_otherfilterschilds = new List<QueryElement>();
            m_filtergroup_childs = new List<QueryFilterGroup>();
            m_filterlistvalues_child = new List<object>();
            m_filterranges_child = new QueryRangeCollection(m_Structure);
            Operator = "id_AND";
        }

        [KmwCollection]
        public IList<QueryFilterGroup> FilterGroupChilds
        {
            get { return m_filtergroup_childs; }
            set { if (value != null) m_filtergroup_childs = value; }
        }

        [KmwCollection]
        public IList<QueryElement> OtherFiltersChilds
        {
            get {
                return m_otherfilterschilds; 
            }
            set { if (value != null) m_otherfilterschilds = value; }
        }

        [KmwCollection]
        public IList<object> FilterListValuesChild
        {
            get { return m_filterlistvalues_child; }
            set { if (value != null) m_filterlistvalues_child = value; }
        }

        [KmwElement]
        public QueryRangeCollection FilterRangesChild
        {
            get { return m_filterranges_child; }
            set { if (value != null) m_filterranges_child = value; }
        }

        [KmwElement(Type = KmwElementType.Attribute)]
        public string Operator
        {
            get {
                // Kept in the inherited property store rather than in a field.
                return GetPropertyValue<string>("QueryFilterLogicOperator"); 
            }
            set { SetPropertyValue("QueryFilterLogicOperator", value); }
        }

        public string OperatorDescription
        {
            get {
                // Any stored value other than id_OR, including null, reads as AND.
                if (Operator == "id_OR") return "OR";
                return "AND";
            }
            set { 
                // Null leaves the operator unchanged. The comparison is case-insensitive, so 'or'
                // or 'Or' gives id_OR and every other text gives id_AND.
                if (value != null)
                {
                    if (value.ToUpper() == "OR")
                    {
                        Operator = "id_OR";
                    }
                    else
                    {
                        Operator = "id_AND";
                    } 
                }
            }
        }


        /// <summary>
        /// The base class handles the change first; the same args are then forwarded to listeners
        /// of QueryFilterGroupPropertyValueChanged.
        /// </summary>
        protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            base.OnPropertyValueChanged(args);
            if (QueryFilterGroupPropertyValueChanged != null)
                QueryFilterGroupPropertyValueChanged(this, args);

        }

        public event PropertyValueChangedHandler QueryFilterGroupPropertyValueChanged;

        internal void Serialize(XmlWriter xtw)
        {

            // Writes the child sections in a fixed order: Properties, FilterGroups,
            // OtherFiltersChilds, FilterListValue, then the ranges. Deserialize looks each one up
            // by name.
            xtw.WriteStartElement("FilterGroup");

            xtw.WriteStartElement("Properties");
            // WriteRaw inserts the property XML unescaped, so it becomes child markup that
            // Deserialize reads back through InnerXml.
            xtw.WriteRaw(SerializeToXml());
            xtw.WriteEndElement();

            xtw.WriteStartElement("FilterGroups");
            foreach (QueryFilterGroup filtergroup in FilterGroupChilds)
            {
                filtergroup.Serialize(xtw);
            }
            xtw.WriteEndElement();

            xtw.WriteStartElement("OtherFiltersChilds");
            foreach (QueryElement queryelement in OtherFiltersChilds)
            {
                queryelement.Serialize(xtw);
            }
            xtw.WriteEndElement();

            xtw.WriteStartElement("FilterListValue");
            foreach (object queryobject in FilterListValuesChild)
            {
                QueryElement.SerielizeValue(queryobject, xtw);
            }
            xtw.WriteEndElement();

            // The range collection writes its own element; Deserialize looks for it under the name
            // QueryRanges.
            FilterRangesChild.Serialize(xtw);

            xtw.WriteEndElement();
        }

        internal void Deserialize(XmlNode node)
        {
            XmlNode childNode;
            QueryFilterGroup filterGroup = null;
            QueryElement queryElement = null;
            object value = null;

            // Properties is read unconditionally. Every later section is optional, and a missing
            // section leaves the current children untouched.
            childNode = node.SelectSingleNode("Properties");
            DeserializeFromXml(childNode.InnerXml);

            childNode = node.SelectSingleNode("FilterGroups");
            if (childNode != null)
            {
                // Clearing first makes a present section replace the existing children rather than
                // add to them.
                this.FilterGroupChilds.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    filterGroup = new QueryFilterGroup(m_Structure);
                    filterGroup.Deserialize(entry);
                    this.FilterGroupChilds.Add(filterGroup);
                }
            }


            childNode = node.SelectSingleNode("OtherFiltersChilds");
            if (childNode != null)
            {
                this.OtherFiltersChilds.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    queryElement = new QueryElement(m_Structure, true);
                    queryElement.Deserialize(entry);
                    this.OtherFiltersChilds.Add(queryElement);
                }
            }

            childNode = node.SelectSingleNode("FilterListValue");
            if (childNode != null)
            {
                this.FilterListValuesChild.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    // Each list value is rebuilt by QueryElement.DeserielizeValue, the counterpart
                    // of SerielizeValue used in Serialize.
                    QueryElement.DeserielizeValue(entry, m_Structure, out value);
                    this.FilterListValuesChild.Add(value);
                }
            }

            childNode = node.SelectSingleNode("QueryRanges");
            if (childNode != null)
            {
                // A fresh collection replaces the old ranges instead of clearing them.
                this.FilterRangesChild = new QueryRangeCollection(m_Structure);
                this.FilterRangesChild.Deserialize(childNode);
            }
        }

        internal string ToStringLanguage()
        {
            // Produces the same XML that Serialize writes, returned as a string.
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlTextWriter tw = new XmlTextWriter(stringWriter))
                {
                    this.Serialize(tw);
                    return stringWriter.ToString();
                }
            }
        }
        #region Import Export KMW

        private void KmwImportProperties(XmlNode element)
        {
            // The Operator attribute must be present. Its text is stored as is, without the OR/AND
            // normalisation that OperatorDescription applies.
            this.Operator = element.Attributes["Operator"].Value.ToString();
        }

        /// <summary>
        /// Reads the Kmw export format, whose section names are the property names
        /// (FilterGroupChilds, FilterRangesChild and so on) rather than the names Serialize writes.
        /// As in Deserialize, a missing section leaves that collection as it is.
        /// </summary>
        internal void KmwImport(XmlNode node, IReferenceResolver resolver)
        {
            XmlNode childNode;
            QueryFilterGroup filterGroup = null;
            QueryElement queryElement = null;

            this.KmwImportProperties(node);

            childNode = node.SelectSingleNode("FilterGroupChilds");
            if (childNode != null)
            {
                this.FilterGroupChilds.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    filterGroup = new QueryFilterGroup(m_Structure);
                    filterGroup.KmwImport(entry, resolver);
                    this.FilterGroupChilds.Add(filterGroup);
                }
            }

            childNode = node.SelectSingleNode("OtherFiltersChilds");
            if (childNode != null)
            {
                this.OtherFiltersChilds.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    queryElement = new QueryElement(m_Structure, true);
                    queryElement.KmwImport(entry, resolver);
                    this.OtherFiltersChilds.Add(queryElement);
                }
            }

            childNode = node.SelectSingleNode("FilterListValuesChild");
            if (childNode != null)
            {
                this.FilterListValuesChild.Clear();
                foreach (XmlNode entry in childNode.ChildNodes)
                {
                    // List values are resolved through the same resolver by
                    // QueryElement.KmwImportValue.
                    this.FilterListValuesChild.Add(QueryElement.KmwImportValue(entry, m_Structure, resolver));
                }
            }


            childNode = node.SelectSingleNode("FilterRangesChild");
            if (childNode != null)
            {
                this.FilterRangesChild = new QueryRangeCollection(m_Structure);
                this.FilterRangesChild.KmwImport(childNode, resolver);
            }

        }

        #endregion

        /// <summary>
        /// Builds two filter strings for this subtree. Element filters are visited first, then
        /// child groups; each returns a self filter and an other filter. Empty results are skipped,
        /// and the rest are joined with this group's operator by
        /// GenericHelper.concatArrayOfFilters. whenFilters, filterOtherConAgg and queriesFound are
        /// passed down so children can add to them. List values and ranges are not read here.
        /// </summary>
        public void prologGetAllFilters(int qryId, int position, QueryElement targetElement, Attribute att, out string filterSelf, out string filterOtherSinAgg, ref ArrayList whenFilters, List<FilterOtherWithAgg> filterOtherConAgg, ref ArrayList queriesFound)
        {
            ArrayList lofilterSelfInternals = new ArrayList();
            ArrayList lofilterOtherMinAgg = new ArrayList();
            string thefilterSelfInternal;
            string thefilterOtherMinAgg;
            foreach (QueryElement otherfilters in this.OtherFiltersChilds)
            {
                otherfilters.prologGetAllFilters(qryId, position, targetElement, out thefilterSelfInternal, out thefilterOtherMinAgg, ref whenFilters, filterOtherConAgg, ref queriesFound);
                if (thefilterSelfInternal != "") lofilterSelfInternals.Add(thefilterSelfInternal);
                if (thefilterOtherMinAgg != "") lofilterOtherMinAgg.Add(thefilterOtherMinAgg);
            }


            string thefilterSelf;
            string thefilterOther;
            foreach (QueryFilterGroup filtergroups in this.FilterGroupChilds)
            {
                filtergroups.prologGetAllFilters(qryId, position, targetElement, att, out thefilterSelf, out thefilterOther, ref whenFilters, filterOtherConAgg, ref queriesFound);
                if (thefilterSelf != "") lofilterSelfInternals.Add(thefilterSelf);
                if (thefilterOther != "") lofilterOtherMinAgg.Add(thefilterOther);
            }


            // Any operator other than id_OR joins with AND.
            string theOperation = this.Operator == "id_OR" ? "OR" : "AND";
            filterSelf = GenericHelper.concatArrayOfFilters(lofilterSelfInternals, theOperation);
            filterOtherSinAgg = GenericHelper.concatArrayOfFilters(lofilterOtherMinAgg, theOperation);
        }


        /// <summary>
        /// Recurses into child groups (handing down the same parent) and into the existing element
        /// filters before new element filters are appended below, so the new ones are not converted
        /// a second time. Without a parent, ranges and list values stay where they are.
        /// </summary>
        internal void ConvertVersion1ToVersion2(QueryElement parent)
        {
            if (m_filtergroup_childs != null)
            {
                foreach (QueryFilterGroup filterGroup in m_filtergroup_childs)
                {
                    filterGroup.ConvertVersion1ToVersion2(parent);
                }
            }

            if (m_otherfilterschilds != null)
            {
                foreach (QueryElement queryElement in m_otherfilterschilds)
                {
                    queryElement.ConvertVersion1ToVersion2();
                }
            }

            if (parent != null)
            {
                // All ranges move into one clone of the parent without its filters, and all list
                // values into another. For example, two ranges and one list value end up as two
                // new element filters: one holding both ranges and one holding the value.
                QueryElement queryelement = parent.CloneWithOutFilters();

                bool yesConvert = false;
                foreach (QueryRange range in m_filterranges_child.Ranges)
                {
                    yesConvert = true;
                    // Range operands that are QueryElements are converted before the move; for a
                    // single value only the left side is checked.
                    if (range.IsRange())
                    {
                        if (range.LeftValue is QueryElement)
                        {
                            (range.LeftValue as QueryElement).ConvertVersion1ToVersion2();
                        }
                        if (range.RightValue is QueryElement)
                        {
                            (range.RightValue as QueryElement).ConvertVersion1ToVersion2();
                        }
                    }
                    else if (range.LeftValue is QueryElement)
                    {
                        (range.LeftValue as QueryElement).ConvertVersion1ToVersion2();
                    }
                    queryelement.FilterRanges.Ranges.Add(range);
                }

                // The ranges now live in the clone, so this group's collection is emptied. The
                // clone is added only if at least one range was moved.
                m_filterranges_child.Ranges.Clear();
                if (yesConvert)
                {
                    m_otherfilterschilds.Add(queryelement);
                }

                yesConvert = false;
                QueryElement queryelement1 = parent.CloneWithOutFilters();
                foreach (Object queryValueOrQueryElement in FilterListValuesChild)
                {
                    yesConvert = true;
                    if (queryValueOrQueryElement is QueryElement)
                    {
                        (queryValueOrQueryElement as QueryElement).ConvertVersion1ToVersion2();
                    }
                    queryelement1.FilterListValues.Add(queryValueOrQueryElement);
                }
                // Clearing after the loop, not inside it, keeps the list unchanged while it is
                // being enumerated.
                FilterListValuesChild.Clear();
                if (yesConvert)
                {
                    m_otherfilterschilds.Add(queryelement1);
                }


            }
        }


        /// <summary>
        /// Returns a new group whose element filters, ranges and list values are the same objects
        /// as in this tree; only the group nodes are new. Each child is reduced first. If the
        /// child's operator equals this one, its contents are lifted into the result; otherwise the
        /// reduced child is nested. Example: AND(a, AND(b, OR(c, d))) becomes AND(a, b, OR(c, d)).
        /// </summary>
        public QueryFilterGroup CreateFilterGroupReducingTree()
        {
            QueryFilterGroup filtergroup = new QueryFilterGroup(this.m_Structure);
            // Copying through OperatorDescription stores id_OR or id_AND even if this group holds
            // some other value.
            filtergroup.OperatorDescription = this.OperatorDescription;

            foreach (QueryElement queryelement in this.OtherFiltersChilds)
            {
                filtergroup.OtherFiltersChilds.Add(queryelement);
            }

            foreach (QueryRange range in this.FilterRangesChild.Ranges)
            {
                filtergroup.FilterRangesChild.Ranges.Add(range);
            }

            foreach (Object parameter in this.FilterListValuesChild)
            {
                filtergroup.FilterListValuesChild.Add(parameter);
            }

            foreach (QueryFilterGroup filterGroup in this.FilterGroupChilds)
            {
                QueryFilterGroup qfg = filterGroup.CreateFilterGroupReducingTree();
                // Subgroups of a lifted child stayed nested in it only because their operator
                // differed from the child's, which equals this group's, so they are added here as
                // nested groups.
                if (filterGroup.Operator == this.Operator)
                {
                    foreach (QueryElement queryelement in qfg.OtherFiltersChilds)
                    {
                        filtergroup.OtherFiltersChilds.Add(queryelement);
                    }

                    foreach (QueryRange range in qfg.FilterRangesChild.Ranges)
                    {
                        filtergroup.FilterRangesChild.Ranges.Add(range);
                    }

                    foreach (Object parameter in qfg.FilterListValuesChild)
                    {
                        filtergroup.FilterListValuesChild.Add(parameter);
                    }

                    foreach (QueryFilterGroup filterGroup_ in qfg.FilterGroupChilds)
                    {
                        filtergroup.FilterGroupChilds.Add(filterGroup_);
                    }
                }
                else
                {
                    filtergroup.FilterGroupChilds.Add(qfg);
                }


            }

            return filtergroup;

        }


        /// <summary>
        /// Builds display text from child groups and element filters; list values and ranges do not
        /// appear. Each child group's tag is wrapped in parentheses and followed by this group's
        /// operator word, and the trailing operator is then cut off. Each element filter's tag is
        /// appended in parentheses, preceded by the operator word unless it is the first item in
        /// the text. existanyfilter ends true when this group or any nested group holds an element
        /// filter.
        /// </summary>
        public string CalculateTag(QueryElement parent ,out bool existanyfilter)
        {
            string tag = "";
            string internalTag1 = "";
            string internalTag2 = "";
            bool isFilterGroup = false;
            bool existFilterGroup = true;
            existanyfilter = false;

            bool valExistAnyFilter = false;

            foreach (QueryFilterGroup filtergroup in this.FilterGroupChilds)
            {
                internalTag1 = "(" + filtergroup.CalculateTag(parent,out valExistAnyFilter) + ") " + this.OperatorDescription;
                internalTag2 += internalTag1;
                isFilterGroup = true;
                if (valExistAnyFilter) existanyfilter = true;
            }

            if (internalTag2.Trim() != "")
                internalTag2 = internalTag2.Substring(0, internalTag2.LastIndexOf(" " + this.OperatorDescription));


            foreach (QueryElement queryelement in this.OtherFiltersChilds)
            {
                existanyfilter = true;
                if (existFilterGroup)
                {
                    if (isFilterGroup)
                    {
                        tag = this.OperatorDescription + " (" + queryelement.CalculateTag(parent, true, true) + ")";
                    }
                    else
                    {
                        tag = "(" + queryelement.CalculateTag(parent, true, true) + ")";
                    }
                }
                else
                {
                    tag = this.OperatorDescription + " (" + queryelement.CalculateTag(parent, true, true) + ")";
                }
                existFilterGroup = false;
                internalTag2 += tag;
            }

            return internalTag2;
        }

        /// <summary>
        /// Checks parameter types across the subtree: element filters, child groups, list values
        /// and ranges. A QueryValue list item is checked only when it is a parameter, and the
        /// parent element is passed to the checks that take one.
        /// </summary>
        public void ValidateWithParameterType(QueryElement parent)
        {
            foreach (QueryElement queryElement in this.OtherFiltersChilds)
            {
                queryElement.ValidateWithParameterType();
            }

            foreach (QueryFilterGroup queryfilterGroup in this.FilterGroupChilds)
            {
                queryfilterGroup.ValidateWithParameterType(parent);
            }

            foreach (Object queryobject in this.m_filterlistvalues_child)
            {
                if (queryobject is QueryElement)
                {
                    (queryobject as QueryElement).ValidateWithParameterType();
                }
                else if (queryobject is QueryValue)
                {
                    if ((queryobject as QueryValue).IsParameter())
                    {
                        (queryobject as QueryValue).ValidateWithParameterType(parent);
                    }
                }
            }

            if (this.m_filterranges_child != null)
            {
                this.m_filterranges_child.ValidateWithParameterType(parent);
            }

        }


        /// <summary>
        /// Adds an empty element filter to this group and marks the shared structure Dirty.
        /// </summary>
        public QueryElement NewFilter()
        {
            QueryElement newQueryFilter = new QueryElement(this.m_Structure, false);
            this.OtherFiltersChilds.Add(newQueryFilter);
            this.m_Structure.Dirty = true;
            return newQueryFilter;
        }

        public QueryFilterGroup NewFilterGroup()
        {
            QueryFilterGroup nqf = new QueryFilterGroup(this.m_Structure);
            this.FilterGroupChilds.Add(nqf);
            this.m_Structure.Dirty = true;
            return nqf;
        }


        /// <summary>
        /// Removes the first element filter whose CalculateTag(true, true) text equals the given
        /// string. With no match, nothing changes and Dirty is not set.
        /// </summary>
        public void RemoveFilter(string structure)
        {
            foreach (QueryElement element in this.OtherFiltersChilds)
            {
                if (element.CalculateTag(true, true) == structure)
                {
                    this.OtherFiltersChilds.Remove(element);
                    this.m_Structure.Dirty = true;
                    // Leaving the loop right after Remove is required, because continuing to
                    // enumerate a List<T> (the default collection) after it changes throws
                    // InvalidOperationException.
                    break;
                }
            }
        }

        /// <summary>
        /// Clears element filters and child groups only; list values and ranges are kept.
        /// </summary>
        public void RemoveAllFilters()
        {
            this.OtherFiltersChilds.Clear();
            this.FilterGroupChilds.Clear();
            this.m_Structure.Dirty = true;
        }

        /// <summary>
        /// Collects attributes from every QueryElement in the subtree: list values, both sides of
        /// each range, element filters and child groups, in that order. Duplicates are kept as
        /// found.
        /// </summary>
        internal List<Attribute> GetReferencedAttributes()
        {
            List<Attribute> att = new List<Attribute>();
            List<Attribute> temp = null;
            if (this.m_filterlistvalues_child != null)
            {
                foreach (Object obj in this.m_filterlistvalues_child)
                {
                    if (obj is QueryElement)
                    {
                        temp = (obj as QueryElement).GetReferencedAttributes();
                        att.AddRange(temp);
                    }
                }
            }
            if (this.m_filterranges_child != null)
            {
                foreach (QueryRange range in this.m_filterranges_child)
                {
                    if (range.LeftValue != null && range.LeftValue is QueryElement)
                    {
                        temp = (range.LeftValue as QueryElement).GetReferencedAttributes();
                        att.AddRange(temp);
                    }
                    if (range.RightValue != null && range.RightValue is QueryElement)
                    {
                        temp = (range.RightValue as QueryElement).GetReferencedAttributes();
                        att.AddRange(temp);
                    }
                }
            }

            if (this.m_otherfilterschilds != null)
            {
                foreach (QueryElement otherFilter in this.m_otherfilterschilds)
                {
                    temp = otherFilter.GetReferencedAttributes();
                    att.AddRange(temp);
                }
            }

            if (this.m_filtergroup_childs != null)
            {
                foreach (QueryFilterGroup filterGroup in this.m_filtergroup_childs)
                {
                    temp = filterGroup.GetReferencedAttributes();
                    att.AddRange(temp);
                }
            }
            return att;
        }
    }
}
