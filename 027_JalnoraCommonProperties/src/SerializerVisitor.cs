using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Xml;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Writes the properties of a bag as &lt;Property&gt;&lt;Name/&gt;&lt;Value/&gt;&lt;/Property&gt;
    /// elements, each value in the text form of the storage kind being written (its converter's
    /// conversion to that kind, else its invariant text). Without a filter, properties at their
    /// default are left out.
    /// </summary>
    public class SerializerVisitor : IPropertiesVisitor
    {
        private readonly ISerializerFilter m_Filter;

        public SerializerVisitor(ISerializerFilter filter)
        {
            m_Filter = filter;
        }

        internal XmlWriter Writer { get; set; }
        internal Type StorageType { get; set; }

        /// <summary>
        /// This visitor writes the properties; it keeps none.
        /// </summary>
        public IEnumerable<StringProperty> Properties
        {
            get { return new StringProperty[0]; }
        }

        public virtual void Visit(TypeDescriptorContext context, PropertyDescriptor pd, IPropertyBag bag, Type typeProperty)
        {
            if (m_Filter != null ? !m_Filter.ShouldSerialize(pd, bag) : !pd.ShouldSerializeValue(bag))
                return;

            object value = pd.GetValue(bag);
            string text = PropertiesObject.ConvertPropertyValueToString(null, typeProperty ?? StorageType, pd.Converter, context, value);
            Writer.WriteStartElement(StringProperty.PROPERTY_TAG);
            Writer.WriteElementString("Name", pd.Name);
            Writer.WriteElementString("Value", text ?? string.Empty);
            Writer.WriteEndElement();
        }
    }
}
