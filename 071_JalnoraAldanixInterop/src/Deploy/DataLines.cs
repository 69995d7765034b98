/*
 * Describes an XML-serializable record made of a type string and a list of name/value properties,
 * with one shared XmlSerializer writing it. Callers fill a DataLines through Add and pass it with
 * an XmlWriter to Serialize, and the output carries no namespace declarations.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Jalnora.Aldanix.Interop.Deploy
{
    public class DataLineProperty
    {
        /// <summary>
        /// XmlSerializer needs this parameterless constructor; it starts both values as empty
        /// strings.
        /// </summary>
        public DataLineProperty() : this("", "")
        {
        }

        public DataLineProperty(string name, string value)
        {
            Name = name;
            Value = value;
        }

        [System.Xml.Serialization.XmlAttribute]
        public string Name { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public string Value { get; set; }
    }

    [Serializable]
    public class PropertiesValues
    {
        private List<DataLineProperty> m_Properties = new List<DataLineProperty>();

        /// <summary>
        /// Serialized as a Properties element holding one Property element per entry, each with
        /// Name and Value as attributes.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItem("Property")]
        public List<DataLineProperty> Properties
        {
            get { return m_Properties; }
            set { m_Properties = value; }
        }
    }

    [Serializable]
    public class DataLines
    {
        private static XmlSerializer s_Serializer;
        private static XmlSerializerNamespaces s_Namespaces;
        private string m_Type;
        private PropertiesValues m_PropertiesValues = new PropertiesValues();

        static DataLines()
        {
            s_Namespaces = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding the
            // default xsi and xsd declarations to the root element.
            s_Namespaces.Add("", "");

            s_Serializer = new XmlSerializer(typeof(DataLines));
        }

        public string Type
        {
            get { return m_Type; }
            set { m_Type = value; }
        }

        public PropertiesValues PropertiesValues
        {
            get { return m_PropertiesValues; }
            set { m_PropertiesValues = value; }
        }

        public void Add(string name, string value)
        {
            DataLineProperty d = new DataLineProperty(name, value);
            m_PropertiesValues.Properties.Add(d);
        }

        public static void Serialize(System.Xml.XmlWriter writer, DataLines lines)
        {
            s_Serializer.Serialize(writer, lines, s_Namespaces);
        }
    }
}
