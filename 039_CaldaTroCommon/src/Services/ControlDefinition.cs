/*
 * Describes a user control whose settings are read into this object by XML serialization, as the
 * XmlArrayItem attributes show. Most settings are file names that are combined with
 * DefinitionDirectory, so that directory must be set before any file-based getter runs.
 * Properties, events, methods, the XSLT transform, icons, theme extensions and export items are
 * each built on first request and cached in fields. GetPropertiesDefinition reads the properties
 * XML file, attaches value and flag-driven resolvers, and then adds standard properties that
 * depend on Platforms, ControlType and IncludeInControlInfo. Nested types expose method and event
 * names through the member-info interfaces, describe ordered actions, and serialize a string
 * dictionary as Property/Key/Value elements.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Xsl;
using System.Xml.Schema;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows.Forms.Design;
using System.Drawing;
using System.ComponentModel;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Common.Objects;
using System.Globalization;
using Jalnora.Architecture.Language.Helpers;
using Jalnora.Common.Framework.Exceptions;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Framework.IO;
using Jalnora.Architecture.Common.Services;
using System.Linq;
using Jalnora.Architecture.Language;

using Jalnora.Common.Properties;
using Jalnora.Common.Helpers.IO;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Parts;
using System.Collections;
using Jalnora.Common.Descriptors;
using Jalnora.Architecture.Common.Types.Samples;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Exceptions;

namespace CaldaTro.Common.Services
{
	#region ControlDefinition

	[Serializable]
	public class ControlDefinition
	{
        /// <summary>
        /// Flag names and values matched with PropDefinition.HasFlag and AddFlag. ProccessFlags and
        /// AddStdDefinitions below read several of them, for example Visible, Readonly, Scope,
        /// SetValueMethod and GetValueMethod.
        /// </summary>
        public const string SPEC_TYPE = "SpecDatatype";
		public const string SCOPE = "Scope";
		public const string RUNTIME_READONLY = "RunTimeReadonly";
        public const string NAMEPROPERTYNAME = "ControlName";
        public const string SETVALUEFLAG = "SetValueMethod";
        public const string GETVALUEFLAG = "GetValueMethod";
        public const string REFERENCETAG = "Reference";
        public const string SPECIFICABLE = "Specificable";
		public const string FORCE_DECLARATION = "ForceDeclaration";
		public const string NOSPECIFICABLE = "NoSpecify";
        public const string CONTROLINFOPROP = "ControlInfoProp";
        public const string DATASOURCETYPE = "DataSourceType";
        public const string WEBLAYOUTPROP = "WebLayoutProperty";
        public const string FlagTranslateString = "TranslatableString";
        public const string VISIBLE = "Visible";
        public const string READONLY = "Readonly";
        public const string HEIGHT = "Height";
        public const string WIDTH = "Width";
        public const string ISCOLUMN = "UserControlIsColumn";
        public const string SUPPORTTAG = "SupportProperty";
        /// <summary>
        /// Compared with ControlType, which is stored lowercased and trimmed. A type set as " Grid
        /// " therefore equals this value.
        /// </summary>
        public const string CONTROL_TYPE_GRID = "grid";

        /// <summary>
        /// Kept lowercase because AddExtraFlags lowercases each property name before the lookup.
        /// "Caption", "CAPTION" and "caption" all get the TranslatableString flag.
        /// </summary>
        private static readonly string[] s_TranslatableProperties = new string[] { "coltitle", "caption", "title", "invitemsg", "captionvalue" };

        /// <summary>
        /// An empty list makes AddExtraFlags treat the control as web layout. A list holding only
        /// "SmartDevices" makes AddStdDefinitions stop right after setting the context resolver.
        /// </summary>
        private List<string> m_Platforms = new List<string>();

        /// <summary>
        /// Platform-specific copies are exposed as properties. The property-building code here
        /// reads only the default ReferencedFiles, and only in AddStdDefinitions.
        /// </summary>
        private SupportFiles m_supportFiles = new SupportFiles();
        private SupportFiles m_ios_supportFiles = new SupportFiles();
        private SupportFiles m_android_supportFiles = new SupportFiles();
        private SupportFiles m_bb_supportFiles = new SupportFiles();

        private ReferencedFiles m_refFiles = new ReferencedFiles();
        private ReferencedFiles m_ios_refFiles = new ReferencedFiles();
        private ReferencedFiles m_android_refFiles = new ReferencedFiles();
        private ReferencedFiles m_bb_refFiles = new ReferencedFiles();

        private ConstructorInfo m_constructor = new ConstructorInfo();
        private List<string> m_eventNames = new List<string>();
		private List<string> m_Categories = new List<string>();
		private List<Action> m_actions = new List<Action>();
		/// <summary>
		/// Built once by GetEvents from the Events names. Names added to Events after that first
		/// call are not reflected.
		/// </summary>
		private List<IMemberInfo> m_events;
        /// <summary>
        /// Also the backing field of the serialized Methods list. It stays null until it is
        /// deserialized, set, or created empty by GetMethods.
        /// </summary>
        private List<MethodDefinition> m_methods;

        private Guid m_id;
		private string m_name;
		private string m_propDefinition;
		private string m_columnPropDefinition;
		private string m_showMethod;
		private string m_designRender;
		private string m_toolboxIcon;
		private Icon m_icon;
		private string m_html;
		private string m_description;
		private string m_definitionDirectory;
		private string m_objClass;
		private string m_columnObjClass;
        /// <summary>
        /// Cache for GetPropertiesDefinition. When no properties file name is set, the build
        /// returns null, so the build is tried again on every call.
        /// </summary>
        protected PropertiesDefinition m_propertiesDefinition;
        protected PropertiesDefinition m_columnPropertiesDefinition;
		/// <summary>
		/// Compiled XSLT, loaded from DesignRender once by GetTransform and then reused.
		/// </summary>
		private XslCompiledTransform m_transform = null;
		private bool m_resizeSupported;
		/// <summary>
		/// Starts true and is exposed read-only through ValidControl. It is protected, so derived
		/// classes can change it.
		/// </summary>
		protected bool m_validControl = true;
		private string m_widthPropName;
		private string m_heightPropName;
		/// <summary>
		/// Derived in the DefinitionDirectory setter, never set directly: the last folder name plus
		/// a backslash.
		/// </summary>
		private string m_resourceBaseDir;
		private string m_gxResources;
		private List<IExportItem> m_exportItems;
		private string m_jsRender;
        private bool m_includeInControlInfo = false;
        private bool m_ispublic = true;
		private string m_designerRenderHelper;
        private string m_resolverFactory;
        private string m_columnResolverFactory;
        private string m_controlType;
        /// <summary>
        /// Defaults to "0" when the serialized definition has no Version.
        /// </summary>
        private string m_version = "0";
        private IUserControlVersionConverter m_versionConverter;
        private DataSourceAllowed m_dataSourceAllowed;
        private string m_themeExtensionFile;
        /// <summary>
        /// Stays null until the first GetDefinitionForExtendedThemeClass call. Keys are a theme
        /// style name plus a platform suffix, "SDClassThemeStyle" or "ClassThemeStyle".
        /// </summary>
        private Dictionary<string, PropertiesDefinition> m_themeExtensionDefinitions;
        private string m_baseThemeClass;
        private List<string> m_customDataSourceNames = new List<string>();

        /// <summary>
        /// Lets a control name be turned into a SpecString. It adds a prefix and rewrites "&amp;"
        /// so the result holds no ampersand. Any other destination type is left to StringConverter.
        /// </summary>
        public class ControlNameConverter : StringConverter
        {
			public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
			{
                if (destinationType == typeof(SpecString))
                {
					return true;
				}
				return base.CanConvertTo(context, destinationType);
			}

			public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
			{
                if (destinationType == typeof(SpecString))
                {
					// For value "&Name", the text "Ctrl&Name" becomes "Ctrl_VAR_Name". A null
					// value formats as empty, giving "Ctrl".
					string str = string.Format("Ctrl{0}", value);
					str = str.Replace("&", "_VAR_");
					return new SpecString(str);
				}
				return base.ConvertTo(context, culture, value, destinationType);
			}
        }

		public string Author { get;set ;}
        public string VersionConverter { get;set ;}

        public string Version
        {
            get
            {
                return this.m_version;
            }
            set
            {
                this.m_version = value;
            }
        }
        public string BaseThemeClass
        {
            get
            {
                return this.m_baseThemeClass;
            }
            set
            {
                this.m_baseThemeClass = value;
            }
        }
        public string ThemeExtensions
        {
            get
            {
                return this.m_themeExtensionFile;
            }
            set
            {
                this.m_themeExtensionFile = value;
            }
        }
        /// <summary>
        /// Loads the theme extension file lazily on the first call. A style named "Fancy" with Web
        /// in Platforms is found under "FancyClassThemeStyle". An unknown key returns null instead
        /// of throwing.
        /// </summary>
        public PropertiesDefinition GetDefinitionForExtendedThemeClass(string themeClass)
        {
            if (m_themeExtensionDefinitions == null)
            {
                // After this call the dictionary is non-null even when no extension file exists,
                // so the ContainsKey below is valid.
                LoadThemeExtensionDefinitions();
            }
            if (m_themeExtensionDefinitions.ContainsKey(themeClass))
            {
                return m_themeExtensionDefinitions[themeClass];
            }
            return null;
        }
        public DataSourceAllowed DataSourceAllowed
        {
            get
            {
                return m_dataSourceAllowed;
            }
            set
            {
                m_dataSourceAllowed = value;
            }
        }
        /// <summary>
        /// Serialized as a list of CustomDataSource elements. The field starts as an empty list, so
        /// it is non-null unless the setter is given null.
        /// </summary>
        [XmlArrayItem(ElementName = "CustomDataSource")]
        public List<string> CustomDataSources
        {
            get
            {
                return m_customDataSourceNames;
            }
            set
            {
                m_customDataSourceNames = value;
            }
        }
        public bool ValidControl
        {
            get
            {
                return this.m_validControl;
            }
        }
        public bool AutoGrowSupported { get; set; }
        public string ResolverFactory
        {
            get
            {
                return this.m_resolverFactory;
            }
            set
            {
                this.m_resolverFactory = value;
            }
        }
        public string SDEditorRender { get; set; }
        public string ColumnResolverFactory
        {
            get
            {
                return this.m_columnResolverFactory;
            }
            set
            {
                this.m_columnResolverFactory = value;
            }
        }

		/// <summary>
		/// Internal, so external callers go through SetDefinitionDirectory and
		/// GetDefinitionDirectory.
		/// </summary>
		internal string DefinitionDirectory
		{
			get 
			{
				return m_definitionDirectory;
			}
			set 
			{
				m_definitionDirectory = value;
				// For "C:\Defs\MyCtrl" the resource base becomes "MyCtrl\". With no backslash,
				// LastIndexOf gives -1 and Substring(0) keeps the whole text, so "MyCtrl" becomes
				// "MyCtrl\". The setter needs a non-null value.
				int i = this.m_definitionDirectory.LastIndexOf("\\");
				this.m_resourceBaseDir = this.m_definitionDirectory.Substring(i + 1) + "\\";
			}
		}

        /// <summary>
        /// Public entry point for the internal DefinitionDirectory setter. It also recomputes
        /// ResourceBaseDirectory.
        /// </summary>
        public void SetDefinitionDirectory(string folder)
        {
            DefinitionDirectory = folder;
        }

		internal string ResourceBaseDirectory
		{
			get {return this.m_resourceBaseDir;}
		}

		internal bool HasActions()
		{
			return m_actions.Count > 0;
		}

		/// <summary>
		/// Orders actions by their Order value and moves colliding keys upward. The offset is not
		/// reset between actions, so orders 1, 1, 2 get keys 1, 2, 3, and orders 1, 1, 1 also get
		/// keys 1, 2, 3. When orders are equal, list position decides.
		/// </summary>
		internal SortedList<int, Action> GetSortedActions()
		{
			SortedList<int, Action> list =  new SortedList<int, Action>();

			int hash = 0;
			foreach(Action action in m_actions)
			{
				while (list.ContainsKey(action.Order + hash))
				{
					hash++;
				}

				list[action.Order + hash] = action;
			}

			return list;
		}

        /// <summary>
        /// Loads DefinitionDirectory combined with DesignRender only on the first call. It is
        /// virtual so a derived definition can supply its own transform.
        /// </summary>
        public virtual XslCompiledTransform GetTransform()
        {
            if (m_transform == null)
            {
                m_transform = new XslCompiledTransform();
                m_transform.Load(Path.Combine(m_definitionDirectory, m_designRender));
            }
            return m_transform;
        }

		public string GetDefinitionDirectory()
		{
			return this.DefinitionDirectory;
		}
		/// <summary>
		/// Each event name goes through the EventDefinition(string) constructor, which splits
		/// "Name(Type, Type)" into a name and parameters. That overload is chosen over the params
		/// one because C# prefers the non-expanded form.
		/// </summary>
		public List<IMemberInfo> GetEvents()
		{
			if (m_events == null)
			{
				m_events = new List<IMemberInfo>();
				foreach (string evtName in Events)
				{
					m_events.Add(new EventDefinition(evtName));
				}
			}
			return m_events;
		}
        /// <summary>
        /// Returns a new list on each call. Callers can add to or remove from the result without
        /// touching m_methods, while the MethodDefinition objects themselves are shared.
        /// </summary>
        public List<IMemberInfo> GetMethods()
        {
            if (m_methods == null)
            {
                m_methods = new List<MethodDefinition>() ;
            }

            List<IMemberInfo> list = new List<IMemberInfo>();
            foreach (IMemberInfo pem in m_methods)
            {
                list.Add(pem);
            }
            return list;
        }

		/// <summary>
		/// Yields the properties that have no Scope flag, plus those whose Scope is "runtime" in
		/// any casing. Properties scoped "designTime" are left out. This is an iterator, so the
		/// properties definition is only requested when enumeration starts.
		/// </summary>
		public IEnumerable<PropDefinition> GetRuntimeProperties()
		{
			foreach (PropDefinition prop in GetPropertiesDefinition())
			{
				string scopeValue;
				if (!prop.HasFlag(ControlDefinition.SCOPE, out scopeValue) || string.Compare(scopeValue, "runtime", StringComparison.InvariantCultureIgnoreCase) == 0)
				{
					yield return prop;
				}
			}
		}

		/// <summary>
		/// Runs AddExtraFlags after AddStdDefinitions, so standard properties such as CaptionValue
		/// also get the WebLayoutProperty and TranslatableString flags. AddStdDefinitions works on
		/// m_propertiesDefinition directly, so it must run after the field is assigned.
		/// </summary>
		public virtual PropertiesDefinition GetPropertiesDefinition()
		{
			if (m_propertiesDefinition == null)
			{
				m_propertiesDefinition = CreatePropertiesDefinition(this.ResolverFactory, this.DefinitionDirectory, this.ObjClass, this.PropertiesDefinition);
				if (m_propertiesDefinition != null)
				{
					this.AddStdDefinitions();
				}
                AddExtraFlags(m_propertiesDefinition);
			}
			return m_propertiesDefinition;
		}

		/// <summary>
		/// Same build as the main definition but for the column file and class. No standard
		/// definitions are added, only the extra flags.
		/// </summary>
		public PropertiesDefinition GetColumnPropertiesDefinition()
		{
			if (m_columnPropertiesDefinition == null)
			{
                m_columnPropertiesDefinition = CreatePropertiesDefinition(this.ColumnResolverFactory, this.DefinitionDirectory, this.ColumnObjClass, this.ColumnPropertiesDefinition);
				this.AddExtraFlags(m_columnPropertiesDefinition);
			}
			return m_columnPropertiesDefinition;
		}

        /// <summary>
        /// Adds flags with an empty value and leaves any flag a property already has unchanged.
        /// Calling it twice on the same definition adds nothing new. A null definition is ignored.
        /// </summary>
        public void AddExtraFlags(PropertiesDefinition propertiesDefinition)
        {
            if (propertiesDefinition == null)
            {
                return;
            }
            // A control with no platforms listed counts as web layout. So do controls that list
            // "WebLayout" among others.
            if (this.Platforms.Count == 0 || this.Platforms.Contains("WebLayout"))
            {
                foreach (PropDefinition prop in propertiesDefinition)
                {
                    if (!prop.HasFlag(WEBLAYOUTPROP))
                    {
                        prop.AddFlag(WEBLAYOUTPROP, "");
                    }
                }
            }

            foreach (PropDefinition prop in propertiesDefinition)
            {
                if (s_TranslatableProperties.Contains(prop.Name.ToLower()) && !prop.HasFlag(FlagTranslateString))
                {
                    prop.AddFlag(FlagTranslateString, "");
                }
            }
        }

        /// <summary>
        /// Creates the version converter from the VersionConverter type name. Nothing in this class
        /// calls it, so callers must invoke it themselves. A type that cannot be loaded or created,
        /// or that does not implement IUserControlVersionConverter, leaves the converter null
        /// without raising an error.
        /// </summary>
        public void ActivateCustomTypes()
        {
            if (!string.IsNullOrEmpty(this.VersionConverter))
            {
                try
                {
                    Type typeDef = TypeLoader.GetType(this.VersionConverter);
                    if (typeDef != null)
                    {
                        this.m_versionConverter = Activator.CreateInstance(typeDef) as IUserControlVersionConverter;
                    }
                }
                catch
                {
                }
            }
        }
        /// <summary>
        /// Cache for ResolverFactoryInstance. XmlIgnore keeps it out of the serialized definition.
        /// </summary>
        [XmlIgnore()]
        private IResolverFactory m_resolverFactoryInstance;
        [XmlIgnore()]
        public IResolverFactory ResolverFactoryInstance
        {
            get
            {
                // Creation is attempted only while the cache is empty and a type name is set. Any
                // failure is swallowed, so a failed attempt is repeated on the next access.
                if (this.m_resolverFactoryInstance == null && !string.IsNullOrEmpty(this.m_resolverFactory))
                {
                    try
                    {
                        Type typeDef = TypeLoader.GetType(m_resolverFactory);
                        if (typeDef != null)
                        {
                            object o = Activator.CreateInstance(typeDef);
                            if (o is IResolverFactory)
                            {
                                this.m_resolverFactoryInstance = (IResolverFactory)o;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return this.m_resolverFactoryInstance;
            }
        }

        /// <summary>
        /// Unlike ResolverFactoryInstance, nothing is cached here. Every access loads the type and
        /// creates a new renderer, or returns null on failure or when SDEditorRender is empty.
        /// </summary>
        [XmlIgnore()]
        public IUserControlSDEditorRender SDEditorRenderInstance
        {
            get
            {
                if (!string.IsNullOrEmpty(this.SDEditorRender))
                {
                    try
                    {
                        Type typeDef = TypeLoader.GetType(SDEditorRender);
                        if (typeDef != null)
                        {
                            object o = Activator.CreateInstance(typeDef);
                            if (o is IUserControlSDEditorRender)
                            {
                                return (IUserControlSDEditorRender)o;
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                return null;
            }
        }
        [XmlIgnore()]
        public IUserControlValidResolver UserControlResolverFactory
        {
            get
            {
                // Reuses the cached resolver factory instance. It is returned only when it also
                // implements IUserControlValidResolver.
                if (this.ResolverFactoryInstance is IUserControlValidResolver)
                {
                    return (IUserControlValidResolver)this.ResolverFactoryInstance;
                }
                return null;
            }
        }
        /// <summary>
        /// Returns null only when no file name is given. A missing file gives an empty definition
        /// for objClass. Before the file is read, a resolver factory named by resolverFactory is
        /// registered under objClass. Errors while loading or creating that factory are ignored.
        /// </summary>
        private static PropertiesDefinition CreatePropertiesDefinition(string resolverFactory, string definitionDirectory, string objClass, string propertiesDefinitionFileName)
        {
            if (propertiesDefinitionFileName == null)
            {
                return null;
            }

            if (!string.IsNullOrEmpty(resolverFactory))
            {
                try
                {
                    Type typeDef = TypeLoader.GetType(resolverFactory);
                    if (typeDef != null)
                    {
                        object o = Activator.CreateInstance(typeDef);
                        if (o is Jalnora.Common.Properties.IResolverFactory)
                        {
                            PropObjResolverFactory.AddResolverFactory(objClass, (Jalnora.Common.Properties.IResolverFactory)o);
                        }
                    }
                }
                catch
                {
                }
            }

            string file = Path.Combine(definitionDirectory, propertiesDefinitionFileName);
            if (!File.Exists(file))
            {
                return new PropertiesDefinition(objClass);
            }

            // For an existing file: build from the file, set the context resolver, attach combo
            // value lists from the same XML, then turn flags into resolvers. ProccessStdValues
            // needs the properties already created, because LoadProp looks them up by name.
            PropertiesDefinition propertiesDefinition = new PropertiesDefinition(file, objClass);
            propertiesDefinition.ContextResolver = new ControlsContextResolver();
            ProccessStdValues(propertiesDefinition, file, objClass);
            ProccessFlags(propertiesDefinition);

            return propertiesDefinition;
        }

        /// <summary>
        /// Returns true only when ThemeExtensions is set and the combined file exists. When the
        /// file is missing, fileName still holds the combined path. When ThemeExtensions is unset,
        /// fileName is empty.
        /// </summary>
        public bool HasThemeExtensionFileName(out string fileName)
        {
            fileName = string.Empty;
            if (!string.IsNullOrEmpty(this.m_themeExtensionFile))
            {
                fileName = Path.Combine(this.m_definitionDirectory, this.m_themeExtensionFile);
                return File.Exists(fileName);
            }
            return false;
        }

        private void LoadThemeExtensionDefinitions()
        {
            // Assigned before the file is read. If loading throws, the dictionary stays empty, and
            // later lookups return null without trying again.
            m_themeExtensionDefinitions = new Dictionary<string, PropertiesDefinition>();
            string themeExtensionsFile;
            if (this.HasThemeExtensionFileName(out themeExtensionsFile))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // Clearing the resolver stops the document from fetching external resources that
                // the theme file refers to.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(themeExtensionsFile);
                
                foreach (XmlNode xmlTheme in xmlDoc.DocumentElement.SelectNodes("PredefinedThemeStyles/ThemeStyle"))
                {
                    // Name and Type must be present on every ThemeStyle, since the indexer returns
                    // null for a missing attribute. Optional attributes go through GetAttValue,
                    // which yields an empty string.
                    string name = xmlTheme.Attributes["Name"].Value;
                    string themeType = xmlTheme.Attributes["Type"].Value;
                    if (themeType == "UcClass")
                    {
                        string definitionFile = this.GetAttValue(xmlTheme, "Definition");
                        if (!string.IsNullOrEmpty(definitionFile))
                        {
                            definitionFile = Path.Combine(DefinitionDirectory, definitionFile);
                            if (File.Exists(definitionFile))
                            {

                                /* Web and SD classes can use Web extended style definitions so the definitions for both of them are the same. */
                                foreach (string platform in this.Platforms)
                                {
                                    // A new definition is read from the file for each platform, so
                                    // the SmartDevices and Web keys never share one object. For a
                                    // platform other than those two, nothing is stored in the
                                    // dictionary.
                                    PropertiesDefinition properties = new PropertiesDefinition(definitionFile, name);
                                    ProccessStdValues(properties, definitionFile, name);
                                    ProccessFlags(properties);
                                    // Re-read on each pass so the suffix added for one platform
                                    // does not carry over to the next. For Extends "Base" the name
                                    // is "BaseSDClassThemeStyle" on SmartDevices and
                                    // "BaseClassThemeStyle" on Web.
                                    string definition = this.GetAttValue(xmlTheme, "Extends");
                                    if (platform == "SmartDevices")
                                    {
                                        if (!string.IsNullOrEmpty(definition))
                                        {
                                            definition += "SDClassThemeStyle";
                                        }
                                        m_themeExtensionDefinitions[name + "SDClassThemeStyle"] = properties;
                                    }
                                    else if (platform == "Web")
                                    {
                                        if (!string.IsNullOrEmpty(definition))
                                        {
                                            definition += "ClassThemeStyle";
                                        }
                                        m_themeExtensionDefinitions[name + "ClassThemeStyle"] = properties;
                                    }
                                    if (!string.IsNullOrEmpty(definition))
                                    {
                                        // With Extends "Base" on Web, this loads
                                        // "CaldaTro.Resolvers.BaseClassThemeStyleDefinitionLoader,
                                        // CaldaTro.Resolvers". For SmartDevices the
                                        // suffix is "SDClassThemeStyle" instead.
                                        string classToLoad = string.Format("CaldaTro.Resolvers.{0}DefinitionLoader, CaldaTro.Resolvers", definition);
                                        // The extended definition is filled by the loader class
                                        // named in classToLoad and then filtered. Entries in the
                                        // comma list are lowercased but not trimmed, so in "a, b"
                                        // the second entry is " b". A property is copied only if
                                        // neither its name nor its display name appears in the
                                        // list.
                                        PropertiesDefinition extended = new PropertiesDefinition(null, name, classToLoad);
                                        string remove = this.GetAttValue(xmlTheme, "Remove");
                                        if (!string.IsNullOrEmpty(remove))
                                        {
                                            List<string> flagsToRemove = new List<string>(remove.ToLower().Split(new char[] { ',' }));
                                            foreach (PropDefinition def in extended)
                                            {
                                                if (!flagsToRemove.Contains(def.Name.ToLower()) &&
                                                    !flagsToRemove.Contains(def.DisplayName.ToLower()))
                                                {
                                                    properties.Add(def);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // With no Remove attribute, the loader is created
                                            // directly and adds its properties to the platform's
                                            // definition through Accept.
                                            Type typeDef = TypeLoader.GetType(classToLoad);
                                            IDefinitionLoader l = Activator.CreateInstance(typeDef) as IDefinitionLoader;
                                            l.Accept(properties);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// A missing attribute returns an empty string, not null. Callers therefore test with
        /// string.IsNullOrEmpty.
        /// </summary>
        private string GetAttValue(XmlNode node, string name)
        {
            XmlAttribute att = node.Attributes[name];
            return att != null ? att.Value : string.Empty;
        }

		private static void ProccessStdValues(PropertiesDefinition propertiesDefinition, string file, string defObject)
		{
			try
			{
				XmlDocument obj = new XmlDocument();
				obj.XmlResolver = null;
				obj.Load(file);
				string xp = "/Content/Object[@id='";
				xp += defObject;
				xp += "']";
				XmlNode nGroup = obj.SelectSingleNode(xp);
				if (nGroup == null)
				{
					throw new Exception();
				}
				XmlNodeList nodeGroups = nGroup.SelectNodes("Group[Type='Main']");
				foreach (XmlNode group in nodeGroups)
				{
					LoadGroup(propertiesDefinition, group, string.Empty);
				}
			}
			catch (Exception exception)
			{
                ExceptionManager.LogException(exception);
                throw new Exception("Error reading property definitions from " + file, exception);
			}
		}
		/// <summary>
		/// Builds a backslash-separated category path from each group's Name, or its Id when Name
		/// is missing. A top group "General" gives "\General", and its subgroup "Look" gives
		/// "\General\Look". Both "Childs" and "Children" container names are accepted.
		/// </summary>
		private static void LoadGroup(PropertiesDefinition propertiesDefinition, XmlNode group, string subGroups)
		{
			string groupName = GetText(group, "Name");
			if (groupName == null)
			{
				groupName = GetText(group, "Id");
			}
			subGroups = subGroups + "\\" + groupName;
            foreach (XmlNode prop in group.SelectNodes("Childs/Prop|Children/Prop"))
            {
                LoadProp(propertiesDefinition, prop, subGroups);
            }
            foreach (XmlNode subGroup in group.SelectNodes("Childs/Group|Children/Group"))
            {
                LoadGroup(propertiesDefinition, subGroup, subGroups);
            }
		}
		/// <summary>
		/// Only Combo and Combo Int properties are handled here. Their Values/Value entries are
		/// collected into one ValuesResolver using the id and desc attributes. The property is
		/// found by Alias, falling back to Id, and must already exist in the definition.
		/// </summary>
		private static void LoadProp(PropertiesDefinition propertiesDefinition, XmlNode prop, string propCategory)
		{
			string propName = GetText(prop, "Alias");
			if (propName == null)
			{
				propName = GetText(prop, "Id");
			}
			string type = GetText(prop, "Type");
			if ((type == "Combo") || (type == "Combo Int"))
			{
				XmlNodeList propertyValues = prop.SelectNodes("Values/Value");
				PropDefinition def1 = propertiesDefinition.GetPropDefinition(propName);
				ValuesResolver resolver = ControlsResolversFactory.CreateValuesResolvers();
				foreach (XmlNode val in propertyValues)
				{
					resolver.AddValue(val.Attributes["id"].Value, val.Attributes["desc"].Value);
				}
				def1.Resolvers.Add(resolver);
			}
		}
		/// <summary>
		/// Returns null when the child is missing. This lets callers fall back, for example from
		/// Name to Id, while an empty element still counts as present.
		/// </summary>
		private static string GetText(XmlNode node, string subNode)
		{
			XmlNode inNode = node.SelectSingleNode(subNode);
			if (inNode == null)
			{
				return null;
			}
			return inNode.InnerText;
		}

        /// <summary>
        /// Turns flag values into resolvers: Visible "false" hides the property, Readonly "true"
        /// locks it, and Scope limits it to run time or design time. SetValueMethod and
        /// GetValueMethod each create a hidden companion property. Companions are collected first
        /// and appended after the loop, so the definition being enumerated is not changed while it
        /// is enumerated.
        /// </summary>
        private static void ProccessFlags(PropertiesDefinition propertiesDefinition)
        {
            if (propertiesDefinition == null)
            {
                return;
            }

            List<PropDefinition> moreProps = new List<PropDefinition>();
            foreach (PropDefinition def in propertiesDefinition)
            {
                string vFlag;
                if (def.HasFlag(VISIBLE, out vFlag) && string.Compare(vFlag, "false", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    def.Resolvers.Add(ControlsResolversFactory.NoVisible);
                }
                if (def.HasFlag(READONLY, out vFlag) && string.Compare(vFlag, "true", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    def.Resolvers.Add(ControlsResolversFactory.ReadOnly);
                }

                if (def.HasFlag(SCOPE, out vFlag))
                {
                    if (string.Compare(vFlag, "runtime", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        def.Resolvers.Add(ControlsResolversFactory.RunTimeOnlyApply);
                    }
                    else if (string.Compare(vFlag, "designTime", StringComparison.InvariantCultureIgnoreCase) == 0)
                    {
                        def.Resolvers.Add(ControlsResolversFactory.DesignTimeOnlyApply);
                    }
                }
                if (def.HasFlag(SETVALUEFLAG, out vFlag))
                {
                    // For a property "Text" with display name "Text", this creates the hidden,
                    // run-time read-only property "SetText" carrying the flag's value. The
                    // original property is marked with the Reference flag.
                    string name = string.Format("Set{0}", def.Name);
                    string dname = string.Format("Set{0}", def.DisplayName);
                    PropDefinition propDef = new PropDefinition(name, typeof(string), "General", dname, dname, vFlag);
                    propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
                    propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
                    propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
                    def.AddFlag(ControlDefinition.REFERENCETAG, "");
                    moreProps.Add(propDef);
                }
                if (def.HasFlag(GETVALUEFLAG, out vFlag))
                {
                    string name = string.Format("Get{0}", def.Name);
                    string dname = string.Format("Get{0}", def.DisplayName);
                    PropDefinition propDef = new PropDefinition(name, typeof(string), "General", dname, dname, vFlag);
                    propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
                    propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
                    propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
                    // Guarded because a property that has both Set and Get flags already received
                    // Reference in the Set branch.
                    if (!def.HasFlag(ControlDefinition.REFERENCETAG))
                    {
                        def.AddFlag(ControlDefinition.REFERENCETAG, "");
                    }
                    moreProps.Add(propDef);
                }
                if (def.HasFlag(DATASOURCETYPE, out vFlag))
                {
                    // The DataSourceType flag value picks which apply resolver the factory
                    // returns.
                    def.Resolvers.Add(ControlsResolversFactory.GetDataSourceTypeBasedApplyResolver(vFlag));
                }
            }
            foreach (PropDefinition def in moreProps)
            {
                propertiesDefinition.Add(def);
            }
        }

		/// <summary>
		/// Adds standard properties in a fixed sequence. A control whose only platform is
		/// SmartDevices gets just the context resolver. Grid controls get neither the name nor the
		/// control-info block. Every other control then gets a "visible" property if missing,
		/// hidden metadata properties and support-file lists. It writes to m_propertiesDefinition,
		/// so that field must already be non-null.
		/// </summary>
		private void AddStdDefinitions()
		{
            m_propertiesDefinition.ContextResolver = new ControlsContextResolver();
            
			bool isSDControl = this.Platforms.Contains("SmartDevices");
			// SmartDevices alongside another platform still goes through the full set.
			if (isSDControl && this.Platforms.Count == 1)
			{
				return;
			}
            PropDefinition propDef;
            PropertiesDefinition definitions = null;
            if (!IncludeInControlInfo && this.ControlType != CONTROL_TYPE_GRID)
            {
                // Controls outside control info get a plain design-time ControlName, checked by
                // the name validator. Controls inside control info get ControlName from the shared
                // attribute definitions below.
                AddProperty(NAMEPROPERTYNAME, null, ControlsResolversFactory.DesignTimeOnlyApply, ControlsResolversFactory.ControlNameValidResolver);
            }
            else if (this.ControlType != CONTROL_TYPE_GRID)
            {
                try
                {
                    definitions = new PropertiesDefinition(Path.Combine(PathHelper.DefinitionsPath, "AttDefinition.xml"), "ATT");
                }
                catch
                {
                }
                // Each shared property is cloned before flags are added, so the loaded attribute
                // definitions stay unchanged. Every copy is tagged SupportProperty, and
                // FieldSpecifier also gets Reference.
                propDef = definitions.GetPropDefinition(ControlDefinition.NAMEPROPERTYNAME).Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("ControlType").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("PROP_SDT_ITEM_OBJECT").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("AttNumDim").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("BaseAttType").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("PROP_EXT_BASE_ATT_COLLECTION").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("FieldSpecifier").Clone();
                propDef.AddFlag(REFERENCETAG, "");
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("CaptionValue").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("CaptionExpression").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("CaptionClass").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("CaptionPosition").Clone();
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                // The column-title properties come from the HTMLSFLCOL object and apply only when
                // the control is placed as a column.
                definitions = new PropertiesDefinition(Path.Combine(PathHelper.DefinitionsPath, "ControlDefinition.xml"), "HTMLSFLCOL");
                propDef = definitions.GetPropDefinition("ColTitleExpression").Clone();
                propDef.Resolvers.Add(ControlsResolversFactory.OnlyColumnApplyResolver);
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("ColTitle").Clone();
                propDef.Resolvers.Add(ControlsResolversFactory.OnlyColumnApplyResolver);
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("ColTitleFont").Clone();
                propDef.Resolvers.Add(ControlsResolversFactory.OnlyColumnApplyResolver);
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);
                propDef = definitions.GetPropDefinition("ColTitleColor").Clone();
                propDef.Resolvers.Add(ControlsResolversFactory.OnlyColumnApplyResolver);
                propDef.AddFlag(SUPPORTTAG, "");
                m_propertiesDefinition.Add(propDef);

                // Hidden boolean defaulting to false, also tagged SupportProperty.
                m_propertiesDefinition.AddDefinition(ControlDefinition.ISCOLUMN, typeof(bool), false, new Attribute[] { BrowsableAttribute.No }, new KeyValuePair<string, string>(SUPPORTTAG, ""));
            }
            // A "visible" property is taken from the HTMLATT definitions only when the control's
            // own file lacks one. It is flagged for forced declaration and specification before
            // being cloned in.
            if (m_propertiesDefinition.GetPropDefinition("visible") == null)
            {
                definitions = new PropertiesDefinition(Path.Combine(PathHelper.DefinitionsPath, "ControlDefinition.xml"), "HTMLATT");
                propDef = definitions.GetPropDefinition("visible");
                propDef.AddFlag(FORCE_DECLARATION, "");
                propDef.AddFlag(SPECIFICABLE, "");
                m_propertiesDefinition.Add(propDef.Clone());
            }
 
            // Hidden, read-only values carrying the show method, constructor name, constructor
            // parameters and the control Name. The parameters are added only when they are
            // non-empty. Each one is inserted at the front by AddProperty.
            AddProperty("ShowMethodName", this.ShowMethod, ControlsResolversFactory.NoVisible, ControlsResolversFactory.ReadOnly);
			AddProperty("ConstructorName", Constructor.ConstructorName, ControlsResolversFactory.NoVisible, ControlsResolversFactory.ReadOnly);
            if (!String.IsNullOrEmpty(Constructor.Parameters))
            {
                AddProperty("ContructorParams", Constructor.Parameters, ControlsResolversFactory.NoVisible, ControlsResolversFactory.ReadOnly);
            }

			AddProperty("UserControlType", Name, ControlsResolversFactory.NoVisible, ControlsResolversFactory.ReadOnly);

			List<string> fileNames;

			// Lists the CSS files among ReferencedFiles.Files, relative to ResourceBaseDirectory.
			// Like the other file lists, it is hidden, read-only and run-time read-only.
			propDef = new PropDefinition("CssSupportFiles", typeof(SupportFilesType), "General", "CssSupportFiles", new SupportFilesType(GetCss(ReferencedFiles.Files), ResourceBaseDirectory));
			propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
			propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
			propDef.Resolvers.Add(ControlsResolversFactory.ReadOnly);
			propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
			m_propertiesDefinition.Add(propDef);

			// The JavaScript list is built from a copy of the referenced files. RuntimeRender is
			// appended only to the copy, so ReferencedFiles.Files is not changed.
			fileNames = new List<string>();
			foreach (string file in ReferencedFiles.Files)
			{
				fileNames.Add(file);
			}
			if (RuntimeRender != null)
			{
				fileNames.Add(RuntimeRender);
			}

			propDef = new PropDefinition("JsSupportFiles", typeof(SupportFilesType), "General", "JsSupportFiles", new SupportFilesType(GetJs(fileNames), ResourceBaseDirectory));
			propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
			propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
			propDef.Resolvers.Add(ControlsResolversFactory.ReadOnly);
			propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
			m_propertiesDefinition.Add(propDef);

			// Shared files use the fixed base "Shared/" instead of the control's own resource
			// folder.
			propDef = new PropDefinition("CssSharedSupportFiles", typeof(SupportFilesType), "General", "CssSupportFiles", new SupportFilesType(GetCss(ReferencedFiles.SharedFiles), "Shared/"));
			propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
			propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
			propDef.Resolvers.Add(ControlsResolversFactory.ReadOnly);
			propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
			m_propertiesDefinition.Add(propDef);
			fileNames = new List<string>();
			foreach (string file in ReferencedFiles.SharedFiles)
			{
				fileNames.Add(file);
			}
			propDef = new PropDefinition("JsSharedSupportFiles", typeof(SupportFilesType), "General", "JsSupportFiles", new SupportFilesType(GetJs(fileNames), "Shared/"));
			propDef.AddFlag(ControlDefinition.SPECIFICABLE, "");
			propDef.Resolvers.Add(ControlsResolversFactory.NoVisible);
			propDef.Resolvers.Add(ControlsResolversFactory.ReadOnly);
			propDef.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
			m_propertiesDefinition.Add(propDef);
		}
		/// <summary>
		/// Case-insensitive substring test: "Style.CSS" and "a.css.map" are both kept.
		/// </summary>
		private static List<string> GetCss(List<string> files)
		{
			List<string> ret = new List<string>();

			foreach (string file in files)
			{
				if (file.ToLower().Contains(".css"))
				{
					ret.Add(file);
				}
			}
			return ret;
		}
		/// <summary>
		/// Keeps every non-empty name that has no ".css", plus any name that has ".js". "app.js"
		/// and "img.png" are kept, "theme.css" is dropped, and "x.css.js" is kept. A null
		/// RuntimeRender never reaches here, and empty entries are skipped.
		/// </summary>
		private static List<string> GetJs(List<string> files)
		{
			List<string> ret = new List<string>();

			foreach (string file in files)
			{
				if (!string.IsNullOrEmpty(file) &&
					(!file.ToLower().Contains(".css") ||
					file.ToLower().Contains(".js")))
				{
					ret.Add(file);
				}
			}
			return ret;
		}

		/// <summary>
		/// Creates a hidden-capable string property in "General" and inserts it at index 0. Later
		/// calls push earlier ones down. AddStdDefinitions adds ControlName, ShowMethodName,
		/// ConstructorName, ContructorParams and UserControlType, so they end up in reverse order
		/// with UserControlType first.
		/// </summary>
		protected PropDefinition AddProperty(string name, object defValue, params IResolver[] resolvers)
		{
			PropDefinition p = new PropDefinition(name, typeof(string), "General", name, defValue);
			p.AddFlag(ControlDefinition.SPECIFICABLE, "");
			p.AddFlag(ControlDefinition.RUNTIME_READONLY, "true");
			foreach (IResolver resolver in resolvers)
			{
				p.Resolvers.Add(resolver);
			}
			m_propertiesDefinition.Insert(p, 0);
			return p;
		}

		/// <summary>
		/// Places a property under the control-info category. Category "\General\Look" becomes
		/// "General\Control Info\Look", and a null category gives "General\Control Info".
		/// </summary>
		public static string GetControlInfoCategory(PropDefinition def)
		{
			return string.Format("General\\Control Info{0}", def.Category == null ? "" : def.Category.Replace("\\General", ""));
		}


		/// <summary>
		/// A serializable method description whose parameters are plain type names. No parameter is
		/// optional, so MinParameterCount and MaxParameterCount both equal the number of names.
		/// </summary>
		public class MethodDefinition :IMethodInfo
		{
			private string m_signature = string.Empty;
			private string m_name = string.Empty;
			private string m_fullName = string.Empty;
			private string m_namespace = string.Empty;
			private string m_returnType = string.Empty;
			private List<string> m_params = new List<string>();

			public MethodDefinition()
			{
			}

			#region IParameterInfo Helper Class
			/// <summary>
			/// Wraps a type-name info as a parameter that is never a collection and never optional.
			/// Its name is the type name.
			/// </summary>
			internal class MethodParam : IParameterInfo
			{
				private ParamTypedObjectInfo m_info;

				internal MethodParam(ParamTypedObjectInfo info)
				{
					m_info = info;
				}

				#region IParameterInfo Members

				public ITypedObjectInfo Type
				{
					get { return m_info; }
				}

				public bool IsCollection
				{
					get { return false; }
				}

				public bool IsOptional
				{
					get { return false; }
				}

				#endregion

				#region IBaseInfo Members

				public string Name
				{
					get { return m_info.Name; }
				}

				public string Namespace
				{
					get { return m_info.Namespace; }
				}

				public string FullName
				{
					get { return m_info.FullName; }
				}

				#endregion
			}
			/// <summary>
			/// A type known only by its name: Name, FullName and TypeId are all that name,
			/// Namespace is empty, and it has no members or typed object.
			/// </summary>
			internal class ParamTypedObjectInfo : ITypedObjectInfo
			{
				private string m_name;
				private string m_fullName;
				private string m_namespace;
				internal ParamTypedObjectInfo(string type)
				{
					m_name = type;
					m_fullName = type;
					m_namespace = string.Empty;
				}

				#region ITypedObjectInfo Members

				public bool IsBasicType
				{
					get { return true; }
				}

				public bool IsPublic
				{
					get { return false; }
				}

				public bool HasInfo(PEMType type, PEMModifier modifier)
				{
					return false;
				}

				public string TypeId
				{
					get { return m_name; }
				}

				public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
				{
					yield break;
				}

				public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
				{
					yield break;
				}

				public IEnumerable<IMemberInfo> GetPEMs()
				{
					yield break;
				}

				public object TypedObject
				{
					get { return null; }
				}

				#endregion

				#region IBaseInfo Members

				public string Name
				{
					get { return m_name; }
				}

				public string Namespace
				{
					get { return m_namespace; }
				}

				public string FullName
				{
					get { return m_fullName; }
				}

				#endregion
			}

			#endregion

			#region IMethodInfo Members

			public string ReturnType
			{
				get { return m_returnType; }
				set { m_returnType = value; }
			}

			/// <summary>
			/// Serialized as a Parameters element holding one Parameter element per type name.
			/// </summary>
			[XmlArray(ElementName = "Parameters")]
			[XmlArrayItem(ElementName = "Parameter")]
			public List<string> Params
			{
				get { return m_params; }
				set { m_params = value; }
			}

			public int MinParameterCount
			{
				get { return this.Params.Count; }
			}

			public int MaxParameterCount
			{
				get { return this.Params.Count; }
			}

			/// <summary>
			/// New wrapper objects are created on every enumeration, so repeated enumerations never
			/// return the same instances.
			/// </summary>
			public IEnumerable<IParameterInfo> Parameters
			{
				get
				{
                    foreach (string param in this.Params)
                    {
                        yield return new MethodParam(new ParamTypedObjectInfo(param));
                    }
				}
			}

			#endregion

			#region IMemberInfo Members

			public PEMType PEMType
			{
                get { return PEMType.Method; }
			}

			/// <summary>
			/// An empty or null return type gives a null Type. Otherwise a name-only type info is
			/// created on each access.
			/// </summary>
			public ITypedObjectInfo Type
			{
				get
				{
					return string.IsNullOrEmpty(this.m_returnType) ? null : new ParamTypedObjectInfo(this.m_returnType);
				}
			}

			public string TypeName
			{
				get { return ""; }
			}

			public string Signature
			{
				get { return m_signature; }
				set { m_signature = value; }
			}

			public MemberStatus Status
			{
				get { return MemberStatus.Unknown; }
			}

			#endregion

			#region IBaseInfo Members

			public string Name
			{
				get { return m_name; }
				set { m_name = value; }
			}

			public string Namespace
			{
				get { return m_namespace; }
				set { m_namespace = value; }
			}

			/// <summary>
			/// Falls back to Name only when the stored full name is the empty string. Assigning ""
			/// restores the fallback, and assigning null returns null.
			/// </summary>
			public string FullName
			{
				get
				{
					if (m_fullName == string.Empty)
					{
						return this.Name;
					}
					return m_fullName;
				}
				set { m_fullName = value; }
			}

			#endregion
		}

		/// <summary>
		/// An event shown through IMethodInfo, with its name and an ordered list of parameters. The
		/// signature text is produced from those by TypeMethodHelper.
		/// </summary>
		public class EventDefinition : IMethodInfo
		{

			private readonly string m_name;
			private List<IParameterInfo> m_parameters = new List<IParameterInfo>();

			/// <summary>
			/// Each given type name becomes a required parameter. A call with a single string
			/// argument binds to the parsing constructor below, not to this one.
			/// </summary>
			public EventDefinition(string name, params string[] dataTypeName)
			{
				m_name = name;
                foreach (string param in dataTypeName)
                {
                    AddParameter(new ParameterDefinition(new ParamTypedObjectInfo(param)));
                }
            }
            /// <summary>
            /// Parses signatures such as "OnClick(Numeric, Character)" into the name "OnClick" and
            /// parameters "Numeric" and "Character". For "OnClick()", empty entries are skipped,
            /// so no parameter is added. Without parentheses, or with '(' at
            /// position 0, the whole text becomes the name.
            /// </summary>
            public EventDefinition(string name)
            {
                int pOpen = name.IndexOf("(");
                // Uses the first ")" found, so text after it is dropped. "OnX(A) tail" gives the
                // name "OnX" and the parameter "A".
                int pClose = name.IndexOf(")");
                if (pOpen > 0 && pClose > pOpen)
                {
                    m_name = name.Substring(0, pOpen);
                    string propertiesCode = name.Substring(pOpen + 1, pClose - pOpen - 1);
                    foreach (string param in propertiesCode.Split(','))
                    {
                        if (param.Trim().Length > 0)
                        {
                            AddParameter(new ParameterDefinition(new ParamTypedObjectInfo(param.Trim())));
                        }
                    }
                }
                else
                {
                    m_name = name;
                }
            }
			/// <summary>
			/// Null parameters are ignored, so every stored entry is non-null.
			/// </summary>
			public void AddParameter(IParameterInfo parameter)
			{
                if (parameter != null)
                {
                    m_parameters.Add(parameter);
                }
			}

			#region IMemberInfo Members

			public PEMType PEMType
			{
				get { return PEMType.Event; }
			}

			public ITypedObjectInfo Type
			{
				get { return null; }
			}

			public string TypeName
			{
				get { return ""; }
			}

			public string Signature
			{
				get { return TypeMethodHelper.GetMethodSignature(this); }
			}

			public MemberStatus Status
			{
				get { return MemberStatus.Unknown; }
			}

			#endregion

			#region IBaseInfo Members

			public string Name
			{
				get { return m_name; }
			}

			public string Namespace
			{
				get { return ""; }
			}

			public string FullName
			{
				get { return m_name; }
			}

			#endregion

			#region IMethodInfo Members

			/// <summary>
			/// Counts the parameters that are not optional. Parameters made by either constructor
			/// default to required, so for parsed events this equals MaxParameterCount.
			/// </summary>
			public int MinParameterCount
			{
				get
				{
                    int count = 0;
					foreach (IParameterInfo param in m_parameters)
					{
						if (!param.IsOptional)
						{
							count++;
						}
					}
                    return count;
				}
			}

			public int MaxParameterCount
			{
				get { return m_parameters.Count; }
			}

			public IEnumerable<IParameterInfo> Parameters
			{
				get { return m_parameters; }
			}

			/// <summary>
			/// Within EventDefinition this public type is the one the unqualified name refers to,
			/// not the internal type of the same name inside MethodDefinition.
			/// </summary>
			public class ParamTypedObjectInfo : ITypedObjectInfo
			{
				private string m_name;
				private string m_fullName;
				private string m_namespace;

				public ParamTypedObjectInfo(string type)
				{
					m_name = type;
					m_fullName = type;
					m_namespace = string.Empty;
				}

				#region ITypedObjectInfo Members

				public bool IsBasicType
				{
					get { return true; }
				}

				public bool IsPublic
				{
					get { return false; }
				}

				public bool HasInfo(PEMType type, PEMModifier modifier)
				{
					return false;
				}

				public string TypeId
				{
					get { return m_name; }
				}

				public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier)
				{
					yield break;
				}

				public IEnumerable<IMemberInfo> GetPEMsByType(PEMType type, PEMModifier modifier, PEMFlags flags)
				{
					yield break;
				}
				public IEnumerable<IMemberInfo> GetPEMs()
				{
					yield break;
				}

				public object TypedObject
				{
					get { return null; }
				}

				#endregion

				#region IBaseInfo Members

				public string Name
				{
					get { return m_name; }
				}

				public string Namespace
				{
					get { return m_namespace; }
				}

				public string FullName
				{
					get { return m_fullName; }
				}

				#endregion
			}

            /// <summary>
            /// Parameter backed by a name-only type info. It is required unless IsOptional is set,
            /// which lowers MinParameterCount.
            /// </summary>
            public class ParameterDefinition : IParameterInfo
            {
                private bool m_isOptional;
                private ParamTypedObjectInfo m_info;

                public ParameterDefinition(ParamTypedObjectInfo typedObjectInfo)
                {
                    m_info = typedObjectInfo;
                }

                #region IParameterInfo Members

                public ITypedObjectInfo Type
                {
                    get { return m_info; }
                }

                public bool IsCollection
                {
                    get { return false; }
                }

                public bool IsOptional
                {
                    get { return m_isOptional; }
                    set { m_isOptional = value; }
                }

                #endregion

                #region IBaseInfo Members

                public string Name
                {
                    get { return m_info.Name; }
                }

                public string Namespace
                {
                    get { return m_info.Namespace; }
                }

                public string FullName
                {
                    get { return m_info.FullName; }
                }

                #endregion
            }

			#endregion
		}

		#region ControlDefinition properties

		/// <summary>
		/// Caches the icon at its default size. Requests for a specific size go through
		/// GetIcon(Size), which is not cached.
		/// </summary>
		public Icon GetIcon()
		{
			if (m_icon == null)
			{
				m_icon = GetIcon(Size.Empty);
			}
			return m_icon;
		}

		/// <summary>
		/// Loads ToolboxIcon from the definition directory. For a non-empty size the System.Drawing
		/// Icon constructor picks the closest matching image. When no icon is configured or the
		/// file is missing, the shared user-control image is returned.
		/// </summary>
		public Icon GetIcon(Size size)
		{
			Icon icon = null;
			if (m_toolboxIcon != null)
			{
				string iconFile = Path.Combine(DefinitionDirectory, m_toolboxIcon);
				if (File.Exists(iconFile))
				{
					if (size.IsEmpty)
					{
						icon = new Icon(iconFile);
					}
					else
					{
						icon = new Icon(iconFile, size);
					}
				}
			}
			if (icon == null)
			{
				icon = Images.UserControl;
			}
			return icon;
		}

		/// <summary>
		/// Derived from the string hash of Name, so definitions with the same name share an id
		/// within a process. A null Name throws.
		/// </summary>
		public int ControlInfoId
		{
			get
			{
				string name = Name;
				return name.GetHashCode();
			}
		}

		public bool IncludeInControlInfo
		{
			get { return m_includeInControlInfo; }
			set { m_includeInControlInfo = value; }
		}

		public string RuntimeRender
		{
			get { return m_jsRender; }
			set { m_jsRender = value; }
		}

		public string DesignerRenderHelper
		{
			get { return m_designerRenderHelper; }
			set { m_designerRenderHelper = value; }
		}

		public string GxResources
		{
			get { return m_gxResources; }
			set { m_gxResources = value; }
		}

		public string HeightPropertyName
		{
			get { return m_heightPropName; }
			set { m_heightPropName = value; }
		}

		public string WidthPropertyName
		{
			get { return m_widthPropName; }
			set { m_widthPropName = value; }
		}

		public bool ResizeSupported
		{
			get { return m_resizeSupported; }
			set { m_resizeSupported = value; }
		}

		public string ObjClass
		{
			get { return m_objClass; }
			set { m_objClass = value; }
		}

		public string ColumnObjClass
		{
			get { return m_columnObjClass; }
			set { m_columnObjClass = value; }
		}

		public string Description
		{
			get { return m_description; }
			set { m_description = value; }
		}

		public Guid Id
		{
			get { return m_id; }
			set { m_id = value; }
		}

		public string Name
		{
			get { return m_name; }
			set { m_name = value; }
		}

        /// <summary>
        /// Serialized as Platform elements. Matching elsewhere in this class is exact and
        /// case-sensitive, for example "SmartDevices", "Web" and "WebLayout".
        /// </summary>
        [XmlArrayItem(ElementName = "Platform")]
		public List<string> Platforms
		{
			get { return m_Platforms; }
			set { m_Platforms = value; }
		}

		public string ShowMethod
		{
			get { return m_showMethod; }
			set { m_showMethod = value; }
		}

        public SupportFiles SupportFiles
        {
            get { return m_supportFiles; }
            set { m_supportFiles = value; }
        }
        public SupportFiles iOS_SupportFiles
        {
            get { return m_ios_supportFiles; }
            set { m_ios_supportFiles = value; }
        }
        public SupportFiles Android_SupportFiles
        {
            get { return m_android_supportFiles; }
            set { m_android_supportFiles = value; }
        }
        public SupportFiles BB_SupportFiles
        {
            get { return m_bb_supportFiles; }
            set { m_bb_supportFiles = value; }
        }

        public ReferencedFiles ReferencedFiles
        {
            get { return m_refFiles; }
            set { m_refFiles = value; }
        }
        public ReferencedFiles iOS_ReferencedFiles
        {
            get { return m_ios_refFiles; }
            set { m_ios_refFiles = value; }
        }
        public ReferencedFiles Android_ReferencedFiles
        {
            get { return m_android_refFiles; }
            set { m_android_refFiles = value; }
        }
        public ReferencedFiles BB_ReferencedFiles
        {
            get { return m_bb_refFiles; }
            set { m_bb_refFiles = value; }
        }
        public ConstructorInfo Constructor
		{
			get { return m_constructor; }
			set { m_constructor = value; }
		}

		public string PropertiesDefinition
		{
			get { return m_propDefinition; }
			set { m_propDefinition = value; }
		}
        public string ColumnPropertiesDefinition
        {
            get { return m_columnPropDefinition; }
            set { m_columnPropDefinition = value; }
        }
		public string DesignRender
		{
			get { return m_designRender; }
			set { m_designRender = value; }
		}

		public string ToolboxIcon
		{
			get { return m_toolboxIcon; }
			set { m_toolboxIcon = value; }
		}

		public string Html
		{
			get { return m_html; }
			set { m_html = value; }
		}

        /// <summary>
        /// Normalized on both set and get, so comparisons with values such as "grid" or "list"
        /// ignore case and surrounding spaces. Null or empty becomes "".
        /// </summary>
        public string ControlType
        {
            get
            {
                if (!string.IsNullOrEmpty(this.m_controlType))
                {
                    return this.m_controlType.ToLower().Trim();
                }
                return "";
            }
            set
            {
                this.m_controlType = (string.IsNullOrEmpty(value)) ? "" : value.ToLower().Trim();
            }
        }

		[XmlArrayItem(ElementName = "Category")]
		public List<string> Categories
		{
			get { return m_Categories; }
			set { m_Categories = value; }
		}

		[XmlArrayItem(ElementName = "Event")]
		public List<string> Events
		{
			get { return m_eventNames; }
			set { m_eventNames = value; }
		}

        /// <summary>
        /// May be null when the serialized definition has no methods, until GetMethods creates an
        /// empty list.
        /// </summary>
        [XmlArrayItem(ElementName = "Method")]
        public List<MethodDefinition> Methods
        {
            get { return m_methods; }
            set { m_methods = value; }
        }

		[XmlArrayItem(ElementName = "Action")]
		public List<Action> Actions
		{
			get { return m_actions; }
			set { m_actions = value; }
		}
        public bool IsPublic
        {
            get { return m_ispublic; }
            set { m_ispublic = value; }
        }

        /// <summary>
        /// Uses List.Contains, so the platform name must match exactly, including case.
        /// </summary>
        public bool SupportsPlatform(string platformName)
        {
            return Platforms.Contains(platformName);
        }

		#region iOS class name
		public string iOS_ClassName
		{
			get;
			set;
		}
		#endregion

		#region Android class name
		public string Android_ClassName
		{
			get;
			set;
		}
		#endregion

		#region Windows Phone control
		public string WinPhoneControl
		{
			get;
			set;
		}
		#endregion

		#region Windows control
		public string WinControl
		{
			get;
			set;
		}
		#endregion

		#region Android scrollable

        /// <summary>
        /// Record whether Android_IsScrollable was set explicitly, so that an explicit false is not
        /// replaced by the default.
        /// </summary>
        bool hasScrollableAttribute = false;
        bool isScrollable = false;
        public bool Android_IsScrollable
		{
			get
			{
                if (this.hasScrollableAttribute)
                {
                    return this.isScrollable;
                }
				// Without an explicit value, only "list" controls scroll. A ControlType set as
				// "List " is normalized to "list" and gives true.
				return (this.ControlType == "list");
			}
            set
            {
                this.hasScrollableAttribute = true;
                this.isScrollable = value;
            }
		}
		#endregion
		
		#region Blackberry class name
		public string BB_ClassName
		{
			get;
			set;
		}
		#endregion

		internal bool HasGxResources()
		{
			return !string.IsNullOrEmpty(this.m_gxResources);
		}
		internal string GetGxResources()
		{
			return Path.Combine(DefinitionDirectory, this.GxResources);
		}
		/// <summary>
		/// Explores the control's resource file once and caches the result. Later calls return the
		/// same list even when a different model is passed. A missing or unconfigured file caches
		/// an empty list. An IList result that is not a List&lt;IExportItem&gt; is copied into one.
		/// </summary>
		public List<IExportItem> GetExportItems(KBModel model)
		{
			if (m_exportItems == null)
			{
				m_exportItems = new List<IExportItem>();
				if (HasGxResources())
				{
					String gxResources = GetGxResources();
					if (File.Exists(gxResources))
					{
						IList<IExportItem> items;
						IList<ExportAction> actions;
						IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> map;
                        BLServices.KnowledgeManager.ExploreExport(gxResources, model.GetDesignModel(), ExploreExportOptions.Default, out items, out actions, out map);
						if (items is List<IExportItem>)
						{
							m_exportItems = items as List<IExportItem>;
						}
						else if (items != null)
						{
							m_exportItems = new List<IExportItem>(items);
						}
						else
						{
							m_exportItems = new List<IExportItem>();
						}
						actions = null;
					}
				}
			}
			return m_exportItems;
		}

		#endregion

		/// <summary>
		/// One step of an ordered sequence run for the control. Order drives GetSortedActions, and
		/// for Custom actions Data holds the type name of the custom action.
		/// </summary>
		[Serializable]
		public class Action
		{
            private IUserControlCustomAction m_customAction;
            public IUserControlCustomAction CustomAction
            {
                get
                {
                    // The custom action is created only for Custom actions with a non-empty Data.
                    // Failures are swallowed, so the creation is tried again on every access until
                    // it succeeds.
                    if (m_customAction == null && this.m_actionType == ActionType.Custom && !string.IsNullOrEmpty(this.m_actionData))
                    {
                        try
                        {
                            Type typeDef = TypeLoader.GetType(m_actionData);
                            if (typeDef != null)
                            {
                                this.m_customAction = Activator.CreateInstance(typeDef) as IUserControlCustomAction;
                            }
                        }
                        catch
                        {
                        }
                    }
                    return this.m_customAction;
                }
            }

			private SerializableDictionary<string, string> m_properties = new SerializableDictionary<string, string>();
			private ActionType m_actionType;
			private string m_actionData;
			private int m_order;

			public int Order
			{
				get { return m_order; }
				set { m_order = value; }
			}

			public SerializableDictionary<string, string> ActionProperties
			{
				get { return m_properties; }
				set { m_properties = value; }
			}

			public string Data
			{
				get { return m_actionData; }
				set { m_actionData = value; }
			}

			public ActionType ActionType
			{
				get { return m_actionType; }
				set { m_actionType = value; }
			}
        }
		/// <summary>
		/// Each alias shares the numeric value of its target, so LoadObjectSnippet equals
		/// CodeSnippet (0), SetProperty equals SetPropertyToObject (3) and CustomAction equals
		/// Custom (4). Comparisons treat them as the same value.
		/// </summary>
		public enum ActionType
		{
			CodeSnippet,
			VarDeclaration,
            SetPropertyToControl,
			SetPropertyToObject,
            Custom,
			// The names 092's user controls manager reads.
			LoadObjectSnippet = CodeSnippet,
			SetProperty = SetPropertyToObject,
			CustomAction = Custom
		}

		/// <summary>
		/// A dictionary that XmlSerializer writes as Property elements, each holding a Key and a
		/// Value element. Key and value contents are produced by XmlSerializer for TKey and TValue.
		/// </summary>
		[XmlRoot("Properties")]
		public class SerializableDictionary<TKey, TValue>
			: Dictionary<TKey, TValue>, IXmlSerializable
		{
			#region IXmlSerializable Members

			public XmlSchema GetSchema()
			{
				return null;
			}

			public void ReadXml(XmlReader reader)
			{
				XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
				XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

				// Checked before Read, because Read moves past the wrapper element. An empty
				// wrapper such as <Properties /> has no end element to consume.
				bool wasEmpty = reader.IsEmptyElement;
				reader.Read();

				if (wasEmpty)
				{
					return;
				}

				// Each pass reads one Property element, then calls MoveToContent to skip
				// whitespace before the next test. A repeated key makes Dictionary.Add throw.
				while (reader.NodeType != System.Xml.XmlNodeType.EndElement)
				{
					reader.ReadStartElement("Property");
					reader.ReadStartElement("Key");
					TKey key = (TKey)keySerializer.Deserialize(reader);
					reader.ReadEndElement();
					reader.ReadStartElement("Value");
					TValue value = (TValue)valueSerializer.Deserialize(reader);
					reader.ReadEndElement();

					this.Add(key, value);

					reader.ReadEndElement();
					reader.MoveToContent();
				}

				// Consumes the wrapper's end element so the calling serializer continues after
				// this dictionary.
				reader.ReadEndElement();
			}

			/// <summary>
			/// Writes only the Property elements. Under the IXmlSerializable contract, the calling
			/// serializer writes the wrapper element itself.
			/// </summary>
			public void WriteXml(XmlWriter writer)
			{
				XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
				XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

				foreach (TKey key in this.Keys)
				{
					writer.WriteStartElement("Property");
					writer.WriteStartElement("Key");
					keySerializer.Serialize(writer, key);
					writer.WriteEndElement();
					writer.WriteStartElement("Value");

					TValue value = this[key];
					valueSerializer.Serialize(writer, value);

					writer.WriteEndElement();
					writer.WriteEndElement();
				}
			}

			#endregion
		}
	}
	#endregion

}
