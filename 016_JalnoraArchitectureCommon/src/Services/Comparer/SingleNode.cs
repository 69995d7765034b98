/*
 * Describes, in a form XmlSerializer can read and write, one node to compare: a name, an optional
 * query, and two flags for case and whitespace handling. Each constructor hands off to the
 * two-argument one. Query is derived from Name when no query of its own has been set.
 */
using System;
using System.Collections.Generic;


using System.Xml.Serialization;

namespace Jalnora.Architecture.Common.Services.Comparer
{
    [Serializable, XmlType("SingleNode"), XmlRoot()]
    public class SingleNode
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it leaves Name empty and the stored
        /// query null.
        /// </summary>
        public SingleNode() : this(string.Empty) { }

        public SingleNode(string name) : this(name, null) { }

        public SingleNode(string name, string query)
        {
            Name = name;
            Query = query;
        }

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool IgnoreCase { get; set; }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "boolean")]
        public bool TrimSpaces { get; set; }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Name { get; set; }


        string m_Query;

        [XmlAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string Query
        {
            // A null or empty stored query falls back to Name. For example, new
            // SingleNode("Order") reads Query as "Order", and setting Query to "" still reads back
            // "Order". Because serialization reads through this getter, an unset query is written
            // out as the name.
            get { return (!string.IsNullOrEmpty(m_Query) ? m_Query : Name); }

            set { m_Query = value; }
        }
    }
}
