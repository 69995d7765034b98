/*
 * Describes one way of presenting a query's results: title, output type, paging, page size, x-axis
 * label position and whether values are shown. Each format has an Id that must be unique among the
 * owning structure's OutputFormats. At most one format of a structure is default, and while a
 * format is default its setters also copy each new value onto the matching QueryStructurePart
 * property. The same settings are read from Kmw child elements in KmwImport, and written to and
 * read from XML attributes in Serialize and Deserialize.
 */
using System;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Architecture.Common.Services;
using System.Xml;

namespace Jalnora.GXplorer.Common.Parts
{
    [KmwElement(Name = "QueryOutputFormat")]
    public class QueryOutputFormat
    {
        readonly QueryStructurePart m_Structure;
        private string m_id;
        private string m_title;
        private OutputType m_outputType;
        private bool m_paging;
        private int m_pageSize;
        private XAxisLabelsPosition m_xAxisLabels;
        private bool m_showValues;
        private bool m_isDefault;

        /// <summary>
        /// Sets the defaults: a fresh GUID Id, an empty title, OutputTypeDefault, paging on with 10
        /// rows per page, horizontal labels, values shown, and not default.
        /// </summary>
        private QueryOutputFormat()
        {
            this.m_id = Guid.NewGuid().ToString();
            this.m_title = "";
            this.m_outputType = OutputType.OutputTypeDefault;
            this.m_paging = true;
            this.m_pageSize = 10;
            this.m_xAxisLabels = XAxisLabelsPosition.Horizontally;
            this.m_showValues = true;
            this.m_isDefault = false;
        }

        public QueryOutputFormat(QueryStructurePart structure)
            : this()
        {
            m_Structure = structure;
        }

        [KmwElement]
        public string Id
        {
            get { return m_id; }
            // Only a changed Id is checked, and the structure must be set because its
            // OutputFormats are scanned. This format's own entry still holds the old Id, so it
            // cannot clash with itself. A match on another format throws before anything is
            // stored.
            set { if (value != this.Id)
                {
                    foreach (QueryOutputFormat of in m_Structure.OutputFormats)
                    {
                        if (of.Id == value)
                        {
                            throw new Exception("QueryOutputFormat id is duplicated");
                        }
                    }
                    m_id = value;
                }
            }
        }

        [KmwElement]
        public string Title
        {
            get { return m_title; }
            set { m_title = value; }
        }

        [KmwElement]
        public OutputType OutputType
        {
            get { return m_outputType; }
            set { m_outputType = value; 
                if (this.IsDefault == true)
                {
                    string type;
                    string chartType;
                    // The default format drives the structure's Type and ChartType strings, which
                    // ConvertOutputTypeToProperties derives from the enum.
                    QueryStructurePart.ConvertOutputTypeToProperties(value, out type, out chartType);
                    this.Structure.Type = type;
                    this.Structure.ChartType = chartType;
                } 
            }
        }

        public OutputType OutputTypeResolved
        {
            get
            {
                // OutputTypeDefault is resolved on every read: a pivot table when any axis is in
                // the select, otherwise a plain table.
                if (this.OutputType == OutputType.OutputTypeDefault)
                {
                    return this.ResolveOutputTypeDefault();
                }
                return this.OutputType;
            }
        }

        private OutputType ResolveOutputTypeDefault()
        {
            if (this.Structure.AnyAxisInSelect())
            {
                return OutputType.OutputTypePivotTable;
            }
            return OutputType.OutputTypeTable;
        }

        [KmwElement]
        public bool Paging
        {
            get { return m_paging; }
            set { m_paging = value; if (this.IsDefault == true)
            {
                this.Structure.Paging = value;
            }
            }
        }

        [KmwElement]
        public int PageSize
        {
            get { return m_pageSize; }
            set { m_pageSize = value; 
                if (this.IsDefault == true)
                {
                    this.Structure.PageSize = value;
                } }
        }

        public enum XAxisLabelsPosition
        {
            Horizontally,
            Vertically,
            Inclined
        }

        [KmwElement]
        public XAxisLabelsPosition XAxisLabels
        {
            get { return m_xAxisLabels; }
            set { m_xAxisLabels = value; 
                 if (this.IsDefault == true)
                {
                    // The structure takes only two label values here, so Inclined is mirrored as
                    // id_VERTICALLY.
                    this.Structure.XAxisLabels = value == XAxisLabelsPosition.Horizontally ? "id_HORIZONTALLY" : "id_VERTICALLY";
                } }
        }

        [KmwElement]
        public bool ShowValues
        {
            get { return m_showValues; }
            set { m_showValues = value; 
                if (this.IsDefault == true)
                {
                    this.Structure.ShowValues = value;
                } }
        }

        /// <summary>
        /// Setting true clears the flag on every format of the structure, so at most one stays
        /// default. Setting false clears only this format.
        /// </summary>
        [KmwElement]
        public bool IsDefault
        {
            get { return m_isDefault; }
            set {
                if (value)
                {
                    foreach (QueryOutputFormat f in Structure.OutputFormats)
                    {
                        f.m_isDefault = false;
                    }
                }

                // Turning the flag on copies none of the current settings to the structure; only
                // later setter calls mirror their values.
                m_isDefault = value; }
        }

