/*
 * Name-value pair of strings that serializes to and from XML with Property as the root element.
 * Both setters pass strings through StringCache.Get, except that Value lets null through
 * unchanged. FromXml and ToXml share one static StringPropertySerializer.
 */
using System;
using System.Xml.Serialization;

using Jalnora.Common.Helpers.Cache;
using Jalnora.Common.Helpers.Generics;

namespace Jalnora.Common.Properties
{
    [Serializable]
    [XmlRootAttribute(ElementName = StringProperty.PROPERTY_TAG)]
    public class StringProperty
    {
        public const string PROPERTIES_TAG = "Properties";
        public const string PROPERTY_TAG = "Property";

        private string m_Value;
        private string m_Name;

        /// <summary>
        /// Leaves both fields null; XmlSerializer needs a parameterless constructor to create
        /// instances while deserializing.
        /// </summary>
        public StringProperty()
        {

        }

        /// <summary>
        /// Assigns through the setters, so both strings go through StringCache.Get.
        /// </summary>
        public StringProperty(string name, string value)
        {
            this.Value = value;
            this.Name = name;
        }

        public string Name
        {
            get { return m_Name; }
            set { m_Name = StringCache.Get(value); }
        }

        public string Value
        {
            get { return m_Value; }
            set { m_Value = ((value == null) ? null : StringCache.Get(value)); }
        }

        private static readonly System.Xml.Serialization.XmlSerializer s_Serializer = new StringPropertySerializer();

        public static StringProperty FromXml (string xml)
        {
            return XmlSerializer<StringProperty>.DeserializeFromString (s_Serializer, xml);
        }

        public string ToXml ()
        {
            return XmlSerializer<StringProperty>.ToString (s_Serializer, this);
        }
    }
}
