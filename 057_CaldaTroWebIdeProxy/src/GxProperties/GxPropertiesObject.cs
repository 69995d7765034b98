using System.Collections.Generic;
using System.ComponentModel;

namespace CaldaTro.WebIdeProxy.GxProperties
{
    /// <summary>
    /// The web side of an object's properties: the property descriptors of the object (TypeDescriptor, so an
    /// object's own ICustomTypeDescriptor gives its KB properties), plus extended ones a caller adds.
    /// </summary>
    public class GxPropertiesObject
    {
        private object m_component;
        private string m_objClass;
        private GxPropertiesObjectDefinition m_definition;
        private List<GxPropertyDescriptor> m_extended = new List<GxPropertyDescriptor>();

        public GxPropertiesObject()
        {
        }

        public GxPropertiesObject(object component)
        {
            m_component = component;
        }

        public GxPropertiesObject(object component, string objClass)
            : this(component)
        {
            m_objClass = objClass;
        }

        public GxPropertiesObject(object component, GxPropertiesObjectDefinition definition)
            : this(component)
        {
            m_definition = definition;
        }

        public object Component
        {
            get { return m_component; }
        }

        public GxPropertiesObjectDefinition Definition
        {
            get { return m_definition; }
        }

        public List<GxPropertyDescriptor> Properties
        {
            get
            {
                List<GxPropertyDescriptor> list = new List<GxPropertyDescriptor>();
                if (m_component != null)
                    foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(m_component))
                        list.Add(new GxPropertyDescriptor(descriptor, m_component));
                list.AddRange(m_extended);
                return list;
            }
        }

        /// <summary>
        /// The property of that name (an extended one first); null when the object has none.
        /// </summary>
        public GxPropertyDescriptor GetProperty(string name)
        {
            foreach (GxPropertyDescriptor descriptor in m_extended)
                if (descriptor.Name == name)
                    return descriptor;
            if (m_component == null)
                return null;
            PropertyDescriptor found = TypeDescriptor.GetProperties(m_component).Find(name, true);
            return found == null ? null : new GxPropertyDescriptor(found, m_component);
        }

        public string GetPropertyValueString(string name)
        {
            GxPropertyDescriptor descriptor = GetProperty(name);
            return descriptor == null ? string.Empty : descriptor.StringValue;
        }

        public void AddExtendedDescriptor(GxPropertyDescriptor descriptor)
        {
            m_extended.Add(descriptor);
        }
    }

    /// <summary>
    /// One property of an object: its name, display name and value (as is and as text).
    /// </summary>
    public class GxPropertyDescriptor
    {
        private PropertyDescriptor m_descriptor;
        private object m_component;

        public GxPropertyDescriptor(PropertyDescriptor descriptor, object component)
        {
            m_descriptor = descriptor;
            m_component = component;
        }

        public string Name
        {
            get { return m_descriptor.Name; }
        }

        public string DisplayName
        {
            get { return m_descriptor.DisplayName; }
        }

        public bool IsReadOnly
        {
            get { return m_descriptor.IsReadOnly; }
        }

        public object Value
        {
            get { return m_descriptor.GetValue(m_component); }
            set { m_descriptor.SetValue(m_component, value); }
        }

        /// <summary>
        /// The value through the property's type converter.
        /// </summary>
        public string StringValue
        {
            get
            {
                object value = Value;
                return value == null ? string.Empty : m_descriptor.Converter.ConvertToString(value);
            }
            set { Value = m_descriptor.Converter.ConvertFromString(value); }
        }
    }

    /// <summary>
    /// The definition of one property: name, display name, type and whether it can be changed.
    /// </summary>
    public class GxPropertyDefinition
    {
        private PropertyDescriptor m_descriptor;

        public GxPropertyDefinition(PropertyDescriptor descriptor)
        {
            m_descriptor = descriptor;
        }

        public string Name { get { return m_descriptor.Name; } }
        public string DisplayName { get { return m_descriptor.DisplayName; } }
        public string Type { get { return m_descriptor.PropertyType.FullName; } }
        public bool IsReadOnly { get { return m_descriptor.IsReadOnly; } }
    }

    /// <summary>
    /// The property definitions of an object class (GxPropDefinitionsCache keeps one a class).
    /// </summary>
    public class GxPropertiesObjectDefinition
    {
        private List<GxPropertyDefinition> m_definitions = new List<GxPropertyDefinition>();

        public List<GxPropertyDefinition> Definitions
        {
            get { return m_definitions; }
        }

        public static GxPropertiesObjectDefinition FromDefinition(PropertyDescriptorCollection descriptors)
        {
            GxPropertiesObjectDefinition definition = new GxPropertiesObjectDefinition();
            foreach (PropertyDescriptor descriptor in descriptors)
                definition.m_definitions.Add(new GxPropertyDefinition(descriptor));
            return definition;
        }
    }

    /// <summary>
    /// Reads and sets the properties of an object by name, as text; a change to a part's member marks the part
    /// changed.
    /// </summary>
    public static class GxPropertyAccessor
    {
        public static List<GxPropertyDescriptor> GetPropertiesForObject(object component)
        {
            return new GxPropertiesObject(component).Properties;
        }

        public static List<GxPropertyDefinition> GetDefinitionsForObject(object component)
        {
            return GxPropertiesObjectDefinition.FromDefinition(TypeDescriptor.GetProperties(component)).Definitions;
        }

        public static bool SetPropertyValueString(object component, string propName, string propValue)
        {
            GxPropertyDescriptor descriptor = new GxPropertiesObject(component).GetProperty(propName);
            if (descriptor == null || descriptor.IsReadOnly)
                return false;
            descriptor.StringValue = propValue;
            return true;
        }

        /// <summary>
        /// Sets propName of the member memberName (component) of part.
        /// </summary>
        public static bool SetPropertyValue(Jalnora.Architecture.Common.Objects.KBObjectPart part, string memberName, object component, string propName, string propValue)
        {
            if (!SetPropertyValueString(component, propName, propValue))
                return false;
            part.Dirty = true;
            return true;
        }
    }
}
