using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Architecture.Common.Services.Comparer
{
    /// <summary>
    /// Names an XML attribute that ModelComponent.CanProcessAtt excludes from comparison.
    /// </summary>
    [Serializable]
    [XmlRoot(), XmlType(TypeName="Att")]
    public class ComponentAttribute
    {
        private string m_Name;
        /// <summary>
        /// Constructor.
        /// </summary>
        public ComponentAttribute()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Attribute name.</param>
        public ComponentAttribute(string name)
        {
            m_Name = name;
        }
        /// <summary>
        /// String; Name of the attribute element to ignore.
        /// </summary>
        [XmlAttribute(AttributeName = "Name", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, DataType = "string")]
        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }
    }
}
