/*
 * Holds one constant or parameter reference used in a query condition: an Id string, a display
 * Name, and a QueryValueType that decides how the Id is rendered. Values arrive through the
 * constructors, through KmwImport for a flat node with Id, Name and Type children, or through
 * Deserialize for the Properties-wrapped form that Serialize writes. ConvertToString turns the Id
 * into query text according to the type. IsParameter tells parameter references apart from
 * constants. ValidateWithParameterType checks a parameter value against its declared type in the
 * shared QueryStructurePart and against the element it is compared with. A missing Type node is
 * read as None_OldVersion, and that type is never written out, so such values keep the marker
 * across a save and reload.
 */
using System;
using System.Xml;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.GXplorer.Common.Exceptions;
using Jalnora.GXplorer.Common.Resources;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Kmw;

namespace Jalnora.GXplorer.Common.Parts
{
    [KmwElement(Name = "QueryValue")]
    public class QueryValue
    {
        #region internal fields

        private String m_id;
        private String m_name;
        /// <summary>
        /// Set once at construction and read only by ValidateWithParameterType, which uses it to
        /// look parameters up by name.
        /// </summary>
        private readonly QueryStructurePart m_Structure;
        /// <summary>
        /// Drives ConvertToString and IsParameter; None_OldVersion marks values that were read
        /// without a Type element.
        /// </summary>
        private QueryValueType m_type;

        #endregion

        #region constructors

        /// <summary>
        /// Create a new default instance of <see cref="QueryValue"/>.
        /// </summary>
        /// <param name="structure">Query structure part.</param>
        public QueryValue(QueryStructurePart structure)
        {
            // Defaults are an empty Id and Name with Numeric type, so ConvertToString on a fresh
            // instance returns an empty string.
            m_Structure = structure;
            this.m_id = "";
            this.m_name = "";
            this.m_type = QueryValueType.Numeric;
        }

        /// <summary>
        /// Create a new instance of <see cref="QueryValue"/>.
        /// </summary>
        /// <param name="structure">Query structure part.</param>
        /// <param name="id">Value string.</param>
        /// <param name="name">Name to be simbolic displayed.</param>
        /// <param name="type">Value type.</param>
        public QueryValue(QueryStructurePart structure, String id, String name, QueryValueType type)
            : this(structure)
        {
            // These are assigned to the fields directly, so unlike the Id and Name setters, a null
            // id or name is stored as given.
            this.m_id = id;
            this.m_name = name;
            this.m_type = type;
        }

        #endregion

        /// <summary>
        /// Constant in q code.
        /// </summary>
        [KmwElement]
        public String Id
        {
            get { return m_id; }
            set
            {
                // A null assignment is ignored and the previous value is kept, so this setter
                // alone cannot make Id null.
                if (value != null)
                    m_id = value;
            }
        }

        /// <summary>
        /// Simbolic name.
        /// </summary>
        [KmwElement]
        public String Name
        {
            get { return m_name; }
            set
            {
                if (value != null)
                    m_name = value;
            }
        }

        /// <summary>
        /// Value type.
        /// </summary>
        [KmwElement]
        public QueryValueType Type
        {
            get { return m_type; }
            set { m_type = value; }
        }

        #region Public methods

        /// <summary>
        /// Import a value from the XML node.
        /// </summary>
        /// <param name="value">Node to get the value.</param>
        public void KmwImport(XmlNode value)
        {
            // Reads the flat layout with Id and Name directly under the node, unlike Deserialize,
            // which expects them under a Properties child.
            Id = value.SelectSingleNode("Id").InnerText.ToString();
            Name = value.SelectSingleNode("Name").InnerText.ToString();
            // An absent Type element is read as None_OldVersion, which later switches IsParameter
            // to prefix checks and makes ValidateWithParameterType drop the first character of the
            // name.
            XmlNode XModified = value.SelectSingleNode("Type");
            if (XModified != null)
                m_type = GetQueryValueType(XModified.InnerText);
            else
                Type = QueryValueType.None_OldVersion;
        }

        /// <summary>
        /// Writes QueryValue/Properties/{Id, Name, Type}, the layout Deserialize reads back; both
        /// end-element calls are needed to close Properties and then QueryValue.
        /// </summary>
        internal void Serialize(XmlWriter xtw)
        {
            xtw.WriteStartElement("QueryValue");
            xtw.WriteStartElement("Properties");
            xtw.WriteElementString("Id", Id);
            xtw.WriteElementString("Name", Name);
            // Type is left out for None_OldVersion so that reading it back yields None_OldVersion
            // through the missing-Type branch; other types are written by enum name, e.g.
            // Parameter as the text Parameter.
            if (this.Type != QueryValueType.None_OldVersion)
                xtw.WriteElementString("Type", Type.ToString());
            xtw.WriteEndElement();
            xtw.WriteEndElement();
        }