        public QueryStructurePart Structure
        {
            get { return m_Structure; }
        }

        #region Import Export KMW

        /// <summary>
        /// Each setting is applied only if its child element exists. IsDefault comes last, so the
        /// setters above mirror into the structure only when this format was already default before
        /// the import. Convert.ToBoolean and Convert.ToInt32 throw FormatException on text they
        /// cannot parse.
        /// </summary>
        public void KmwImport(XmlNode outputFormat, IReferenceResolver resolver)
        {
            if (outputFormat.SelectSingleNode("Id") != null)
            {
                this.Id = outputFormat.SelectSingleNode("Id").InnerText.ToString();
            }

            if (outputFormat.SelectSingleNode("Title") != null)
            {
                this.Title = outputFormat.SelectSingleNode("Title").InnerText.ToString();
            }

            if (outputFormat.SelectSingleNode("OutputType") != null)
            {
                this.OutputType = QueryStructurePart.ConvertOutputTypeFromString(outputFormat.SelectSingleNode("OutputType").InnerText);
            }

            if (outputFormat.SelectSingleNode("Paging") != null)
            {
                this.Paging = Convert.ToBoolean(outputFormat.SelectSingleNode("Paging").InnerText);
            }

            if (outputFormat.SelectSingleNode("PageSize") != null)
            {
                this.PageSize = Convert.ToInt32(outputFormat.SelectSingleNode("PageSize").InnerText);
            }

            if (outputFormat.SelectSingleNode("XAxisLabels") != null)
            {
                // Only the exact text Horizontally gives Horizontally; any other text, Inclined
                // included, becomes Vertically.
                this.XAxisLabels = outputFormat.SelectSingleNode("XAxisLabels").InnerText.ToString() == "Horizontally"
                            ? XAxisLabelsPosition.Horizontally
                            : XAxisLabelsPosition.Vertically;
            }


            if (outputFormat.SelectSingleNode("ShowValues") != null)
            {
                this.ShowValues = Convert.ToBoolean(outputFormat.SelectSingleNode("ShowValues").InnerText);
            }

            if (outputFormat.SelectSingleNode("IsDefault") != null)
            {
                this.IsDefault = Convert.ToBoolean(outputFormat.SelectSingleNode("IsDefault").InnerText);
            }
        }

        #endregion

        internal void Serialize(XmlWriter xtw)
        {

            // Every setting becomes an attribute of one OutputFormat element. Enums are written by
            // name and booleans as True or False, which Convert.ToBoolean in Deserialize reads
            // back.
            xtw.WriteStartElement("OutputFormat");
            xtw.WriteAttributeString("Id", Id.ToString());
            xtw.WriteAttributeString("Title", Title.ToString());
            xtw.WriteAttributeString("OutputType", OutputType.ToString());
            xtw.WriteAttributeString("Paging", Paging.ToString());
            xtw.WriteAttributeString("PageSize", PageSize.ToString());
            xtw.WriteAttributeString("XAxisLabels", XAxisLabels.ToString());
            xtw.WriteAttributeString("ShowValues", ShowValues.ToString());
            xtw.WriteAttributeString("IsDefault", IsDefault.ToString());
            xtw.WriteEndElement();

        }

        /// <summary>
        /// Works like KmwImport but reads attributes: an absent attribute leaves the current value,
        /// and IsDefault is again applied last, with the same effect on mirroring.
        /// </summary>
        internal void Deserialize(XmlNode childNode)
        {

            if (childNode.Attributes["Id"] != null)
            {
                this.Id = childNode.Attributes["Id"].Value.ToString();
            }

            if (childNode.Attributes["Title"] != null)
            {
                this.Title = childNode.Attributes["Title"].Value.ToString();
            }

            if (childNode.Attributes["OutputType"] != null)
            {
                this.OutputType = QueryStructurePart.ConvertOutputTypeFromString(childNode.Attributes["OutputType"].Value.ToString());
            }

            if (childNode.Attributes["Paging"] != null)
            {
                this.Paging = Convert.ToBoolean(childNode.Attributes["Paging"].Value.ToString());
            }

            if (childNode.Attributes["PageSize"] != null)
            {
                this.PageSize = Convert.ToInt32(childNode.Attributes["PageSize"].Value.ToString());
            }

            if (childNode.Attributes["XAxisLabels"] != null)
            {
                this.XAxisLabels = childNode.Attributes["XAxisLabels"].Value.ToString() == "Horizontally"
                    ? XAxisLabelsPosition.Horizontally
                    : XAxisLabelsPosition.Vertically;
            }


            if (childNode.Attributes["ShowValues"] != null)
            {
                this.ShowValues = Convert.ToBoolean(childNode.Attributes["ShowValues"].Value.ToString());
            }

            if (childNode.Attributes["IsDefault"] != null)
            {
                this.IsDefault = Convert.ToBoolean(childNode.Attributes["IsDefault"].Value.ToString());
            }
        }
    }
}
