/*
 * Builds the set of property definitions for one object class. The definitions come from an XML
 * definition document (given as a file or an XmlDocument), from a named IDefinitionLoader, or from
 * direct AddDefinition calls. XML loading finds the Object node whose id matches the class and
 * walks its Main groups recursively. While it walks, it collects group flags and a
 * backslash-separated category path, and each Prop node becomes a PropDefinition. A prop that
 * matches a property of the base type is built from that type's PropertyDescriptor and marked
 * direct. The parent resolver is read before any group is loaded, so every definition receives it
 * when its resolvers are set. m_subGroups is shared state that grows and shrinks during the
 * recursion.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Diagnostics;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Drawing.Design;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Properties.Resources;
using System.Linq;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Exceptions;

namespace Jalnora.Common.Properties
{
	public class PropertiesDefinition : PropDefinitionCollection
	{
		/// <summary>
		/// Metadata Value names starting with this prefix become flags with the prefix stripped, so
		/// a name of "FlagHidden" yields the flag key "Hidden".
		/// </summary>
		public const string FLAG_PREFIX = "Flag";
		public const string CUSTOM_ATTRIBUTE = "CustomAttribute";
		public const string UI_TYPE_EDITOR = "UITypeEditor";
		public const string TYPE_CONVERTER = "TypeConverter";
		public const string PROPERTY_BIND = "PropertyBind";
		public const string ONLY_DEFAULT = "OnlyDefault";
		public const string ONLY_DEFAULT_IF_READONLY = "IfReadonly";
		public const string STORE_VALUE_BY_USER = "StoreValueByUser";
		public const string DONT_USE_HTML_DEFAULT = "DontUseHtmlDefault";
		public const string NOCACHEDEFAULT = "NoCacheDefault";
		public const string NOCACHEDEFAULT_NEVER = "Never";
		public const string NOCACHEVALUE = "NoCacheValue";
		public const string OLD_ID = "OldId";

		#region Factory

		/// <summary>
		/// Keyed by object class name only and guarded by locking the dictionary itself.
		/// </summary>
		private static Dictionary<string, PropertiesDefinition> m_Definitions = new Dictionary<string, PropertiesDefinition>();
		/// <summary>
		/// Definitions are cached per object class for the life of the process; a later call with a
		/// different loader for the same class gets the first definition back. The dictionary is
		/// locked, so concurrent first calls share one definition.
		/// </summary>
		public static PropertiesDefinition GetDefinition(string objClass, string loader)
		{
			PropertiesDefinition def;

			lock (m_Definitions)
			{
				if (!m_Definitions.TryGetValue(objClass, out def))
				{
					// The base type is null, so Load does no descriptor merging for cached
					// definitions.
					def = new PropertiesDefinition((System.Type)null, objClass, loader);
					m_Definitions[objClass] = def;
				}
			}

			return def;
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Set by Load and by the file constructor; LoadDirectProp compares its Name against a
		/// prop's ShouldSerialize text.
		/// </summary>
		private System.Type m_baseType;
		/// <summary>
		/// Taken from the ParentResolver metadata of the object node and null when that is absent;
		/// it is handed to SetResolvers for every loaded or merged definition.
		/// </summary>
		private IParentResolver m_parentResolver;

		public PropertiesDefinition(string propDefFileName, string objectClass)
			: this(propDefFileName, objectClass, (System.Type)null)
		{ }

		/// <summary>
		/// Goes through the ObjectClass setter, then loads with no base type, so no prop from this
		/// document is treated as direct.
		/// </summary>
		public PropertiesDefinition(XmlDocument document, string objectClass)
			: this(objectClass)
		{
			LoadFromDocument(objectClass, null, document);
		}

		/// <summary>
		/// Backslash-separated path of the group names being loaded, used as each prop's category;
		/// it starts empty, so a top group named A gives "\A".
		/// </summary>
		private string m_subGroups = "";
		public PropertiesDefinition(string objectClass)
		{
			ObjectClass = objectClass;
		}
		/// <summary>
		/// Resolves the loader type by name and creates it with its parameterless constructor,
		/// throwing ArgumentException when the type cannot be resolved or is not an
		/// IDefinitionLoader. Load assigns the class field directly, so the ObjectClass setter's
		/// context resolver lookup does not run on this path.
		/// </summary>
		public PropertiesDefinition(System.Type baseType, string objectClass, string loaderClassName)
		{
			System.Type loaderType = TypeLoader.GetType(loaderClassName);
			if (loaderType == null)
				throw new ArgumentException(string.Format("Unable to load definition loader type {0}", loaderClassName));

			IDefinitionLoader loader = Activator.CreateInstance(loaderType) as IDefinitionLoader;
			if (loader == null)
				throw new ArgumentException(string.Format("Unable to load type {0}", loaderClassName));

			this.Load(objectClass, loader, baseType);
		}

		public PropertiesDefinition(string objectClass, IDefinitionLoader loader, System.Type baseType)
		{
			this.Load(objectClass, loader, baseType);
		}

		public PropertiesDefinition(string propDefFileName, string objectClass, System.Type baseType)
		{
			ObjectClass = objectClass;
			m_baseType = baseType;

			LoadFromPropDefinition(propDefFileName, objectClass, baseType);
		}

		#endregion

		#region Methods

		public void AddDefinition(string name, System.Type type, object defaultValue)
		{
			AddDefinition(name, type, defaultValue, (System.Attribute[])null, null);
		}

		public void AddDefinition(string name, System.Type type, object defaultValue, params System.Attribute[] attributes)
		{
			AddDefinition(name, type, defaultValue, attributes, null);
		}

		/// <summary>
		/// A null default value or null attributes leave the new definition's own values in place;
		/// flags are added in the order given.
		/// </summary>
		public void AddDefinition(string name, System.Type type, object defaultValue, System.Attribute[] attributes, IEnumerable<KeyValuePair<string, string>> flags)
		{
			PropDefinition definition = new PropDefinition(name, type);

			if (defaultValue != null)
				definition.DefaultValue = defaultValue;
			if (attributes != null)
				definition.Attributes = attributes;

			if (flags != null)
				foreach (KeyValuePair<string, string> flag in flags)
					definition.AddFlag(flag.Key, flag.Value);

			Add(definition);
		}

		public void AddDefinition(string name, System.Type type, object defaultValue, System.Attribute[] attributes, params KeyValuePair<string, string>[] flags)
		{
			AddDefinition(name, type, defaultValue, attributes, (IEnumerable<KeyValuePair<string, string>>)flags);
		}

		/// <summary>
		/// Merges another definition set: names already present are skipped with a trace warning,
		/// and each added entry has its resolvers reset with this set's object class and parent
		/// resolver.
		/// </summary>
		public void AddDefinition(PropertiesDefinition definition)
		{
			foreach (PropDefinition def in definition)
			{
				if (!Contains(def.Name))
				{
					def.Resolvers.SetResolvers(this.m_ObjectClass, def, this.m_parentResolver);
					Add(def);
				}
				else
				{
					Trace.TraceWarning(string.Format("Property {0} already defined", def.Name));
				}
			}
		}

		public string ObjectClass
		{
			get { return m_ObjectClass; }
			// When no resolver factory is registered for the class, m_ContextResolver keeps
			// whatever value it had before.
			protected set
			{
				m_ObjectClass = value;
				IResolverFactory resolver = PropObjResolverFactory.GetResolver(m_ObjectClass);
				if (resolver != null)
					m_ContextResolver = resolver.GetContextResolver();
			}
		}

		/// <summary>
		/// The loader first fills the collection through Accept. Each base type property whose name
		/// matches a definition then overrides that definition's type and converter and marks it
		/// direct. DisplayName is replaced only while it still equals Name, and the editor only
		/// when none is set. A ShouldSerializeType of "true" forces serialization; any other text
		/// forces it only when it equals the property type's name ignoring case, so "int32" matches
		/// an Int32 property.
		/// </summary>
		private void Load(string objectClass, IDefinitionLoader loader, System.Type baseType)
		{
			m_ObjectClass = objectClass;
			m_baseType = baseType;
			loader.Accept(this);
			PropertyDescriptorGroup descriptors = null;
			if (baseType != null)
			{
				descriptors = new PropertyDescriptorGroup();
				descriptors.Add(TypeDescriptor.GetProperties(baseType));
			}
			if (descriptors != null)
			{
				foreach (PropertyDescriptor prop in descriptors.Properties)
				{
					PropDefinition def = this.GetPropDefinition(prop.Name);
					// Requires an exact, case-sensitive name match in addition to the lookup.
					if (def != null && def.Name == prop.Name)
					{
						def.IsDirect = true;
						System.Type propType = prop.PropertyType;
						def.TypeName = propType.AssemblyQualifiedName;
						def.ConverterTypeName = prop.Converter.GetType().AssemblyQualifiedName;
						if (def.DisplayName == def.Name)
							def.DisplayName = prop.DisplayName;

						if (string.IsNullOrEmpty(def.EditorTypeName))
						{
							object editor = prop.GetEditor(typeof(UITypeEditor));
							if (editor != null)
								def.EditorTypeName = editor.GetType().AssemblyQualifiedName;
						}
						if (!string.IsNullOrEmpty(def.ShouldSerializeType))
						{
							if (def.ShouldSerializeType == "true")
								def.ForceSerialization = true;
							else
								def.ForceSerialization = string.Compare(propType.Name, def.ShouldSerializeType, true) == 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// Any failure, including an unreadable file, malformed XML or a missing object node, is
		/// logged and rethrown as GxException with the original exception as the inner one.
		/// </summary>
		protected void LoadFromPropDefinition(string defFile, string defObject, System.Type baseType)
		{
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(defFile);
				LoadFromDocument(defObject, baseType, doc);
			}
			catch (Exception e)
			{
				ExceptionManager.LogException(e);
				throw new GxException(Messages.FormatErrorReadingPropDefinitionFromFile(defFile), e);
			}
		}

		private static IParentResolver GetParentResolver(XmlNode mainNode)
		{
			// Relative path, so only Metadata of the object's direct Group children is searched;
			// the first match wins.
			XmlNode node = mainNode.SelectSingleNode(@"Group/Metadata/Value[@name='ParentResolver']");
			if (node != null)
			{
				return (IParentResolver)Activator.CreateInstance(TypeLoader.GetType(node.InnerText));
			}
			return null;
		}

		private void LoadFromDocument(string defObject, System.Type baseType, XmlDocument doc)
		{
			string xPath = @"/Content/Object[@id='";
			xPath += defObject;
			xPath += @"']";
			XmlNode objectNode = doc.SelectSingleNode(xPath);
			// Thrown as a plain Exception; only the file path wraps it in GxException.
			if (objectNode == null)
				throw new Exception();
			// Only groups whose Type child has the text Main are loaded.
			XmlNodeList groups = objectNode.SelectNodes("Group[Type='Main']");
			m_parentResolver = GetParentResolver(objectNode);

			foreach (XmlNode group in groups)
			{
				// Descriptors are rebuilt for each top-level group, and each group starts a fresh
				// flag list, so flags never cross between top groups.
				PropertyDescriptorGroup descriptors = null;
				if (baseType != null)
				{
					descriptors = new PropertyDescriptorGroup();
					descriptors.Add(TypeDescriptor.GetProperties(baseType));
				}

				LoadGroup(group, descriptors, new List<KeyValuePair<string, string>>());
			}
		}

		/// <summary>
		/// Returns null when the child is absent, which lets callers fall back with ??; an empty
		/// element gives an empty string.
		/// </summary>
		protected static string GetText(XmlNode node, string subNode)
		{
			XmlNode result = node.SelectSingleNode(subNode);
			if (result == null)
				return null;
			return result.InnerText;
		}

		public static List<KeyValuePair<string, string>> GetGroupFlags(XmlNode group)
		{
			List<KeyValuePair<string, string>> flags = new List<KeyValuePair<string, string>>();
			foreach (XmlNode node in group.SelectNodes("Metadata/Value"))
			{
				XmlAttribute attr = node.Attributes["name"];
				if (attr != null)
				{
					if (attr.Value.StartsWith(FLAG_PREFIX))
						flags.Add(new KeyValuePair<string, string>(attr.Value.Substring(FLAG_PREFIX.Length), node.InnerText));
				}
			}
			return flags;
		}

		/// <summary>
		/// The group's own flags are appended to the list it received, and each prop and child
		/// group then gets its own copy, so siblings never see each other's additions. Props are
		/// loaded before child groups, and both the Children and Childs element names are read.
		/// With path "\A", entering group B gives "\A\B" for its props, and the final trim cuts it
		/// back to "\A".
		/// </summary>
		protected void LoadGroup(XmlNode group, PropertyDescriptorGroup baseProperties, List<KeyValuePair<string, string>> additionalFlags)
		{
			string name = GetText(group, "Name") ?? GetText(group, "Id");
			m_subGroups += @"\" + name;

			additionalFlags.AddRange(GetGroupFlags(group));
			foreach (XmlNode prop in group.SelectNodes(@"Children/Prop | Childs/Prop"))
				LoadProp(prop, m_subGroups, baseProperties, new List<KeyValuePair<string, string>>(additionalFlags));
			foreach (XmlNode childGroup in group.SelectNodes(@"Children/Group | Childs/Group"))
				LoadGroup(childGroup, baseProperties, new List<KeyValuePair<string, string>>(additionalFlags));

			m_subGroups = m_subGroups.Substring(0, m_subGroups.LastIndexOf(@"\"));
		}

		/// <summary>
		/// Name, type, converter and editor come from the descriptor, while the XML Name and
		/// Description override the display text and description. A default is converted with the
		/// invariant culture only if the converter accepts strings; otherwise it stays null. String
		/// properties take the raw text.
		/// </summary>
		protected void LoadDirectProp(XmlNode prop, string propCategory, PropertyDescriptor baseProperty, List<KeyValuePair<string, string>> additionalFlags)
		{
			string name = baseProperty.Name;
			System.Type type = baseProperty.PropertyType;
			TypeConverter converter = baseProperty.Converter;
			string converterTypeName = converter.GetType().AssemblyQualifiedName;
			string display = GetText(prop, "Name") ?? baseProperty.DisplayName;
			string desc = GetText(prop, "Description") ?? baseProperty.Description;

			string def = GetText(prop, "Default");
			object defValue = null;

			string editor = null;
			object editorObject = baseProperty.GetEditor(typeof(UITypeEditor));
			if (editorObject != null)
				editor = editorObject.GetType().AssemblyQualifiedName;

			if (type != typeof(string))
			{
				if (def != null && converter.CanConvertFrom(typeof(string)))
					defValue = converter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, def);
			}
			else
				defValue = def;

			PropDefinition propDef = new PropDefinition(name, type, propCategory, desc, defValue, editor, converterTypeName);
			LoadPropCommon(prop, display, propDef, additionalFlags);
			propDef.IsDirect = true;

			XmlNode shouldSerialize = prop.SelectSingleNode(@"Metadata/Value[@name='ShouldSerialize']");
			// Unlike Load, a non-"true" value here is compared with the base type's name rather
			// than the property's type.
			propDef.ForceSerialization = false;
			if (shouldSerialize != null)
			{
				propDef.ForceSerialization = shouldSerialize.InnerText == "true";
				if (!propDef.ForceSerialization && m_baseType != null)
					propDef.ForceSerialization = string.Compare(m_baseType.Name, shouldSerialize.InnerText, true) == 0;
			}
			Add(propDef);
		}

		/// <summary>
		/// The id comes from Alias, else Id. A matching base type property sends the prop to
		/// LoadDirectProp, and otherwise the Type text picks the property type. Dyn Combo, unknown
		/// types and a Custom type that cannot be resolved add no definition at all.
		/// </summary>
		protected void LoadProp(XmlNode prop, string propCategory, PropertyDescriptorGroup baseProperties, List<KeyValuePair<string, string>> additionalFlags)
		{
			string id = GetText(prop, "Alias") ?? GetText(prop, "Id");
			if (baseProperties != null)
			{
				PropertyDescriptor baseProp = baseProperties[id];
				if (baseProp != null)
				{
					LoadDirectProp(prop, propCategory, baseProp, additionalFlags);
					return;
				}
			}

			string type = GetText(prop, "Type");
			System.Type pType;
			TypeConverter customConverter = null;
			XmlNodeList values = prop.SelectNodes(@"Values/Value");
			object defValue = null;
			string def = GetText(prop, "Default");
			switch (type)
			{
				case "Dyn Combo":
					return;
				case "Combo Int":
					customConverter = new StandardValuesConverter();
					pType = typeof(int);
					// Every value id must parse as an int. With ids "1","2" and default "2" the
					// result is an int property with default 2; an id of "A" or a missing id
					// attribute is logged and the prop falls back to a string property with the
					// default "2".
					try
					{
						foreach (XmlNode value in values)
							int.Parse(value.Attributes["id"].Value);
						if (def != null)
							defValue = int.Parse(def);
					}
					catch (Exception e)
					{
						ExceptionManager.LogException(e);
						pType = typeof(string);
						defValue = def;
					}
					break;
				case "Combo":
					customConverter = new StandardValuesConverter();
					pType = typeof(string);
					defValue = def;
					break;
				case "Text":
					pType = typeof(string);
					break;
				case "Boolean":
					pType = typeof(bool);
					break;
				case "Integer":
					pType = typeof(int);
					break;
				case "Color":
					pType = typeof(System.Drawing.Color);
					break;
				case "Custom":
					string customTypeName = GetText(prop, "CustomType");
					pType = TypeLoader.GetType(customTypeName);
					if (pType != null)
						break;
					return;
				default:
					return;
			}

			// Combo types keep their StandardValuesConverter; every other type uses the converter
			// registered for it.
			if (customConverter == null)
				customConverter = TypeDescriptor.GetConverter(pType);

			string converterTypeName = customConverter.GetType().AssemblyQualifiedName;
			string editorTypeName = null;

			string name = GetText(prop, "Name") ?? id;
			// The description falls back to the display name, which itself falls back to the id.
			string desc = GetText(prop, "Description") ?? name;

			{
				// Applies only when a combo case did not already set the default. Non-string types
				// try a StringStorage conversion first and then a plain string conversion.
				if (defValue == null)
				{
					if (pType != typeof(string))
					{
						if (!string.IsNullOrEmpty(def))
						{
							if (customConverter.CanConvertFrom(typeof(StringStorage)))
								defValue = customConverter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, new StringStorage(def));
							else if (customConverter.CanConvertFrom(typeof(string)))
								defValue = customConverter.ConvertFrom(null, System.Globalization.CultureInfo.InvariantCulture, def);
						}
					}
					else
						defValue = def;
				}
			}

			PropDefinition propDef = new PropDefinition(id, pType, propCategory, desc, defValue, editorTypeName, converterTypeName);
			// When a non-empty default gave no value at load time but the converter accepts
			// strings, the text is converted again each time the default is requested.
			if (!string.IsNullOrEmpty(def) && defValue == null && customConverter != null && customConverter.CanConvertFrom(typeof(string)))
			{
				propDef.Resolvers.Add(new StringDefaultResolver(customConverter, def));
			}
			LoadPropCommon(prop, name, propDef, additionalFlags);
			Add(propDef);
		}

		/// <summary>
		/// Converts the stored text with a context built from the owner of the property bag, which
		/// must be a PropertyManager for the cast to succeed. It reports success only when the
		/// conversion yields a non-null value and declares no dependencies.
		/// </summary>
		class StringDefaultResolver : IDefaultResolver
		{
			TypeConverter m_converter;
			string m_value;

			internal StringDefaultResolver(TypeConverter converter, string stringValue)
			{
				m_converter = converter;
				m_value = stringValue;
			}

			#region IDefaultResolver Members

			public bool GetDefaultValue(IPropertyBag properties, out object value)
			{
				Jalnora.Common.Properties.TypeDescriptorContext typeContext = new TypeDescriptorContext(null, ((PropertyManager)properties).Owner);
				value = m_converter.ConvertFromInvariantString(typeContext, m_value);

				return value != null;
			}

			public string[] GetDependencies()
			{
				return null; 
			}
			#endregion
		}

		/// <summary>
		/// Resolvers are set before any flag is added. Inherited group flags come first, then the
		/// prop's own Flag metadata. CustomAttribute entries go through the factory and are skipped
		/// when it returns null. UITypeEditor and TypeConverter entries override the type names
		/// chosen earlier.
		/// </summary>
		private void LoadPropCommon(XmlNode prop, string propDisplay, PropDefinition def, List<KeyValuePair<string, string>> additionalFlags)
		{
			def.DisplayName = propDisplay;
			List<System.Attribute> atts = new List<System.Attribute>();

			if (prop.SelectSingleNode(@"Options/Option[@type='Password']") != null)
				atts.Add(IsPasswordAttribute.Instance);

			def.Resolvers.SetResolvers(this.m_ObjectClass, def, this.m_parentResolver);

			additionalFlags.ForEach(flag => def.AddFlag(flag.Key, flag.Value));

			XmlAttribute attr;
			foreach (XmlNode metadata in prop.SelectNodes(@"Metadata/Value"))
			{
				attr = metadata.Attributes["name"];
				if (attr != null)
				{
					 if (attr.Value.StartsWith(FLAG_PREFIX))
					 {
						 def.AddFlag(attr.Value.Substring(FLAG_PREFIX.Length), metadata.InnerText);
					 }
					 else if (attr.Value == CUSTOM_ATTRIBUTE)
					 {
						 System.Attribute customAttribute = CustomAttributeFactory.Create(metadata.InnerText);
						 if (customAttribute != null)
							 atts.Add(customAttribute);
					 }
					 else if (attr.Value == UI_TYPE_EDITOR)
					 {
						 def.EditorTypeName = metadata.InnerText;
					 }
					 else if (attr.Value == TYPE_CONVERTER)
					 {
						 def.ConverterTypeName = metadata.InnerText;
					 }
				}
			}
			// Replaces the definition's attributes outright with the collected list.
			def.Attributes = atts.ToArray();
		}

		/// <summary>
		/// Joins several descriptor collections. The indexer returns the first collection's match
		/// or null when none has it, and Properties lists every descriptor, duplicates included.
		/// </summary>
		protected class PropertyDescriptorGroup
		{
			private readonly List<PropertyDescriptorCollection> m_PropDescriptors;

			public PropertyDescriptorGroup()
			{
				m_PropDescriptors = new List<PropertyDescriptorCollection>();
			}

			public void Add(PropertyDescriptorCollection descColl)
			{
				m_PropDescriptors.Add(descColl);
			}

			public IEnumerable<PropertyDescriptor> Properties
			{
				get { return m_PropDescriptors.SelectMany(descColl => descColl.Cast<PropertyDescriptor>()); }
			}

			public PropertyDescriptor this[string propName]
			{
				get
				{
					return m_PropDescriptors.Select(descColl => descColl[propName])
											.FirstOrDefault(desc => desc != null);
				}
			}
		}
		#endregion
	}
}
