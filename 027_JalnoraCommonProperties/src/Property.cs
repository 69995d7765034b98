using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Security.Data;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// One property of one object: its value, its value as text, and whether it is shown.
    /// </summary>
    public class Property
    {
        private readonly PropertiesObject m_Owner;
        private readonly PropDefinition m_Definition;

        internal Property(PropertiesObject owner, PropDefinition definition)
        {
            m_Owner = owner;
            m_Definition = definition;
        }

        public string Name
        {
            get { return m_Definition.Name; }
        }

        public PropDefinition Definition
        {
            get { return m_Definition; }
        }

        /// <summary>
        /// A context of this property on its owner, as converters and editors take it.
        /// </summary>
        public ITypeDescriptorContext Context
        {
            get { return new TypeDescriptorContext(m_Owner.GetPropertyDescriptor(Name), m_Owner); }
        }

        public object Value
        {
            get { return m_Owner.GetPropertyValue(Name); }
            set { m_Owner.SetPropertyValue(Name, value); }
        }

        public bool IsDefault
        {
            get { return m_Owner.IsPropertyDefault(Name); }
        }

        public TypeConverter Converter
        {
            get { return m_Definition.PropertyConverter; }
        }

        /// <summary>
        /// The value as its converter writes it in the invariant culture.
        /// </summary>
        public string StringValue
        {
            get { return m_Owner.GetPropertyValueString(Name); }
            set
            {
                TypeConverter converter = Converter;
                object converted = value;
                if (m_Definition.PropertyType != typeof(string) && converter != null && converter.CanConvertFrom(typeof(string)))
                    converted = converter.ConvertFromString(new TypeDescriptorContext(null, m_Owner), CultureInfo.InvariantCulture, value);
                Value = converted;
            }
        }

        /// <summary>
        /// A password kept encrypted in the value: set the plain text, read it back decrypted.
        /// </summary>
        public string PasswordValue
        {
            get
            {
                string stored = Value as string;
                return string.IsNullOrEmpty(stored) ? stored : Decrypter.Decrypt(stored, true);
            }
            set { Value = string.IsNullOrEmpty(value) ? value : Encrypter.Encrypt(value, true); }
        }

        /// <summary>
        /// Whether the property is shown for this object: its visibility rules allow it and it was
        /// not hidden here.
        /// </summary>
        public bool Visible
        {
            get { return m_Owner.Manager.IsVisible(Name); }
            set { m_Owner.Manager.SetVisible(Name, value); }
        }
    }
}
