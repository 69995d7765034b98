/*
 * Describes one property of a property bag: its name, type, display texts, default value,
 * converter and editor type names, string flags, and a composite resolver that answers validity,
 * visibility, default, read-only, allowed-value and localization questions. The type is held as an
 * assembly-qualified name until PropertyType first resolves it; after that the Type object is kept
 * and the name is dropped. Defaults are normalized so value types share cached boxed instances,
 * and string defaults are converted through the type's converter on first read. The
 * component-taking methods cast the component to IPropertyBag and route reads, writes, resets and
 * serialization checks through it, guarded by the OnlyDefault and ForceSerialization flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using Jalnora.Common.Diagnostics;
using System.Collections;
using Jalnora.Common.Helpers;
using System.Xml.Serialization;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Common.Framework.Resources;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.IO;

namespace Jalnora.Common.Properties
{
	public class PropDefinition
	{
		#region Variables

		/// <summary>
		/// Holds the normalized default, which may still be a string awaiting conversion until
		/// DefaultValue is first read.
		/// </summary>
		private object m_DefaultValue;
		private string m_Name, m_DisplayName, m_Description;
		private string m_Type;
		/// <summary>
		/// Created on the first AddFlag call; null means no flags, which HasFlag treats as absent.
		/// Keys are compared case-sensitively and stored without the "Flag" prefix.
		/// </summary>
		private IDictionary<string, string> m_MetaFlags;
        /// <summary>
        /// A single object implementing every resolver interface exposed below; created in the main
        /// constructor and replaced only by Clone.
        /// </summary>
        private CompositeResolver m_Resolvers;
        /// <summary>
        /// Null until CanResetValue first runs; after that the cached answer is returned even if
        /// the flags change.
        /// </summary>
        private bool? m_CanReset;

		private string m_ConverterTypeName, m_EditorTypeName;
		private Attribute[] m_Attributes;

        // estas propiedades se inicializan bajo demanda
        // en los casos en que se requiere construir a mano una definicion,
        // se usan estas propiedades en lugar del nombre de tipo
        private Type m_PropType;

        /// <summary>
        /// Shared boxed values returned by GetCachedValueType, so that bool defaults and zero int
        /// defaults reuse the same boxes instead of each allocating its own.
        /// </summary>
        private static readonly object BOOL_TRUE = true;
        private static readonly object BOOL_FALSE = false;
        private static readonly object INT_ZERO = 0;

		#endregion

		#region Constructors
		/// <summary>
		/// Every overload ends in the six-argument string constructor. The Type overloads pass the
		/// assembly-qualified name, and the overloads without a display name pass the name itself.
		/// </summary>
		public PropDefinition(string name, string type) : this(name, type, null, null, null) { }
        public PropDefinition(string name, Type type) : this(name, type.AssemblyQualifiedName, null, null, null) { }

        public PropDefinition(string name, string type, string category) : this(name, type, category, null, null) { }
        public PropDefinition(string name, Type type, string category) : this(name, type.AssemblyQualifiedName, category, null, null) { }

        public PropDefinition(string name, string type, string category, string description) : this(name, type, category, description, null) { }
        public PropDefinition(string name, Type type, string category, string description) : this(name, type.AssemblyQualifiedName, category, description, null) { }

        public PropDefinition(string name, string type, string category, string description, object defaultValue) : this(name, type, category, description, name, defaultValue) { }
        /// <summary>
        /// Name is assigned before DisplayName and Description because their setters compare
        /// against it. The type name is assigned before the default because GetSafeDefaultValue
        /// resolves PropertyType, which also clears m_Type. The resolver is created last, so
        /// setters that run during construction see a null resolver.
        /// </summary>
        public PropDefinition(string name, string type, string category, string description, string displayName, object defaultValue)
		{
            m_Name = StringCache.Get(name);
            m_Type = StringCache.Get(type);
            Category = category;
			DisplayName = displayName;
			Description = description;
			m_DefaultValue = GetSafeDefaultValue(defaultValue);
            m_Resolvers = new CompositeResolver(this);
		}

        public PropDefinition(string name, Type type, string category, string description, object defaultValue) : this(name, type.AssemblyQualifiedName, category, description, defaultValue) { }
        public PropDefinition(string name, Type type, string category, string description, string displayName, object defaultValue) : this(name, type.AssemblyQualifiedName, category, description, displayName, defaultValue) { }

		/// <summary>
		/// Editor and converter names go through their setters, so they are interned.
		/// </summary>
		public PropDefinition(string name, string type, string category, string description, object defaultValue, string editor, string typeConverter) : this(name, type, category, description, defaultValue) 
		{
			this.EditorTypeName = editor;
			this.ConverterTypeName = typeConverter;
		}
		public PropDefinition(string name, Type type, string category, string description, object defaultValue, string editor, string typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor, typeConverter) { }

		public PropDefinition(string name, string type, string category, string description, object defaultValue, Type editor, string typeConverter) : this(name, type, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter) { }
		public PropDefinition(string name, Type type, string category, string description, object defaultValue, Type editor, string typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter) { }

		public PropDefinition(string name, string type, string category, string description, object defaultValue, string editor, Type typeConverter) : this(name, type, category, description, defaultValue, editor, typeConverter.AssemblyQualifiedName) { }
		public PropDefinition(string name, Type type, string category, string description, object defaultValue, string editor, Type typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor, typeConverter.AssemblyQualifiedName) { }

        public PropDefinition(string name, string type, string category, string description, object defaultValue, Type editor, Type typeConverter) : this(name, type, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter.AssemblyQualifiedName) { }
        public PropDefinition(string name, Type type, string category, string description, object defaultValue, Type editor, Type typeConverter) : this(name, type.AssemblyQualifiedName, category, description, defaultValue, editor.AssemblyQualifiedName, typeConverter.AssemblyQualifiedName) { }
        #endregion

        #region Propiedades Resolvers
        /// <summary>
        /// The setter is private; Clone uses it to attach a copied resolver.
        /// </summary>
        public CompositeResolver Resolvers
        {
            get { return m_Resolvers; }
            private set { m_Resolvers = value; }
        }

        /// <summary>
        /// This property and the interface-typed properties below all return the same composite
        /// object, narrowed to one role.
        /// </summary>
        public IValidResolver ValidResolver { get { return m_Resolvers; } }

        public IVisibleResolver VisibleResolver { get { return m_Resolvers; } }

        public IDefaultResolver DefaultResolver { get { return m_Resolvers; } }

        public IReadOnlyResolver ReadOnlyResolver { get { return m_Resolvers; } }

        public IApplyResolver ApplyResolver { get { return m_Resolvers; } }

        public IValuesResolver ValuesResolver { get { return m_Resolvers; } }

        public IAfterSetValueHandler AfterSetValueHandler { get { return m_Resolvers; } }

        public IResourceManagerResolver ResourceManagerResolver { get { return m_Resolvers; } }
        #endregion

		public Attribute[] Attributes
		{
			get { return m_Attributes; }
			// Null or empty input is replaced by the shared PropertyManager.EmptyAttributes. Until
			// the setter runs, the getter returns null.
			set { m_Attributes = (value == null || value.Length == 0) ? PropertyManager.EmptyAttributes : value; }
		}

		public string Category { get; set; }

		public string ConverterTypeName
		{
			get { return m_ConverterTypeName; }
			// Interned so that many definitions naming the same converter share one string
			// instance.
			set { m_ConverterTypeName = (value != null) ? string.Intern(value) : null; }
		}

        public TypeConverter PropertyConverter
        {
            // Looked up again on every read from the resolved PropertyType, so it follows any
            // TypeName change.
            get { return TypeDescriptor.GetConverter(PropertyType); }
        }

		/// <summary>
		/// Reference types pass through unchanged, null included. Value types go through
		/// GetCachedValueType, so they never come back null.
		/// </summary>
		private object GetSafeDefaultValue(object defValue)
		{
            Type type = PropertyType;
            
            if (!type.IsValueType)
                return defValue;

            return GetCachedValueType(type, defValue);
		}

        /// <summary>
        /// For bool, anything other than a boxed true yields the shared false, null included. For
        /// int, null or 0 yields the shared zero, and any other value is returned as given (5 stays
        /// 5). Other value types return the value, or a new default instance when it is null; a
        /// null DateTime, for example, becomes DateTime.MinValue.
        /// </summary>
        public static object GetCachedValueType(Type valueType, object value)
        {
            if (valueType == typeof(bool))
                return (true.Equals(value)) ? BOOL_TRUE : BOOL_FALSE;
            else if (valueType == typeof(int))
                return (INT_ZERO.Equals(value ?? INT_ZERO)) ? INT_ZERO : value;

            return value ?? Activator.CreateInstance(valueType);
        }

		public object DefaultValue
		{
			get 
			{ 
                // Reapplies normalization so that a value-type definition whose stored default is
                // null still returns its type's default.
                if (m_DefaultValue == null)
                    DefaultValue = GetSafeDefaultValue(m_DefaultValue);

				// A string default for a non-string type, such as "5" for int, is converted once
				// and stored through the setter, so later reads return the int 5. A failed
				// conversion is swallowed and the string is kept, so the attempt repeats on each
				// read.
				if (m_DefaultValue is string && PropertyType != typeof(string) && PropertyConverter != null && PropertyConverter.CanConvertFrom(typeof(string)))
				{
					try
					{
						DefaultValue = PropertyConverter.ConvertFromString(m_DefaultValue.ToString());
					}
					catch { }
				}

                return m_DefaultValue; 
			}
			set { m_DefaultValue = GetSafeDefaultValue(value); }
		}

		public string Description
		{
			get { return m_Description; }
			set 
            {
                // A description equal to the localized display name is stored as empty. One equal
                // to the name reuses the name's string instance.
                m_Description = (value == DisplayName) ? "" : (value == m_Name) ? m_Name : value;
            }
		}

		public string EditorTypeName
		{
			get { return m_EditorTypeName; }
			set { m_EditorTypeName = (value != null) ? string.Intern(value) : null; }
		}

		public string Name
		{
			get { return m_Name; }
			set 
			{
                // Resolvers are told the old and new names before the change, so they can update
                // anything they key by name.
                if (m_Resolvers != null)
                    m_Resolvers.OnPropertyNameChanged(m_Name, value);
                m_Name = value;
			}
		}

		public string DisplayName
		{
			get 
            { 
                // The result is passed through the localized name cache using this definition's
                // resource manager resolver.
                string propName = string.IsNullOrEmpty(m_DisplayName) ? Name : m_DisplayName;
				return PropertiesResourcesCache.GetLocalizedName(propName, ResourceManagerResolver);
			}
			// Storing m_Name rather than value keeps a single string instance when the two are
			// equal.
			set { m_DisplayName = (value == m_Name) ? m_Name : value; }
		}

        public string TypeName
        {
            get
            {
                // Once PropertyType has resolved, m_Type is null and the name is rebuilt from the
                // Type.
                return (m_Type != null) ? m_Type : m_PropType.AssemblyQualifiedName;
            }
            set
            {
                // A different name drops the cached Type, so the next PropertyType read resolves
                // it again.
                if (value != m_Type)
                {
                    m_Type = value;
                    m_PropType = null;
                }
            }
        }

        public Type PropertyType
        {
            get
            {
                if (m_PropType == null)
                {
                    // Resolution is lazy and happens once per TypeName, so callers never receive
                    // null from this getter.
                    m_PropType = TypeLoader.GetType(TypeName);

                    //en caso de que no se resuelva el tipo, se vuelve a string.
                    if (m_PropType == null)
                        m_PropType = typeof(string);

                    // The name is dropped once the Type is held; TypeName then derives the name
                    // from the Type.
                    m_Type = null;
                }
                return m_PropType;
            }
        }

		/// <summary>
		/// Direct properties are serialized only when ForceSerialization is also set; see
		/// ShouldSerializeValue.
		/// </summary>
		public bool IsDirect 
		{
			get;
			set;
		}

		public bool ForceSerialization 
		{
			get;
			set;
		}

		public string ShouldSerializeType
		{
			get;
			set;
		}

		//los nombres de flags empiezan con "Flag", pero a las clases hay que pasarles el nombre sin "Flag"
		//Para evitar equivocaciones, eliminamos el prefijo que cuando definimos los flags
		public void AddFlag(string flag)
		{
			AddFlag(flag, string.Empty);
		}

		/// <summary>
		/// Both strings pass through StringCache before storage. Adding a flag that already exists
		/// replaces its value.
		/// </summary>
		public void AddFlag(string flag, string value)
		{
			// The "Vallevan" flag is silently ignored and never stored.
			switch (flag)
			{
				case "Vallevan": //No se guarda este flag, por posible compatibilidad con versiones anteriores!!
					return;
			}
			if (m_MetaFlags == null)
				m_MetaFlags = new Dictionary<string, string>();

			if (flag.StartsWith("Flag"))
				flag = flag.Substring("Flag".Length);

			m_MetaFlags[StringCache.Get(flag)] = StringCache.Get(value);
		}

        /// <summary>
        /// Reads the Categories flag as a colon-separated list, so "General:Advanced" gives two
        /// entries. Without the flag the sequence is empty.
        /// </summary>
        public IEnumerable<string> Categories
        {
            get
            {
                string categories;
                if (!HasFlag("Categories", out categories))
                    return Enumerable.Empty<string>();

                return categories.Split(':');
            }
        }

		public IEnumerable<KeyValuePair<string, string>> Flags
		{
			get { return (m_MetaFlags != null) ? m_MetaFlags.AsEnumerable() : Enumerable.Empty<KeyValuePair<string, string>>(); }
		}

		/// <summary>
		/// Unlike the overload with a value, this one does not strip a "Flag" prefix, so callers
		/// pass the stored name. While IgnoreStoreValueByUserFlag is set, StoreValueByUser is
		/// reported as absent.
		/// </summary>
		public bool HasFlag(string flag)
		{
			if (m_MetaFlags == null || IgnoreStoreValueByUserFlag && "StoreValueByUser" == flag)
                return false;

			return m_MetaFlags.ContainsKey(flag);
		}

        /// <summary>
        /// Esta propiedad esta para que los extras que quieran usar su propio serializador, la puedan usar.
        /// Reemplaza el comportamiento default de storevaluebyuser.
        /// </summary>
        public static bool IgnoreStoreValueByUserFlag;

		public bool HasFlag(string flag, out string value)
		{
            if (m_MetaFlags == null || IgnoreStoreValueByUserFlag && "StoreValueByUser" == flag)
            {
                value = String.Empty;
				return false;
            }

			//los nombres de flags empiezan con "Flag", pero a las clases hay que pasarles el nombre sin "Flag"
			//Para evitar equivocaciones, eliminamos el prefijo que cuando buscamos los valores
			if (flag.StartsWith("Flag"))
				flag = flag.Substring("Flag".Length);
			// When the flag is missing, TryGetValue leaves value null, whereas the early exit
			// above gives an empty string.
			return m_MetaFlags.TryGetValue(flag, out value); 
		}

		public override string ToString()
		{
			return Name;
		}

		public void SetParent(PropDefinitionCollection propDefinitions)
		{
		}

        /// <summary>
        /// The component is not consulted; the answer depends only on whether the CantReset flag
        /// was present at the first call.
        /// </summary>
        public virtual bool CanResetValue(object component)
        {
            if (m_CanReset.HasValue)
                return m_CanReset.Value;

            m_CanReset = !HasFlag("CantReset");
            return m_CanReset.Value;
        }

        /// <summary>
        /// With no OnlyDefault flag the result is false. Any other value, including the empty one
        /// from AddFlag(flag), makes the property always default. "IfReadonly" makes it default
        /// only while the read-only resolver reports the bag as read-only.
        /// </summary>
        public bool OnlyDefaultOn(IPropertyBag propertyBag)
        {
            string onlyDefaultOn;
            if (!HasFlag("OnlyDefault", out onlyDefaultOn))
                return false;

            return !onlyDefaultOn.Equals("IfReadonly") || ReadOnlyResolver.IsReadOnly(propertyBag);
        }

        public virtual bool IsDefaultValue(object component)
        {
            // The component must be an IPropertyBag; the cast throws otherwise, as it does in the
            // other component methods here.
            IPropertyBag store = (IPropertyBag)component;
            return OnlyDefaultOn(store) || store.IsPropertyDefault(Name);
        }

        public virtual object GetDefaultValue(object component)
        {
            object retDefValue;
            // The resolver's default wins when it supplies one; otherwise the definition's own
            // DefaultValue is used.
            if (!DefaultResolver.GetDefaultValue((IPropertyBag)component, out retDefValue))
            {
                return DefaultValue;
            }
            else
            {
                // Los defaults se transforman.
                // El default es un object!!
                if (retDefValue != null && retDefValue.GetType() != PropertyType && PropertyConverter.CanConvertFrom(retDefValue.GetType()))
                {
                    // A resolved default of another type that the converter accepts is converted
                    // with the component as context. The converter is given a StringStorage
                    // wrapping the value's text when it accepts one, and otherwise the raw object.
                    TypeDescriptorContext context = new TypeDescriptorContext(null, component);
                    if (PropertyConverter.CanConvertFrom(context, typeof(StringStorage)))
                    {
                        retDefValue = PropertyConverter.ConvertFrom(context, null, new StringStorage(retDefValue.ToString()));
                    }
                    else //Para casos especiales como ReferenceProperty
                    {
                        retDefValue = PropertyConverter.ConvertFrom(context, null, retDefValue);
                    }
                }
                // The result is normalized like any other default, so a null from the resolver
                // becomes the type's default for value types.
                return GetSafeDefaultValue(retDefValue);
            }
        }

        public virtual void ResetValue(object component)
        {
            IPropertyBag store = (IPropertyBag)component;
            store.ResetProperty(Name);
        }

        public virtual void SetValue(object component, object value)
        {
            IPropertyBag store = (IPropertyBag)component;
            // While only-default applies, writes are ignored.
            if (OnlyDefaultOn(store))
                return;
            
            store.SetPropertyValue(Name, value);
        }

        /// <summary>
        /// The checks run in order. The ForceSerialization flag always serializes and only-default
        /// never does. Otherwise a non-default value serializes unless IsDirect is set without the
        /// ForceSerialization property; IsDirect true with ForceSerialization false gives false for
        /// any value.
        /// </summary>
        public virtual bool ShouldSerializeValue(object component)
        {
            IPropertyBag store = (IPropertyBag)component;

            if (HasFlag("ForceSerialization"))
                return true;

            if (OnlyDefaultOn(store))
                return false;

            return (ForceSerialization || !IsDirect) && !IsDefaultValue(component);
        }

        public int GetStandardValuesCount(IPropertyBag store)
        {
            // Builds the full standard-value collection just to count it.
            return GetStandardValues(store).Count;
        }

        public TypeConverter.StandardValuesCollection GetStandardValues(IPropertyBag store)
        {
            // Only each item's Value is kept; names stay reachable through
            // GetStandardNameFromValue.
            List<object> values = Resolvers
                .GetValues(store)
                .Select(item => item.Value)
                .ToList();

            return new TypeConverter.StandardValuesCollection(values);
        }

        public object GetStandardValueFromName(string name)
        {
            return Resolvers.GetValueFromName(name);
        }

        public string GetStandardNameFromValue(object value)
        {
            return Resolvers.GetNameFromValue(value);
        }

		/// <returns>Si retorna <code>true</code>, la propiedad está oculta</returns>
		public bool IsHidden(PropDefinitionCollection definitions, IPropertyBag store)
		{
            // Visibility is decided by the resolvers against the store alone.
            return !Resolvers.IsVisible(store);
		}

        /// <summary>
        /// Builds a fresh definition from the resolved type and the current texts, then copies the
        /// remaining settings. The attribute array is shared, the resolvers are cloned and told
        /// about the new owner, and the flag dictionary is copied so later AddFlag calls on either
        /// side stay separate. The CanReset cache is not carried over and is recomputed on first
        /// use.
        /// </summary>
        public PropDefinition Clone()
        {
            PropDefinition newDef = new PropDefinition(Name, PropertyType, Category, Description, DisplayName, DefaultValue);
            newDef.ConverterTypeName = ConverterTypeName;
            newDef.EditorTypeName = EditorTypeName;
            newDef.IsDirect = IsDirect;
            newDef.ForceSerialization = ForceSerialization;
            newDef.ShouldSerializeType = ShouldSerializeType;
            newDef.Attributes = Attributes;

            newDef.Resolvers = Resolvers.Clone();
            newDef.Resolvers.OnDefinitionChanged(this, newDef);

            newDef.m_MetaFlags = (m_MetaFlags == null) ? null : new Dictionary<string, string>(m_MetaFlags);

            return newDef;
        }
    }
}
