using System;

namespace Jalnora.Common.Helpers.Kmw
{
    /// <summary>
    /// Marks a class or property to be written in the export markup, and how: the element name,
    /// the markup form, whether the object's own root element and its properties are written,
    /// a serializer of its own when the default writing does not fit, and a filter of the
    /// properties written.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = true)]
    public class KmwElementAttribute : Attribute
    {
        private Type m_CustomSerializerType;
        private KmwElementSerializer m_Serializer;
        private Type m_CustomPropertyFilterType;
        private KmwPropertyFilter m_PropertyFilter;

        public KmwElementAttribute()
        {
            Type = KmwElementType.Default;
            UseElementRoot = true;
            SerializeProperties = true;
        }

        public KmwElementAttribute(string name)
            : this()
        {
            Name = name;
        }

        /// <summary>
        /// A copy of other options (a property's marker copied before defaults are merged in).
        /// </summary>
        public KmwElementAttribute(KmwElementAttribute options)
        {
            Name = options.Name;
            Type = options.Type;
            UseElementRoot = options.UseElementRoot;
            SerializeProperties = options.SerializeProperties;
            ReferenceType = options.ReferenceType;
            IgnoreElementList = options.IgnoreElementList;
            CustomSerializerType = options.CustomSerializerType;
            CustomPropertyFilterType = options.CustomPropertyFilterType;
        }

        /// <summary>
        /// Takes from the object type's own marker what these options leave unset: the name, the
        /// markup form, the reference form, the ignored elements, the serializer and the filter.
        /// </summary>
        public void LoadDefaultsFrom(KmwElementAttribute defaults)
        {
            if (string.IsNullOrEmpty(Name))
                Name = defaults.Name;
            if (Type == KmwElementType.Default)
                Type = defaults.Type;
            if (ReferenceType == default(KmwReferenceType))
                ReferenceType = defaults.ReferenceType;
            if (string.IsNullOrEmpty(IgnoreElementList))
                IgnoreElementList = defaults.IgnoreElementList;
            if (CustomSerializerType == null)
                CustomSerializerType = defaults.CustomSerializerType;
            if (CustomPropertyFilterType == null)
                CustomPropertyFilterType = defaults.CustomPropertyFilterType;
        }

        public string Name { get; set; }
        public KmwElementType Type { get; set; }
        public bool UseElementRoot { get; set; }
        public bool SerializeProperties { get; set; }
        public KmwReferenceType ReferenceType { get; set; }

        /// <summary>
        /// Names of properties, separated by commas, that are not written.
        /// </summary>
        public string IgnoreElementList { get; set; }

        public Type CustomSerializerType
        {
            get { return m_CustomSerializerType; }
            set
            {
                m_CustomSerializerType = value;
                m_Serializer = null;
            }
        }

        /// <summary>
        /// An instance of CustomSerializerType, made on first use; the usual writing when there is
        /// none.
        /// </summary>
        public KmwElementSerializer Serializer
        {
            get
            {
                if (m_Serializer == null && m_CustomSerializerType != null)
                    m_Serializer = (KmwElementSerializer)Activator.CreateInstance(m_CustomSerializerType, true);
                return m_Serializer ?? KmwDefaultSerializer.Default;
            }
        }

        public Type CustomPropertyFilterType
        {
            get { return m_CustomPropertyFilterType; }
            set
            {
                m_CustomPropertyFilterType = value;
                m_PropertyFilter = null;
            }
        }

        /// <summary>
        /// The CustomPropertyFilterType filter of the object's properties, else one that lets
        /// every property through.
        /// </summary>
        public KmwPropertyFilter PropertyFilter
        {
            get
            {
                if (m_PropertyFilter == null)
                    m_PropertyFilter = m_CustomPropertyFilterType != null
                        ? (KmwPropertyFilter)Activator.CreateInstance(m_CustomPropertyFilterType, true)
                        : KmwPropertyFilter.All;
                return m_PropertyFilter;
            }
        }

        public bool IsIgnored(string property)
        {
            if (string.IsNullOrEmpty(IgnoreElementList) || property == null)
                return false;
            foreach (string name in IgnoreElementList.Split(','))
                if (string.Equals(name.Trim(), property, StringComparison.OrdinalIgnoreCase))
                    return true;
            return false;
        }
    }
}
