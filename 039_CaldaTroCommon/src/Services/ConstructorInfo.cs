/*
 * Holds a constructor name and its parameter text as a serializable value whose text comes from
 * ConstructorInfoConverter, e.g. "Init" with "a, b" prints as "Init(a, b)". ConstructorName is
 * written to XML as the element Name.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CaldaTro.Common.Services
{
    [Serializable()]
    [TypeConverter(typeof(ConstructorInfoConverter))]
    public class ConstructorInfo
    {
        #region Members
        private string m_name;
        private string m_params;
        /// <summary>
        /// The converter is not serialized, so ToString recreates it when the field is null, as
        /// after binary deserialization.
        /// </summary>
        [NonSerialized]
        TypeConverter m_converter = new ConstructorInfoConverter();
        #endregion

        #region Constructors
        public ConstructorInfo()
        {
        }

        public ConstructorInfo(string name, string parms)
        {
            m_name = name;
            m_params = parms;
        }
        #endregion

        #region Public properties
        public string Parameters
        {
            get { return m_params; }
            set { m_params = value; }

        }

      
        [DisplayName("Name"), XmlElementAttribute(ElementName = "Name")]
        public string ConstructorName
        {
            get { return m_name; }
            set { m_name = value; }

        }
        #endregion

        public override string ToString()
        {
            return (m_converter ?? (m_converter = new ConstructorInfoConverter())).ConvertToString(this);
        }
    }
}
