using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Base of the objects whose properties are defined by a definition collection and kept by a
    /// PropertyManager. Subclasses add to the definition and hear of changes through the
    /// protected hooks.
    /// </summary>
    public class PropertiesObject : IPropertyBag, ICustomTypeDescriptor, IExtendsProperties, IExtendsPropertiesObject, IExtendsPropertiesMultiple, INotifyPropertyValueChanged
    {
        private PropertyManager m_Manager;

        public event PropertyValueChangedHandler PropertyValueChanged;

        /// <summary>
        /// Raised when a property change affects dependent properties (PropertyValueChangedArgs.PropertiesAffected).
        /// </summary>
        public event Jalnora.Common.Controls.Properties.PropertyHasDependant OnHasDependant;

        /// <summary>
        /// Raised before each property read from XML is set; a handler may cancel it.
        /// </summary>
        public event EventHandler<PropertyEventArgs> BeforeDeserializeProperty;

        /// <summary>
        /// Names a property and the value about to be given to it.
        /// </summary>
        public class PropertyEventArgs : CancelEventArgs
        {
            public PropertyEventArgs(string name, object value)
            {
                Name = name;
                Value = value;
            }

            public string Name { get; private set; }
            public object Value { get; set; }
        }

        /// <summary>
        /// The definitions of a class marked with ObjectPropertyDefinition are those its loader
        /// declares for its object class (shared by every object of the class).
        /// </summary>
        public PropertiesObject()
            : this(null, null)
        {
            ObjectPropertyDefinitionAttribute definition = (ObjectPropertyDefinitionAttribute)Attribute.GetCustomAttribute(GetType(), typeof(ObjectPropertyDefinitionAttribute));
            if (definition != null && !string.IsNullOrEmpty(definition.DefinitionLoader))
                SetDefinition(GetLoaderDefinition(definition.ObjectClass, definition.DefinitionLoader));
            else
                SetDefinition(GetExtendedDefinition());
        }

        private static readonly HashSet<Type> s_ExtendedLoaderDefinitions = new HashSet<Type>();

        /// <summary>
        /// The definitions the loader declares for an object class, extended once per type (by its first object) by
        /// the type's ExtendObjectPropertyDefinition, which adds the definitions the packages add for the type.
        /// </summary>
        private PropertiesDefinition GetLoaderDefinition(string objectClass, string loader)
        {
            PropertiesDefinition definition = PropertiesDefinition.GetDefinition(objectClass, loader);
            lock (s_ExtendedLoaderDefinitions)
            {
                if (s_ExtendedLoaderDefinitions.Add(GetType()))
                    ExtendObjectPropertyDefinition(definition);
            }
            return definition;
        }

        private static readonly Dictionary<Type, PropertiesDefinition> s_ExtendedDefinitions = new Dictionary<Type, PropertiesDefinition>();

        /// <summary>
        /// The definitions of a class with no definition loader: those its ExtendObjectPropertyDefinition adds, made
        /// once per class (by its first object) and shared by every object of the class.
        /// </summary>
        private PropertiesDefinition GetExtendedDefinition()
        {
            lock (s_ExtendedDefinitions)
            {
                PropertiesDefinition extended;
                if (!s_ExtendedDefinitions.TryGetValue(GetType(), out extended))
                {
                    extended = new PropertiesDefinition(GetType().FullName);
                    ExtendObjectPropertyDefinition(extended);
                    s_ExtendedDefinitions[GetType()] = extended;
                }
                return extended;
            }
        }

        public PropertiesObject(PropDefinitionCollection propDefinitionCollection)
            : this(null, propDefinitionCollection)
        {
        }

        public PropertiesObject(object owner, PropDefinitionCollection propDefinitionCollection)
        {
            m_Manager = new PropertyManager(owner ?? this, propDefinitionCollection);
            m_Manager.PropertyValueChanged += Manager_PropertyValueChanged;
        }

        /// <summary>
        /// Definitions for the objects of the given type, extended by ExtendObjectPropertyDefinition.
        /// </summary>
        public PropertiesObject(Type extendedType)
            : this(null, null)
        {
            PropertiesDefinition definition = new PropertiesDefinition(extendedType.FullName);
            ExtendObjectPropertyDefinition(definition);
            SetDefinition(definition);
        }

        /// <summary>
        /// The bag of obj: obj itself when it is one, the bag it extends or whose properties it shows, else a
        /// PropertiesObject around it.
        /// </summary>
        public static PropertiesObject GetFrom(object obj)
        {
            PropertiesObject properties = obj as PropertiesObject;
            if (properties != null)
                return properties;
            IExtendsPropertiesObject extends = obj as IExtendsPropertiesObject;
            if (extends != null)
                return extends.GetPropertiesObject();
            // An object whose properties are those of its content (a structured type's item or level).
            IExtendsProperties extender = obj as IExtendsProperties;
            if (extender != null && extender.GetPropertiesExtender() is PropertiesObject)
                return (PropertiesObject)extender.GetPropertiesExtender();
            return new PropertiesObject(obj, null);
        }

        /// <summary>
        /// A read-only view of this object's properties.
        /// </summary>
        public ReadOnlyProperties Properties
        {
            get { return new ReadOnlyProperties(this); }
        }

        public PropertyManager Manager
        {
            get { return m_Manager; }
        }

        public PropDefinitionCollection Definitions
        {
            get { return m_Manager.Definitions; }
        }

        public IEnumerable<PropDefinition> PropertyDefinitions
        {
            get { return m_Manager.Definitions; }
        }

        public PropDefinitionCollection PropDefinitionCollection
        {
            get { return m_Manager.Definitions; }
        }

        public IEnumerable<PropDefinition> GetPropertiesDefinition()
        {
            return m_Manager.Definitions;
        }

        public object this[string propName]
        {
            get { return GetPropertyValue(propName); }
            set { SetPropertyValue(propName, value); }
        }

        /// <summary>
        /// The bag itself, reached without this object's hooks (used for context values such as
        /// the model).
        /// </summary>
        protected IPropertyBag InternalBag
        {
            get { return m_Manager; }
        }

        /// <summary>
        /// Adds definitions to this object's own: the definitions it had are copied first, so a
        /// collection that other objects share is left as it is.
        /// </summary>
        protected void AddDefinitions(IEnumerable<PropDefinition> definitions)
        {
            PropDefinitionCollection merged = new PropDefinitionCollection();
            merged.AddRange(m_Manager.Definitions);
            merged.AddRange(definitions);
            SetDefinition(merged);
        }

        protected void AddDefinition(PropDefinition definition)
        {
            AddDefinitions(new PropDefinition[] { definition });
        }

        /// <summary>
        /// Descriptors of the properties changed since the object was loaded or last cleaned.
        /// </summary>
        public ICollection<PropertyManager.PropertySpecDescriptor> DirtyProperties
        {
            get
            {
                List<PropertyManager.PropertySpecDescriptor> dirty = new List<PropertyManager.PropertySpecDescriptor>();
                foreach (string name in m_Manager.DirtyPropertyNames)
                {
                    PropertyManager.PropertySpecDescriptor descriptor = m_Manager.GetPropertyDescriptor(name);
                    if (descriptor != null)
                        dirty.Add(descriptor);
                }
                return dirty;
            }
        }

        public void ClearDirtyProperties()
        {
            m_Manager.ClearDirtyProperties();
        }

        protected void SetDefinition(PropDefinitionCollection definition)
        {
            m_Manager.Definitions = definition;
        }

        /// <summary>
        /// Reads the definitions of objClass from defFile, lets the subclass extend them, and uses
        /// them.
        /// </summary>
        protected void LoadDefinition(string defFile, string objClass)
        {
            PropertiesDefinition definition = new PropertiesDefinition(defFile, objClass);
            ExtendObjectPropertyDefinition(definition);
            SetDefinition(definition);
        }

        #region Hooks

        protected virtual void ExtendObjectPropertyDefinition(PropertiesDefinition propDefinition)
        {
        }

        protected virtual void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            if (PropertyValueChanged != null)
                PropertyValueChanged(this, args);
        }

        protected virtual void OnBeforePropertyAccess()
        {
        }

        protected virtual void OnBeforePropertyChange()
        {
        }

        protected virtual void OnAfterPropertyChange()
        {
        }

        protected virtual void OnMissingPropertyDefinition(PropDefinitionEventArgs args)
        {
        }

        protected virtual string GetPropertyName(PropDefinition def)
        {
            return def.Name;
        }

        public virtual IEnumerable<ICustomTypeDescriptor> GetPropertiesExtenders()
        {
            yield return this;
        }

        #endregion

        private void Manager_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
        {
            IsPristine = false;
            OnPropertyValueChanged(e);
        }

        /// <summary>
        /// True while no property was set since the object was made or last read (deserialized).
        /// </summary>
        public bool IsPristine { get; set; } = true;

        /// <summary>
        /// Called once the object's properties are read: it is pristine again.
        /// </summary>
        protected void EndDeserialization()
        {
            IsPristine = true;
        }

        private PropDefinition CheckDefinition(string propName)
        {
            PropDefinition definition = m_Manager.GetPropertyDefinition(propName);
            if (definition == null)
                OnMissingPropertyDefinition(new PropDefinitionEventArgs(propName));
            return definition;
        }

        #region IPropertyBag

        public object GetPropertyValue(string propName)
        {
            OnBeforePropertyAccess();
            CheckDefinition(propName);
            return m_Manager.GetPropertyValue(propName);
        }

        public T GetPropertyValue<T>(string propName)
        {
            OnBeforePropertyAccess();
            CheckDefinition(propName);
            return m_Manager.GetPropertyValue<T>(propName);
        }

        /// <summary>
        /// The object's stored values are read first (OnBeforePropertyAccess), so a value set is not
        /// overwritten when they are read later.
        /// </summary>
        public void SetPropertyValue<T>(string propName, T value)
        {
            SetPropertyValue(propName, (object)value);
        }

        public void SetPropertyValue(string propName, object value)
        {
            CheckDefinition(propName);
            OnBeforePropertyAccess();
            OnBeforePropertyChange();
            m_Manager.SetPropertyValue(propName, value, true);
            OnAfterPropertyChange();
        }

        /// <summary>
        /// Stores the value without telling handlers or listeners.
        /// </summary>
        public void SilentSetPropertyValue(string propName, object value)
        {
            m_Manager.SetPropertyValue(propName, value, false);
        }

        public bool IsPropertyDefault(string propName)
        {
            return m_Manager.IsPropertyDefault(propName);
        }

        public void ResetProperty(string propName)
        {
            OnBeforePropertyChange();
            m_Manager.ResetProperty(propName, true);
            OnAfterPropertyChange();
        }

        public void SilentResetProperty(string propName)
        {
            m_Manager.ResetProperty(propName, false);
        }

        public virtual void Reset()
        {
            m_Manager.Reset();
        }

        #endregion

        public bool ContainsKey(string propName)
        {
            return m_Manager.ContainsKey(propName);
        }

        public bool ContainsPropertyDefinition(string propName)
        {
            return m_Manager.ContainsDefinition(propName);
        }

        public PropDefinition GetPropertyDefinition(string propName)
        {
            return m_Manager.GetPropertyDefinition(propName);
        }

        /// <summary>
        /// The property of that name, or null when the object has none.
        /// </summary>
        public Property GetProperty(string propName)
        {
            PropDefinition definition = GetPropertyDefinition(propName);
            return definition == null ? null : new Property(this, definition);
        }

        public PropertyManager.PropertySpecDescriptor GetPropertyDescriptor(string propName)
        {
            return m_Manager.GetPropertyDescriptor(propName);
        }

        /// <summary>
        /// The descriptor of the property shown under that name, or null.
        /// </summary>
        public PropertyDescriptor GetPropertyDescriptorByDisplayName(string displayName)
        {
            foreach (PropertyDescriptor descriptor in GetProperties())
                if (descriptor.DisplayName == displayName)
                    return descriptor;
            return null;
        }

        public IEnumerable<PropertyManager.PropertySpecDescriptor> GetPropertiesDescriptors()
        {
            return m_Manager.GetPropertiesDescriptors();
        }

        /// <summary>
        /// Reports as an error each applicable property set to a value its validator refuses (an import checks the
        /// values it has read so); a property at its default is not a value set (a validator such as the
        /// attribute's HAS_DOMAIN one refuses every value set).
        /// </summary>
        public void ValidateState(OutputMessages output)
        {
            foreach (PropertyManager.PropertySpecDescriptor descriptor in GetPropertiesDescriptors())
            {
                if (descriptor.IsApplicable && !descriptor.IsDefaultValue && !descriptor.HasValidValue)
                    output.Add(new OutputError(string.Format(CultureInfo.CurrentCulture, "The value of property '{0}' is not valid", descriptor.Name), MessageLevel.Error));
            }
        }

        /// <summary>
        /// The value as its converter writes it in the invariant culture.
        /// </summary>
        public string GetPropertyValueString(string propName)
        {
            object value = GetPropertyValue(propName);
            if (value == null)
                return null;
            PropDefinition definition = GetPropertyDefinition(propName);
            TypeConverter converter = definition != null ? definition.PropertyConverter : TypeDescriptor.GetConverter(value);
            return converter != null && converter.CanConvertTo(typeof(string))
                ? converter.ConvertToString(new TypeDescriptorContext(null, this), CultureInfo.InvariantCulture, value)
                : value.ToString();
        }


        #region XML

        /// <summary>
        /// The &lt;Properties&gt; element of the properties to store, values in their stored
        /// text form.
        /// </summary>
        public string SerializeToXml()
        {
            StringWriter text = new StringWriter(CultureInfo.InvariantCulture);
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true, ConformanceLevel = ConformanceLevel.Fragment }))
                SerializeToXml<StringStorage>(writer);
            return text.ToString();
        }

        public void DeserializeFromXml(string xml)
        {
            DeserializeFromXml<StringStorage>(xml);
        }

        public void DeserializeFromXml(IEnumerable<StringProperty> properties)
        {
            DeserializeFromXml<StringStorage>(properties, null);
        }

        /// <summary>
        /// The properties that are stored (at their default they are not), in their stored text form.
        /// </summary>
        public IEnumerable<StringProperty> SerializedProperties()
        {
            return SerializedProperties(null);
        }

        /// <summary>
        /// The properties the filter chooses (without one, those not at their default), each
        /// value in its stored text form.
        /// </summary>
        public IEnumerable<StringProperty> SerializedProperties(ISerializerFilter filter)
        {
            return SerializedProperties<StringStorage>(filter);
        }

        /// <summary>
        /// As SerializedProperties, each value in the text form of TStorage.
        /// </summary>
        public IEnumerable<StringProperty> SerializedProperties<TStorage>(ISerializerFilter filter) where TStorage : IStringInitialize
        {
            foreach (PropDefinition definition in m_Manager.Definitions)
            {
                PropertyManager.PropertySpecDescriptor descriptor = m_Manager.GetPropertyDescriptor(definition.Name);
                if (filter != null ? !filter.ShouldSerialize(descriptor, m_Manager) : !descriptor.ShouldSerializeValue(m_Manager))
                    continue;
                TypeDescriptorContext context = new TypeDescriptorContext(descriptor, this);
                yield return new StringProperty(definition.Name, ConvertPropertyValueToString(null, typeof(TStorage), descriptor.Converter, context, descriptor.GetValue(m_Manager)));
            }
        }

        public bool SetPropertyValueString(string propName, string value)
        {
            return SetPropertyValueString<StringStorage>(propName, value);
        }

        /// <summary>
        /// Sets the property from its text in the form of TStorage; false when the object has no
        /// such property.
        /// </summary>
        public bool SetPropertyValueString<TStorage>(string propName, string value) where TStorage : IStringInitialize, new()
        {
            PropDefinition definition = GetPropertyDefinition(propName);
            if (definition == null)
                return false;
            SetPropertyValue(propName, FromText<TStorage>(definition, value));
            return true;
        }

        public void SerializeToXml<TStorage>(XmlWriter writer) where TStorage : IStringInitialize
        {
            SerializeToXml<TStorage>(writer, new SerializerVisitor(null));
        }

        /// <summary>
        /// Writes &lt;Properties&gt; with the properties the visitor chooses, values in the text
        /// form of TStorage.
        /// </summary>
        public void SerializeToXml<TStorage>(XmlWriter writer, IPropertiesVisitor visitor) where TStorage : IStringInitialize
        {
            SerializerVisitor serializer = visitor as SerializerVisitor;
            if (serializer != null)
            {
                serializer.Writer = writer;
                serializer.StorageType = typeof(TStorage);
            }
            writer.WriteStartElement(StringProperty.PROPERTIES_TAG);
            Accept(visitor, typeof(TStorage));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Lets the visitor visit each property, in definition order, for values in the given
        /// stored form, once the object's stored values are read (OnBeforePropertyAccess).
        /// </summary>
        public void Accept(IPropertiesVisitor visitor, Type storageType)
        {
            OnBeforePropertyAccess();
            foreach (PropDefinition definition in m_Manager.Definitions)
            {
                PropertyManager.PropertySpecDescriptor descriptor = m_Manager.GetPropertyDescriptor(definition.Name);
                visitor.Visit(new TypeDescriptorContext(descriptor, this), descriptor, m_Manager, storageType);
            }
        }

        public void DeserializeFromXml<TStorage>(string xml) where TStorage : IStringInitialize, new()
        {
            DeserializeFromXml<TStorage>(xml, (OutputMessages)null);
        }

        public void DeserializeFromXml<TStorage>(string xml, OutputMessages output) where TStorage : IStringInitialize, new()
        {
            if (string.IsNullOrEmpty(xml))
                return;
            DeserializeFromXml<TStorage>(new XPathDocument(new StringReader(xml)).CreateNavigator(), output);
        }

        public void DeserializeFromXml<TStorage>(XPathNavigator navigator) where TStorage : IStringInitialize, new()
        {
            DeserializeFromXml<TStorage>(navigator, null);
        }

        /// <summary>
        /// Reads the Property elements under the navigator (or the one it is on).
        /// </summary>
        public void DeserializeFromXml<TStorage>(XPathNavigator navigator, OutputMessages output) where TStorage : IStringInitialize, new()
        {
            List<StringProperty> properties = new List<StringProperty>();
            foreach (XPathNavigator property in navigator.Select("descendant-or-self::" + StringProperty.PROPERTY_TAG))
            {
                XPathNavigator name = property.SelectSingleNode("Name");
                XPathNavigator value = property.SelectSingleNode("Value");
                if (name != null)
                    properties.Add(new StringProperty(name.Value, value != null ? value.Value : null));
            }
            DeserializeFromXml<TStorage>(properties, output);
        }

        /// <summary>
        /// Sets each property from its text in the form of TStorage, without telling listeners. A
        /// name the object does not define, or a text its converter refuses, is reported as a
        /// warning and skipped.
        /// </summary>
        public void DeserializeFromXml<TStorage>(IEnumerable<StringProperty> properties, OutputMessages output) where TStorage : IStringInitialize, new()
        {
            foreach (StringProperty property in properties)
            {
                PropDefinition definition = GetPropertyDefinition(property.Name);
                if (definition == null)
                {
                    OnMissingPropertyDefinition(new PropDefinitionEventArgs(property.Name));
                    if (output != null)
                        output.Add(new OutputError("Unknown property '" + property.Name + "'", MessageLevel.Warning));
                    continue;
                }
                try
                {
                    object value = FromText<TStorage>(definition, property.Value);
                    if (BeforeDeserializeProperty != null)
                    {
                        PropertyEventArgs args = new PropertyEventArgs(property.Name, value);
                        BeforeDeserializeProperty(this, args);
                        if (args.Cancel)
                            continue;
                        value = args.Value;
                    }
                    SilentSetPropertyValue(property.Name, value);
                }
                catch (Exception e)
                {
                    if (e is FormatException || e is NotSupportedException || e is ArgumentException || e is InvalidCastException)
                    {
                        if (output != null)
                            output.Add(new OutputError("Invalid value for property '" + property.Name + "': " + e.Message, MessageLevel.Warning));
                    }
                    else
                    {
                        throw;
                    }
                }
            }
        }

        private object FromText<TStorage>(PropDefinition definition, string text) where TStorage : IStringInitialize, new()
        {
            TypeDescriptorContext context = new TypeDescriptorContext(m_Manager.GetPropertyDescriptor(definition.Name), this);
            return ConvertPropertyValueFromString<TStorage>(definition.PropertyType, definition.PropertyConverter, context, definition.Name, text);
        }

        /// <summary>
        /// The value in the text form of the storage kind: its converter's conversion to that
        /// kind, else its invariant text.
        /// </summary>
        public static string ConvertPropertyValueToString(Type propertyType, Type storageType, TypeConverter converter, ITypeDescriptorContext context, object value)
        {
            if (value == null)
                return null;
            if (converter != null && storageType != null && converter.CanConvertTo(context, storageType))
            {
                object stored = converter.ConvertTo(context, CultureInfo.InvariantCulture, value, storageType);
                return stored == null ? null : stored.ToString();
            }
            if (converter != null && converter.CanConvertTo(context, typeof(string)))
                return converter.ConvertToInvariantString(context, value);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The value read from its text in the form of TStorage: strings as they are, otherwise
        /// through the converter (from TStorage when it takes it, else from invariant text).
        /// </summary>
        public static object ConvertPropertyValueFromString<TStorage>(Type type, TypeConverter converter, TypeDescriptorContext context, string propName, string value) where TStorage : IStringInitialize, new()
        {
            if (type == null || type == typeof(string) || type == typeof(object))
                return value;
            if (converter == null)
                converter = TypeDescriptor.GetConverter(type);
            if (converter.CanConvertFrom(context, typeof(TStorage)))
            {
                TStorage stored = new TStorage();
                stored.Initialize(value);
                return converter.ConvertFrom(context, CultureInfo.InvariantCulture, stored);
            }
            return converter.ConvertFromInvariantString(context, value);
        }

        /// <summary>
        /// The value a text gives the property, read as stored text.
        /// </summary>
        public object GetPropertyValueFromString(string propName, string value)
        {
            return ConvertPropertyValueFromString<StringStorage>(propName, value);
        }

        public string ConvertPropertyValueToString<TStorage>(string propName, object value) where TStorage : IStringInitialize
        {
            PropDefinition definition = GetPropertyDefinition(propName);
            Type type = definition != null ? definition.PropertyType : (value != null ? value.GetType() : typeof(object));
            TypeConverter converter = definition != null ? definition.PropertyConverter : TypeDescriptor.GetConverter(type);
            return ConvertPropertyValueToString(type, typeof(TStorage), converter, new TypeDescriptorContext(m_Manager.GetPropertyDescriptor(propName), this), value);
        }

        public object ConvertPropertyValueFromString<TStorage>(string propName, string value) where TStorage : IStringInitialize, new()
        {
            PropDefinition definition = GetPropertyDefinition(propName);
            if (definition == null)
                return value;
            return FromText<TStorage>(definition, value);
        }

        public T ConvertPropertyValueFromString<TStorage, T>(string propName, string value) where TStorage : IStringInitialize, new()
        {
            object converted = ConvertPropertyValueFromString<TStorage>(propName, value);
            return converted is T ? (T)converted : default(T);
        }

        #endregion

        #region IExtendsProperties

        public PropertiesObject GetPropertiesObject()
        {
            return this;
        }

        public ICustomTypeDescriptor GetPropertiesExtender()
        {
            return this;
        }

        #endregion

        #region ICustomTypeDescriptor

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return m_Manager.GetClassName();
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return EventDescriptorCollection.Empty;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return EventDescriptorCollection.Empty;
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return m_Manager.GetProperties();
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return m_Manager.GetProperties(attributes);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return m_Manager;
        }

        #endregion
    }
}
