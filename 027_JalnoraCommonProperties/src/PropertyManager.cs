using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Keeps the property values of one owner against a set of definitions. A property never set
    /// reads as the default its resolvers give (else the definition's DefaultValue). The
    /// resolvers are asked with this manager as the bag, and their answers are cached here until
    /// a value changes.
    /// </summary>
    public class PropertyManager : IPropertyBag, ICustomTypeDescriptor
    {
        public static readonly Attribute[] EmptyAttributes = new Attribute[0];

        private readonly object m_Owner;
        private PropDefinitionCollection m_Definitions;
        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();
        private readonly Dictionary<string, ResolversCache.CacheValue> m_ResolversCache = new Dictionary<string, ResolversCache.CacheValue>();
        private readonly Dictionary<string, PropertySpecDescriptor.Data> m_DescriptorData = new Dictionary<string, PropertySpecDescriptor.Data>();
        private readonly HashSet<string> m_Hidden = new HashSet<string>();
        // The value each property had before its first change since the last ClearDirtyProperties.
        private readonly Dictionary<string, object> m_PreviousValues = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);

        public event PropertyValueChangedHandler PropertyValueChanged;

        public PropertyManager(object owner, PropDefinitionCollection definitions)
        {
            m_Owner = owner;
            m_Definitions = definitions ?? new PropDefinitionCollection();
        }

        /// <summary>
        /// The manager that keeps the properties of obj: its own, for a PropertiesObject, else a
        /// new one over no definitions.
        /// </summary>
        public static PropertyManager GetFrom(object obj)
        {
            PropertyManager manager = obj as PropertyManager;
            if (manager != null)
                return manager;
            PropertiesObject properties = obj as PropertiesObject;
            if (properties != null)
                return properties.Manager;
            return new PropertyManager(obj, null);
        }

        public object Owner
        {
            get { return m_Owner; }
        }

        /// <summary>
        /// The properties object whose values this manager keeps; null when the owner is another
        /// kind of object.
        /// </summary>
        public PropertiesObject PropertiesObject
        {
            get { return m_Owner as PropertiesObject; }
        }

        /// <summary>
        /// The names of the properties changed (with notification) since the last ClearDirtyProperties.
        /// </summary>
        public ICollection<string> DirtyPropertyNames
        {
            get { lock (m_PreviousValues) return new List<string>(m_PreviousValues.Keys); }
        }

        public void ClearDirtyProperties()
        {
            lock (m_PreviousValues)
                m_PreviousValues.Clear();
        }

        private void RecordPrevious(string propName, object oldValue)
        {
            lock (m_PreviousValues)
                if (!m_PreviousValues.ContainsKey(propName))
                    m_PreviousValues[propName] = oldValue;
        }

        /// <summary>
        /// The context the definitions' resolvers read (their context resolver's), or null.
        /// </summary>
        public IContext Context
        {
            get { return m_Definitions.ContextResolver != null ? m_Definitions.ContextResolver.Context : null; }
        }

        /// <summary>
        /// Values the resolvers keep for this bag (a dictionary by name).
        /// </summary>
        public object Tag { get; set; } = new Dictionary<string, object>();

        public PropDefinitionCollection Definitions
        {
            get { return m_Definitions; }
            set
            {
                m_Definitions = value ?? new PropDefinitionCollection();
                ClearCaches();
            }
        }

        internal IDictionary<string, ResolversCache.CacheValue> ResolversCache
        {
            get { return m_ResolversCache; }
        }

        public void ClearCaches()
        {
            lock (m_ResolversCache)
                m_ResolversCache.Clear();
            lock (m_DescriptorData)
                m_DescriptorData.Clear();
        }

        public PropDefinition GetPropertyDefinition(string propName)
        {
            return m_Definitions.GetPropDefinition(propName);
        }

        /// <summary>
        /// Every property definition of the manager, whether it applies to the owner now or not.
        /// </summary>
        public IEnumerable<PropDefinition> GetPropertiesDefinitions()
        {
            return m_Definitions;
        }

        public bool ContainsKey(string propName)
        {
            return m_Definitions.Contains(propName);
        }

        /// <summary>
        /// The bag of stored values itself, read without the descriptors' getters.
        /// </summary>
        public IPropertyBag Bag
        {
            get { return this; }
        }

        #region IPropertyBag

        public object GetPropertyValue(string propName)
        {
            object value;
            lock (m_Values)
            {
                if (m_Values.TryGetValue(propName, out value))
                    return value;
            }
            PropDefinition definition = GetPropertyDefinition(propName);
            return definition == null ? null : definition.GetDefaultValue(this);
        }

        public T GetPropertyValue<T>(string propName)
        {
            object value = GetPropertyValue(propName);
            if (value == null)
                return default(T);
            if (value is T)
                return (T)value;
            // An enumeration kept as its number (e.g. ControlType) is read as the enumeration.
            if (typeof(T).IsEnum && !(value is string))
                return (T)Enum.ToObject(typeof(T), value);
            return (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        public void SetPropertyValue(string propName, object value)
        {
            SetPropertyValue(propName, value, true);
        }

        /// <summary>
        /// Stores the value; with notify, the definition's after-set handlers and the
        /// PropertyValueChanged listeners are told.
        /// </summary>
        public void SetPropertyValue(string propName, object value, bool notify)
        {
            object oldValue = GetPropertyValue(propName);
            lock (m_Values)
                m_Values[propName] = value;
            ClearCaches();
            if (notify)
            {
                RecordPrevious(propName, oldValue);
                PropertyValueChangedArgs args = new PropertyValueChangedArgs(m_Owner, propName, value, oldValue);
                PropDefinition definition = GetPropertyDefinition(propName);
                if (definition != null)
                    definition.AfterSetValueHandler.OnAfterSetValueHandler(this, args);
                OnPropertyValueChanged(args);
            }
        }

        public void SilentSetPropertyValue(string propName, object value)
        {
            SetPropertyValue(propName, value, false);
        }

        public void SilentResetProperty(string propName)
        {
            ResetProperty(propName, false);
        }

        public bool ContainsDefinition(string propName)
        {
            return m_Definitions.Contains(propName);
        }

        /// <summary>
        /// Resets all the properties first and only then tells the handlers and listeners, so no
        /// resolver reads one of them while another still holds its old value.
        /// </summary>
        public void BulkResetProperties(params string[] propNames)
        {
            object[] oldValues = new object[propNames.Length];
            bool[] removed = new bool[propNames.Length];
            for (int i = 0; i < propNames.Length; i++)
                oldValues[i] = GetPropertyValue(propNames[i]);
            lock (m_Values)
                for (int i = 0; i < propNames.Length; i++)
                    removed[i] = m_Values.Remove(propNames[i]);
            ClearCaches();
            for (int i = 0; i < propNames.Length; i++)
            {
                if (!removed[i])
                    continue;
                RecordPrevious(propNames[i], oldValues[i]);
                PropertyValueChangedArgs args = new PropertyValueChangedArgs(m_Owner, propNames[i], GetPropertyValue(propNames[i]), oldValues[i]);
                PropDefinition definition = GetPropertyDefinition(propNames[i]);
                if (definition != null)
                    definition.AfterSetValueHandler.OnAfterResetValueHandler(this, args);
                OnPropertyValueChanged(args);
            }
        }

        public bool IsPropertyDefault(string propName)
        {
            lock (m_Values)
                return !m_Values.ContainsKey(propName);
        }

        public void ResetProperty(string propName)
        {
            ResetProperty(propName, true);
        }

        public void ResetProperty(string propName, bool notify)
        {
            object oldValue = GetPropertyValue(propName);
            bool removed;
            lock (m_Values)
                removed = m_Values.Remove(propName);
            if (!removed)
                return;
            ClearCaches();
            if (notify)
            {
                RecordPrevious(propName, oldValue);
                PropertyValueChangedArgs args = new PropertyValueChangedArgs(m_Owner, propName, GetPropertyValue(propName), oldValue);
                PropDefinition definition = GetPropertyDefinition(propName);
                if (definition != null)
                    definition.AfterSetValueHandler.OnAfterResetValueHandler(this, args);
                OnPropertyValueChanged(args);
            }
        }

        public void Reset()
        {
            lock (m_Values)
                m_Values.Clear();
            ClearCaches();
        }

        #endregion

        protected virtual void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            if (PropertyValueChanged != null)
                PropertyValueChanged(m_Owner, args);
        }

        /// <summary>
        /// The names of the properties set on this object (not at their default).
        /// </summary>
        public IEnumerable<string> StoredProperties
        {
            get
            {
                lock (m_Values)
                    return m_Values.Keys.ToArray();
            }
        }

        /// <summary>
        /// Whether the property is shown: its visibility rules allow it and SetVisible did not hide
        /// it.
        /// </summary>
        public bool IsVisible(string propName)
        {
            lock (m_Hidden)
            {
                if (m_Hidden.Contains(propName))
                    return false;
            }
            PropDefinition definition = GetPropertyDefinition(propName);
            return definition != null && definition.VisibleResolver.IsVisible(this);
        }

        /// <summary>
        /// Hides the property on this object (false), or lets its rules decide again (true).
        /// </summary>
        public void SetVisible(string propName, bool visible)
        {
            lock (m_Hidden)
            {
                if (visible)
                    m_Hidden.Remove(propName);
                else
                    m_Hidden.Add(propName);
            }
        }

        #region Descriptors

        public PropertySpecDescriptor GetPropertyDescriptor(string propName)
        {
            PropDefinition definition = GetPropertyDefinition(propName);
            return definition == null ? null : new PropertySpecDescriptor(this, definition);
        }

        /// <summary>
        /// One descriptor for each property that applies to the owner now.
        /// </summary>
        public IEnumerable<PropertySpecDescriptor> GetPropertiesDescriptors()
        {
            List<PropertySpecDescriptor> descriptors = new List<PropertySpecDescriptor>();
            foreach (PropDefinition definition in m_Definitions)
                if (definition.ApplyResolver.IsApplicable(this))
                    descriptors.Add(new PropertySpecDescriptor(this, definition));
            return descriptors;
        }

        #endregion

        #region ICustomTypeDescriptor

        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(m_Owner ?? this, true);
        }

        public string GetClassName()
        {
            return m_Definitions.ObjClass ?? TypeDescriptor.GetClassName(m_Owner ?? this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(m_Owner ?? this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(m_Owner ?? this, true);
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
            return TypeDescriptor.GetEditor(m_Owner ?? this, editorBaseType, true);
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
            return GetProperties(null);
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> visible = new List<PropertyDescriptor>();
            foreach (PropertySpecDescriptor descriptor in GetPropertiesDescriptors())
                if (IsVisible(descriptor.Name))
                    visible.Add(descriptor);
            return new PropertyDescriptorCollection(visible.ToArray());
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion

        /// <summary>
        /// Describes one property of one manager for property grids and converters.
        /// </summary>
        public class PropertySpecDescriptor : PropertyDescriptor
        {
            private readonly PropertyManager m_Manager;
            private readonly PropDefinition m_Definition;

            public PropertySpecDescriptor(PropertyManager manager, PropDefinition definition)
                : base(definition.Name, definition.Attributes)
            {
                m_Manager = manager;
                m_Definition = definition;
            }

            public PropDefinition Definition
            {
                get { return m_Definition; }
            }

            public PropertyManager Manager
            {
                get { return m_Manager; }
            }

            public CompositeResolver Resolvers
            {
                get { return m_Definition.Resolvers; }
            }

            public Attribute[] BaseAttributes
            {
                get { return m_Definition.Attributes; }
            }

            public object Value
            {
                get { return m_Manager.GetPropertyValue(Name); }
            }

            public bool IsDefaultValue
            {
                get { return m_Definition.IsDefaultValue(m_Manager); }
            }

            public bool IsApplicable
            {
                get { return m_Definition.ApplyResolver.IsApplicable(m_Manager); }
            }

            public bool IsValidValue(object value)
            {
                return m_Definition.ValidResolver.IsValid(m_Manager, value);
            }

            /// <summary>
            /// Whether the property's current value is valid.
            /// </summary>
            public bool HasValidValue
            {
                get { return IsValidValue(Value); }
            }

            public bool HasFlag(string flag)
            {
                return m_Definition.HasFlag(flag);
            }

            public bool HasFlag(string flag, out string value)
            {
                return m_Definition.HasFlag(flag, out value);
            }

            /// <summary>
            /// Whether the property has the flag with that value (compared ignoring case).
            /// </summary>
            public bool HasFlagValue(string flag, string value)
            {
                string flagValue;
                return m_Definition.HasFlag(flag, out flagValue) && string.Equals(flagValue, value, StringComparison.OrdinalIgnoreCase);
            }

            /// <summary>
            /// The value before the first change since the object was loaded or last cleaned;
            /// null when it has not changed.
            /// </summary>
            public object PreviousValue
            {
                get
                {
                    object value;
                    lock (m_Manager.m_PreviousValues)
                        return m_Manager.m_PreviousValues.TryGetValue(Name, out value) ? value : null;
                }
            }

            /// <summary>
            /// The name shown to the user in messages.
            /// </summary>
            public string FormattedDisplayName
            {
                get { return DisplayName; }
            }

            public IEnumerable<KeyValuePair<string, string>> Flags
            {
                get { return m_Definition.Flags; }
            }

            public override string DisplayName
            {
                get { return m_Definition.DisplayName ?? Name; }
            }

            public override string Category
            {
                get { return m_Definition.Category; }
            }

            public override string Description
            {
                get { return m_Definition.Description; }
            }

            public override TypeConverter Converter
            {
                get { return m_Definition.PropertyConverter; }
            }

            public override Type ComponentType
            {
                get { return m_Manager.Owner != null ? m_Manager.Owner.GetType() : typeof(PropertyManager); }
            }

            public override bool IsReadOnly
            {
                get { return m_Definition.ReadOnlyResolver.IsReadOnly(m_Manager); }
            }

            public override Type PropertyType
            {
                get { return m_Definition.PropertyType; }
            }

            public override bool CanResetValue(object component)
            {
                return m_Definition.CanResetValue(m_Manager) && !m_Manager.IsPropertyDefault(Name);
            }

            public override object GetValue(object component)
            {
                return m_Manager.GetPropertyValue(Name);
            }

            public override void ResetValue(object component)
            {
                m_Definition.ResetValue(m_Manager);
            }

            public override void SetValue(object component, object value)
            {
                m_Definition.SetValue(m_Manager, value);
            }

            public override bool ShouldSerializeValue(object component)
            {
                return m_Definition.ShouldSerializeValue(m_Manager);
            }

            /// <summary>
            /// What is kept for this property between changes of its value.
            /// </summary>
            public struct Data
            {
                public string CachedStringValue;
            }

            /// <summary>
            /// Holds the manager's descriptor data while a caller reads and rewrites it.
            /// </summary>
            public sealed class DisposableLock : IDisposable
            {
                private readonly PropertySpecDescriptor m_Descriptor;

                internal DisposableLock(PropertySpecDescriptor descriptor)
                {
                    m_Descriptor = descriptor;
                    Monitor.Enter(descriptor.m_Manager.m_DescriptorData);
                }

                public void Set(ref Data data)
                {
                    m_Descriptor.m_Manager.m_DescriptorData[m_Descriptor.Name] = data;
                }

                public void Dispose()
                {
                    Monitor.Exit(m_Descriptor.m_Manager.m_DescriptorData);
                }
            }

            /// <summary>
            /// A copy of the data kept for this property, under a lock through which it is written
            /// back.
            /// </summary>
            public DisposableLock GetData(out Data data)
            {
                DisposableLock l = new DisposableLock(this);
                m_Manager.m_DescriptorData.TryGetValue(Name, out data);
                return l;
            }
        }
    }
}