        /// <summary>
        /// Maps the enum-name text written by Serialize back to a QueryValueType; matching is
        /// case-sensitive.
        /// </summary>
        private QueryValueType GetQueryValueType(string val)
        {
            switch (val)
            {
                case "Boolean":
                    return QueryValueType.Boolean;
                case "String":
                    return QueryValueType.String;
                case "DateTime":
                    return QueryValueType.DateTime;
                case "Numeric":
                    return QueryValueType.Numeric;
                case "Parameter":
                    return QueryValueType.Parameter;
                case "None_OldVersion":
                    return QueryValueType.None_OldVersion;
                // Any unrecognized text, including a differently cased name such as numeric, falls
                // back to String, so ConvertToString will then wrap the Id in double quotes.
                default: 
                    return QueryValueType.String;
            }
        }
        internal void Deserialize(XmlNode node)
        {
            // SelectSingleNode returns null when Properties/Id or Properties/Name is absent, and
            // reading InnerText then throws; only Type is optional.
            Id = node.SelectSingleNode("Properties/Id").InnerText;
            Name = node.SelectSingleNode("Properties/Name").InnerText;
            XmlNode XModified = node.SelectSingleNode("Properties/Type");
            if (XModified != null)
                m_type = GetQueryValueType(XModified.InnerText);
            else
                Type = QueryValueType.None_OldVersion;
        }

        /// <summary>
        /// Convert to String.
        /// </summary>
        /// <returns>String.</returns>
        public string ConvertToString()
        {
            // Renders the Id as query text by type; e.g. Id 42 as Numeric gives 42, Id X as
            // Parameter gives &X, and Id abc as String gives "abc".
            switch (Type)
            {
                case QueryValueType.Boolean:
                    // Case and surrounding spaces are ignored, so " TRUE " gives true; any other
                    // text, including an empty Id, gives false.
                    if (m_id.ToLower().Trim() == "true")
                        return "true";
                    else
                        return "false";
                case QueryValueType.DateTime:
                    // DateTime Ids are wrapped in # delimiters without any parsing or
                    // reformatting.
                    return "#" + m_id + "#";
                case QueryValueType.Numeric:
                    return m_id;
                case QueryValueType.Parameter:
                    return "&" + m_id;
                case QueryValueType.String:
                    // An Id that is exactly two double quotes after trimming is returned as is, so
                    // the empty string is not quoted a second time; anything else gets surrounding
                    // quotes.
                    if (m_id.Trim() == "\"\"")
                        return m_id;
                    else
                        return '\"' + m_id + '\"';
                // Old-format values pass the Id through unchanged, as do any types not listed
                // above.
                case QueryValueType.None_OldVersion:
                    return m_id;
                default:
                    return m_id;
            }
        }

        /// <summary>
        /// Check if it is a parameter.
        /// </summary>
        /// <returns>True if the value is a parameter otherwise False.</returns>
        public bool IsParameter()
        {
            // Old-format values carry no type, so a leading & or @ in the Id is what marks a
            // parameter; e.g. Id &P counts, while Id 5 does not.
            if (Type == QueryValueType.None_OldVersion)
                return (Id.Substring(0, 1) == "&" || Id.Substring(0, 1) == "@");
            return (Type == QueryValueType.Parameter);
        }

        /// <summary>
        /// Valid if the <see cref="QueryValue"/> is valid with QueryElement.
        /// </summary>
        /// <param name="parent">Query Element to valid.</param>
        public void ValidateWithParameterType(QueryElement parent)
        {
            // With a null parent nothing is checked. Otherwise the method throws if the named
            // parameter is missing from the structure or if its database type does not fit the
            // parent element. Messages use the unstripped m_name together with the parent's tag.
            if (parent != null)
            {
                String paramName = "";
                // E.g. the old-format name &P looks up parameter P, while a typed value's name is
                // used whole.
                if (this.Type == QueryValueType.None_OldVersion)
                {
                    paramName = m_name.Substring(1, m_name.Length - 1); //With the old parameter we don't save the type of query element and without this type we don't how this value for replaced the &
                }
                else
                {
                    paramName = m_name;
                }
                if (!m_Structure.ExistParameter(paramName))
                    throw new Exception(String.Format(Messages.QueryParamNotExist, paramName));

                QueryParameter param = m_Structure.GetParameter(paramName);
                eDBType pType = param.Type;
                switch (pType)
                {
                    // Text and date-like parameters need a parent that is not numeric according to
                    // IsNumericType, that has an attribute, and whose attribute type matches
                    // exactly; VARCHAR, DATE and DATETIME each accept only themselves.
                    case eDBType.VARCHAR:
                        if (parent.IsNumericType())
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute == null)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute.Type != eDBType.VARCHAR)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        break;
                    case eDBType.DATE:
                        if (parent.IsNumericType())
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute == null)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute.Type != eDBType.DATE)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        break;
                    case eDBType.DATETIME:
                        if (parent.IsNumericType())
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute == null)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute.Type != eDBType.DATETIME)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        break;
                    // The three number types form one group: the parent attribute may be any of
                    // NUMERIC, SMALLINT or INT64, so an INT64 parameter against a SMALLINT
                    // attribute passes.
                    case eDBType.NUMERIC:
                    case eDBType.SMALLINT:
                    case eDBType.INT64:
                        if (parent.IsNumericType())
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if (parent.Attribute == null)
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        else if ((parent.Attribute.Type != eDBType.NUMERIC) && (parent.Attribute.Type != eDBType.SMALLINT) && (parent.Attribute.Type != eDBType.INT64))
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        break;
                    // INTEGER and BOOLEAN parameters follow the opposite rule: the parent must
                    // report IsNumericType, and its attribute is not inspected.
                    case eDBType.INTEGER:
                    case eDBType.BOOLEAN:
                        if (!parent.IsNumericType())
                            throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                        break;
                    // Every other parameter type is rejected outright, whatever the parent is.
                    default:
                        throw new Exception(String.Format(Messages.MMInvalidParameterType, m_name, parent.CalculateTag(true, false)));
                }
            }
        }
        #endregion
    }
}
