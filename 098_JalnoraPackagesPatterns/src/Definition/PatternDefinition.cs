/*
 * Loads a pattern definition from an already parsed XML document into an object model and answers
 * questions about it afterwards. LoadFrom reads the root attributes, builds the resources,
 * objects, files, appends and property definitions from child elements, and passes the new
 * definition to each of them. It then reads the settings under the Pattern element and finally
 * loads an optional custom types file. The specifications, parent type descriptors, implementation
 * object and icon are built lazily on first access and cached in fields. Relative file names are
 * resolved against the folder that holds the definition file, and equality and hashing use only
 * Id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Globalization;
using System.Drawing;

using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Assemblies;
using Jalnora.Common.Helpers.Cache;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Common.Helpers.Enums;
using Jalnora.Common.Helpers.Generics;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

using XmlNodeEventArgs = System.Xml.Serialization.XmlNodeEventArgs;
using XmlNodeEventHandler = System.Xml.Serialization.XmlNodeEventHandler;

namespace Jalnora.Packages.Patterns.Definition
{
	public class PatternDefinition
	{
		// Name to use in Xml file definitions to represent NAME parent type
		internal const string PARENT_TYPE_NONE = "(None)";

		private string m_DefinitionFile;

		// Pattern Definition Xml
		private string m_Publisher;
		private Guid m_Id;
		/// <summary>
		/// Kept when the root has no Category attribute or an empty one.
		/// </summary>
		private Guid m_Category = PatternCategory.Id;
		private string m_Name;
		private string m_Description;
		private Version m_Version;
		/// <summary>
		/// Stays true unless an AllowAutoUpdate element holds text that parses as a bool.
		/// </summary>
		private bool m_AllowAutoUpdate = true;
		private bool m_Apply;
		private string m_IconFilename;
		private string m_IconResource;
		private Icon m_Icon;
		private bool m_Callable;
		private bool m_HasTranslatableProperties;
		private string m_ModuleInterfaceType = "None";
		private bool m_IsTunaTemplate;
		private string m_InstanceNameFormat;
		private string m_InstanceSpecificationFilename;
		private string m_SettingsSpecificationFilename;
		private SpecificationRoot m_InstanceSpecification;
		private SpecificationRoot m_SettingsSpecification;
		private string m_DefaultSettingsFilename;
		private string m_PatternImplementationAssembly;
		private IPatternImplementation m_PatternImplementation;
		private List<string> m_ParentTypes;
		private List<KBObjectDescriptor> m_ParentTypeDescriptors;
		/// <summary>
		/// The three reference settings keep ReferenceType.Default unless the matching References
		/// element holds text that ReadEnum can parse.
		/// </summary>
		private ReferenceType m_ReferenceSameInstance = ReferenceType.Default;
		private ReferenceType m_ReferenceDifferentInstance = ReferenceType.Default;
		private ReferenceType m_ReferenceExternal = ReferenceType.Default;

		private readonly List<Guid>       m_AdditionalParts = new List<Guid>();
		private readonly Dictionary<string, PatternCustomTypeDefinition> m_CustomTypes = new Dictionary<string, PatternCustomTypeDefinition>();
		private readonly BaseCollection<PatternResource> m_Resources       = new BaseCollection<PatternResource>();
		private readonly BaseCollection<PatternObject>   m_Objects         = new BaseCollection<PatternObject>();
		private readonly BaseCollection<PatternFile>     m_Files           = new BaseCollection<PatternFile>();
		private readonly BaseCollection<PatternAppend>   m_Appends         = new BaseCollection<PatternAppend>();
		private readonly BaseCollection<PatternPropertyDefinition> m_PropertyDefinitions = new BaseCollection<PatternPropertyDefinition>();

		#region Construction and Loading

		/// <summary>
		/// The constructor is private, so LoadFrom is the only way to create an instance.
		/// </summary>
		private PatternDefinition() {}

		/// <summary>
		/// Builds a definition from a parsed document, with filename as the path that all relative
		/// names are resolved against. It throws if the Id, an additional part or the custom types
		/// file is invalid or missing.
		/// </summary>
		internal static PatternDefinition LoadFrom(string filename, XmlDocument xmlDefinition)
		{
			// DEFINITION FILE and PdPATH
			PatternDefinition def = new PatternDefinition();
			def.m_DefinitionFile = filename;

			// Common vars
			XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDefinition.NameTable);
			// Maps the "pd" prefix to whatever namespace the root element declares, so every XPath
			// below matches elements in that namespace.
			nsmgr.AddNamespace("pd", xmlDefinition.DocumentElement.NamespaceURI);

			// DEFINITION
			def.m_Id				= new Guid(xmlDefinition.DocumentElement.GetAttribute("Id"));
			string strCategory = xmlDefinition.DocumentElement.GetAttribute("Category");
			if (!string.IsNullOrEmpty(strCategory))
				def.m_Category			= new Guid(strCategory);
			def.m_Name				= xmlDefinition.DocumentElement.GetAttribute("Name");
			// These flags are true only for the exact lowercase text "true". Values such as "True"
			// or "1" read as false.
			def.m_IsTunaTemplate	= xmlDefinition.DocumentElement.GetAttribute("IsTunaTemplate") == "true";
			def.m_Description		= xmlDefinition.DocumentElement.GetAttribute("Description");
			def.m_Publisher			= xmlDefinition.DocumentElement.GetAttribute("Publisher");
			def.m_Version			= VersionString.Parse(xmlDefinition.DocumentElement.GetAttribute("Version"));
			def.m_Apply				= xmlDefinition.DocumentElement.GetAttribute("Apply") == "true";
			def.m_IconFilename		= xmlDefinition.DocumentElement.GetAttribute("Icon");
			def.m_IconResource		= xmlDefinition.DocumentElement.GetAttribute("IconResource");
			def.m_Callable			= xmlDefinition.DocumentElement.GetAttribute("Callable") == "true";
			def.m_HasTranslatableProperties = xmlDefinition.DocumentElement.GetAttribute("HasTranslatableProperties") == "true";
			def.m_ModuleInterfaceType	= xmlDefinition.DocumentElement.GetAttribute("ModuleInterfaceType");

			def.m_ParentTypes = new List<string>();
			// Parent types are kept as plain strings here and are only resolved to descriptors
			// later by ParentTypes. Entries with an empty Type are skipped.
			foreach (XmlElement xeParentObject in xmlDefinition.DocumentElement.SelectNodes("pd:Definition/pd:ParentObjects/pd:ParentObject", nsmgr))
			{
				var type = xeParentObject.GetAttribute("Type");
				if (!string.IsNullOrEmpty(type))
					def.m_ParentTypes.Add(StringCache.Get(type));
			}

			// Resources
			foreach (XmlElement xeResource in xmlDefinition.DocumentElement.SelectNodes("pd:Resources/pd:Resource", nsmgr))
				def.Resources.Add(new PatternResource(def, xeResource, nsmgr));

			// Instances
			foreach (XmlElement xeInstance in xmlDefinition.DocumentElement.SelectNodes("pd:Objects/pd:Object", nsmgr))
				def.Objects.Add(new PatternObject(def, xeInstance, nsmgr));

			// Files
			foreach (XmlElement xeFile in xmlDefinition.DocumentElement.SelectNodes("pd:Files/pd:File", nsmgr))
				def.Files.Add(new PatternFile(def, xeFile));

			// Appends
			foreach (XmlElement xeAppend in xmlDefinition.DocumentElement.SelectNodes("pd:Appends/pd:Append", nsmgr))
				def.Appends.Add(new PatternAppend(def, xeAppend));

			// PATTERN
			ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:InstanceSpecification",	ref def.m_InstanceSpecificationFilename);
			// When an element is absent, ReadString leaves the field as it was, so a filename
			// stays null and the later properties treat it as "not configured".
			ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:SettingsSpecification",	ref def.m_SettingsSpecificationFilename);
			ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:DefaultSettings",			ref def.m_DefaultSettingsFilename);
			ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:InstanceName",			ref def.m_InstanceNameFormat);
			ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:Implementation",			ref def.m_PatternImplementationAssembly);
			ReadBool(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:AllowAutoUpdate", ref def.m_AllowAutoUpdate);
			ReadEnum<ReferenceType>(xmlDefinition, nsmgr, "pd:Pattern/pd:References/pd:SameInstance", ref def.m_ReferenceSameInstance);
			ReadEnum<ReferenceType>(xmlDefinition, nsmgr, "pd:Pattern/pd:References/pd:DifferentInstance", ref def.m_ReferenceDifferentInstance);
			ReadEnum<ReferenceType>(xmlDefinition, nsmgr, "pd:Pattern/pd:References/pd:External", ref def.m_ReferenceExternal);

			foreach (XmlElement element in xmlDefinition.DocumentElement.SelectNodes("pd:PropertyDefinitions/pd:PropertyDefinition", nsmgr))
			{
				PatternPropertyDefinition propertyDefinition = new PatternPropertyDefinition(def, element);
				def.PropertyDefinitions.Add(propertyDefinition);
			}

			// Additional parts
			foreach (XmlElement element in xmlDefinition.DocumentElement.SelectNodes("pd:AdditionalParts/pd:Part", nsmgr))
				def.m_AdditionalParts.Add(new Guid(element.InnerText));

			// Custom types
			string customTypesFilename = null;
			// This runs whenever the element exists, even if it is empty. With an empty name the
			// combined path is the folder itself, File.Exists is false for it, and the exception
			// is thrown.
			if (ReadString(xmlDefinition, nsmgr, "pd:Pattern/pd:Definition/pd:CustomTypeDefinitions", ref customTypesFilename))
			{
				var path = Path.Combine(def.DefinitionBasePath, customTypesFilename);
				if (!File.Exists(path))
					throw new PatternDefinitionException(Messages.FormatSpecificationFileNotFound(customTypesFilename, path));

				// The loader fills m_CustomTypes in place and gets the definition, which by now
				// holds all other loaded data.
				PatternCustomTypeDefinition.Load(def, path, def.m_CustomTypes);
			}

			return def;
		}

		/// <summary>
		/// Returns true and overwrites value with the node's InnerText, which includes the text of
		/// all descendants, when the XPath matches. When nothing matches it returns false and
		/// leaves value unchanged.
		/// </summary>
		internal static bool ReadString(XmlNode document, XmlNamespaceManager namespaceMgr, string xpath, ref string value)
		{
			XmlNode node = document.SelectSingleNode(xpath, namespaceMgr);
			if (node != null)
			{
				value = node.InnerText;
				return true;
			}

			return false;
		}

		/// <summary>
		/// bool.TryParse ignores case and surrounding white space. A missing element or text it
		/// cannot parse keeps the caller's default, such as the true preset for AllowAutoUpdate.
		/// </summary>
		private static void ReadBool(XmlDocument document, XmlNamespaceManager namespaceMgr, string xpath, ref bool value)
		{
			string val = null;
			ReadString(document, namespaceMgr, xpath, ref val);

			bool v;
			if (val != null && bool.TryParse(val, out v))
				value = v;
		}

		/// <summary>
		/// Works like ReadBool: only text that EnumHelper can parse replaces the caller's default
		/// value.
		/// </summary>
		private static void ReadEnum<TEnum>(XmlDocument document, XmlNamespaceManager namespaceMgr, string xpath, ref TEnum value) 
			where TEnum : struct
		{
			string val = null;
			ReadString(document, namespaceMgr, xpath, ref val);

			TEnum v;
			if (val != null && EnumHelper.TryParse(val, out v))
				value = v;
		}

		internal Guid SettingsGuid
		{
			get
			{
				// A new GUID with:
				//		Hash code of definition one
				//		Fixed middle part
				//		Last 8 bytes of definition one

				byte[] defGuid = this.Id.ToByteArray();
				byte[] lastPart = ArrayUtils.Slice(defGuid, defGuid.Length - 8);
				
				// Depends only on Id, so a given definition always maps to the same settings GUID.
				// The last eight bytes are copied, the first field comes from the Id's hash code,
				// and the two middle fields are the same constants for every definition.
				return new Guid(this.Id.GetHashCode(), 0x7288, 0x3760, lastPart);
			}
		}

		#endregion Loading

		#region Properties

		public string DefinitionFile
		{
			get { return this.m_DefinitionFile; }
		}

		public string DefinitionBasePath
		{
			// The folder of the definition file. Specification files, default settings, custom
			// types, the implementation assembly, templates and the icon file are all combined
			// with it.
			get { return Path.GetDirectoryName(this.DefinitionFile); }
		}

		public string Publisher
		{
			get { return this.m_Publisher ?? "Unknown"; }
		}

		public Guid Id
		{
			get
			{
				return m_Id;
			}
		}

		public Guid Category
		{
			get
			{
				return m_Category;
			}
		}

		public string Name
		{
			get
			{
				return m_Name;
			}
		}

		public string Description
		{
			get
			{
				return m_Description;
			}
		}

		public Version Version
		{
			get
			{
				return m_Version;
			}
		}

		public bool AllowAutoUpdate
		{
			get
			{
				return m_AllowAutoUpdate;
			}
		}

		public bool Apply
		{
			get
			{
				return m_Apply;
			}
		}

		internal string ApplyPatternPropertyName
		{
			get
			{
				// For example "Apply:" followed by the Id in the default hyphenated Guid format.
				return "Apply:" + Id.ToString();
			}
		}

		internal bool IsCallable
		{
			get
			{
				return m_Callable;
			}
		}

		internal bool HasTranslatableProperties
		{
			get
			{
				return m_HasTranslatableProperties;
			}
		}

		internal string ModuleInterfaceType
		{
			get
			{
				return m_ModuleInterfaceType;
			}
		}

		internal bool IsSpecifiable
		{
			get
			{
				// True when at least one object was read with a pd:ObjectComponent child. It is
				// false when there are no objects.
				return this.Objects.Any(po => po.IsComponent);
			}
		}

		public IBaseCollection<PatternResource> Resources
		{
			get
			{
				return m_Resources;
			}
		}

		public IBaseCollection<PatternObject> Objects
		{
			get
			{
				return m_Objects;
			}
		}

		internal IEnumerable<PatternObject> GlobalObjects
		{
			get { return this.Objects.FindAll(patternObject => patternObject.Global); }
		}

		public IBaseCollection<PatternFile> Files
		{
			get
			{
				return m_Files;
			}
		}

		public IBaseCollection<PatternAppend> Appends
		{
			get
			{
				return m_Appends;
			}
		}

		public IBaseCollection<PatternPropertyDefinition> PropertyDefinitions
		{
			get
			{
				return m_PropertyDefinitions;
			}
		}

		internal bool IsParented
		{
			get
			{
				// False when there are no parent types, and also false when any entry is
				// PARENT_TYPE_NONE, even if real types are listed with it.
				return (this.m_ParentTypes.Count > 0 && !this.m_ParentTypes.Contains(PatternDefinition.PARENT_TYPE_NONE));
			}
		}

		public IList<KBObjectDescriptor> ParentTypes
		{
			get
			{
				// Resolved once and cached. Names that PackageManager cannot resolve are dropped
				// without error, and the list is never rebuilt, so a type registered after the
				// first access is not picked up.
				if (this.m_ParentTypeDescriptors == null)
				{
					this.m_ParentTypeDescriptors = new List<KBObjectDescriptor>();
					foreach (string parentTypeString in this.m_ParentTypes)
					{
						if (parentTypeString != PARENT_TYPE_NONE)
						{
							KBObjectDescriptor parentTypeDescriptor = PackageManager.Manager.GetKBObjectDescriptor(parentTypeString);
							if (parentTypeDescriptor != null)
								this.m_ParentTypeDescriptors.Add(parentTypeDescriptor);
						}
					}
				}
				return this.m_ParentTypeDescriptors;
			}
		}

		internal string DefaultSettingsFilename
		{
			get
			{
				// Returns the full path only when the file exists. If it is unset or missing, the
				// result is an empty string, never null.
				if (!string.IsNullOrEmpty(this.m_DefaultSettingsFilename))
				{
					var file = Path.Combine(this.DefinitionBasePath, this.m_DefaultSettingsFilename);

					if (File.Exists(file))
						return file;
				}

				return string.Empty;
			}
		}

		public SpecificationRoot InstanceSpecification
		{
			get
			{
				// If LoadSpecification throws, the field stays null and the next access tries
				// again.
				if (this.m_InstanceSpecification == null)
					this.m_InstanceSpecification = this.LoadSpecification(this.m_InstanceSpecificationFilename, SpecificationKind.Instance);

				return this.m_InstanceSpecification;
			}
		}

		public SpecificationRoot SettingsSpecification
		{
			get
			{
				if (this.m_SettingsSpecification == null)
					this.m_SettingsSpecification = this.LoadSpecification(this.m_SettingsSpecificationFilename, SpecificationKind.Settings);

				return this.m_SettingsSpecification;
			}
		}

		private string InstanceNameFormat
		{
			get
			{
				// A configured format is used only if it contains "{0}". Otherwise, for a Name of
				// "WorkWith", the format is "{0}_WorkWith", and FormatInstanceName gives
				// "Customer_WorkWith" for a parent named "Customer".
				if (!string.IsNullOrEmpty(this.m_InstanceNameFormat) &&
				    this.m_InstanceNameFormat.IndexOf("{0}") != -1)
					return this.m_InstanceNameFormat;
				else
					return "{0}_" + this.Name;
			}
		}

		#endregion Properties

		#region Pattern Implementation Assembly

		internal string ImplementationAssemblyFileName
		{
			get
			{
				// Returns null, not an empty string, when the definition names no implementation
				// assembly.
				if (!string.IsNullOrEmpty(this.m_PatternImplementationAssembly))
					return Path.Combine(this.DefinitionBasePath, this.m_PatternImplementationAssembly);
				else
					return null;
			}
		}

		internal IPatternImplementation PatternImplementation
		{
			get
			{
				// The assembly is searched for a type marked with PatternImplementationAttribute.
				// This happens only while nothing is cached yet.
				if (this.m_PatternImplementation == null && !string.IsNullOrEmpty(this.m_PatternImplementationAssembly))
				{
					string assemblyFile = Path.Combine(this.DefinitionBasePath, this.m_PatternImplementationAssembly);

					this.m_PatternImplementation = AssemblyTypeFinder.CreateAssemblyObject<PatternImplementationAttribute, IPatternImplementation>(assemblyFile);
				}

				// If there is no assembly or no object was created, the default
				// PatternImplementation is cached instead, so the assembly is not tried again on
				// later calls.
				if (this.m_PatternImplementation == null)
					this.m_PatternImplementation = new PatternImplementation();

				return this.m_PatternImplementation;
			}
		}

		internal IPatternBuildProcess GetImplementationBuildProcess()
		{
			// The implementation may return null for the build process, and
			// PatternDefaultBuildProcess is used in that case.
			return this.PatternImplementation.GetBuildProcess() ??
						 new PatternDefaultBuildProcess();
		}

		#endregion

		#region Builders stuff

		internal IList<Guid> AdditionalParts
		{
			get { return m_AdditionalParts; }
		}

		internal IDictionary<string, PatternCustomTypeDefinition> CustomTypes
		{
			get { return m_CustomTypes; }
		}

		#endregion

		#region UPDATE detection

		public DateTime LastUpdate
		{
			get
			{
				// The newest UTC write time among the definition file and the two specification
				// files. An unset specification adds DateTime.MinValue, and a configured one that
				// is missing makes GetSpecificationLastUpdate throw.
				DateTime defUpdate = File.GetLastWriteTimeUtc(this.m_DefinitionFile);
				DateTime instanceSpec = this.GetSpecificationLastUpdate(this.m_InstanceSpecificationFilename);
				DateTime settingsSpec = this.GetSpecificationLastUpdate(this.m_SettingsSpecificationFilename);

				return DateHelper.Maximum(new[] { defUpdate, instanceSpec, settingsSpec });
			}
		}

		public DateTime LastTemplateUpdate
		{
			get
			{
				var dates = new List<DateTime>();
				foreach (var template in this.Templates)
					if (File.Exists(template))
						dates.Add(File.GetLastWriteTimeUtc(template));

				// Templates whose files are missing are skipped. If none exist, the result is
				// DateTime.MinValue.
				if (dates.Count > 0)
					return DateHelper.Maximum(dates);
				else
					return DateTime.MinValue;
			}
		}

		private IEnumerable<string> Templates
		{
			get
			{
				// Lazily yields each object's template and then the templates of its parts,
				// combined with the base folder and skipping empty names. A name shared by several
				// objects is yielded more than once.
				foreach (var patternObject in this.m_Objects)
				{
					if (!string.IsNullOrEmpty(patternObject.Template))
						yield return Path.Combine(this.DefinitionBasePath, patternObject.Template);

					foreach (var part in patternObject.Parts)
						if (!string.IsNullOrEmpty(part.Template))
							yield return Path.Combine(this.DefinitionBasePath, part.Template);
				}
			}
		}

		#endregion UPDATE detection

		#region Miscellaneous

		public string IconFileName
		{
			get
			{
				// Empty when no icon file is named, or when an icon resource is named, because the
				// icon then comes from the resource and not from a file.
				if (string.IsNullOrEmpty(this.m_IconFilename) || !string.IsNullOrEmpty(this.m_IconResource))
					return string.Empty;
				
				return Path.Combine(this.DefinitionBasePath, this.m_IconFilename);
			}
		}

		public Icon Icon
		{
			get
			{
				// Loading runs only while no icon is cached and an icon file name is set, so a
				// resource name alone never loads an icon. Failures are logged and swallowed.
				if (this.m_Icon == null && !string.IsNullOrEmpty(this.m_IconFilename))
				{
					try
					{
						if (!string.IsNullOrEmpty(this.m_IconResource))
						{
							this.m_Icon = new GxResourceManager(m_IconResource).LoadIcon(this.m_IconFilename);
						}
						else
						{
							var iconFilename = Path.Combine(this.DefinitionBasePath, m_IconFilename);

							if (File.Exists(iconFilename))
								this.m_Icon = new Icon(iconFilename);
						}
					}
					catch(Exception ex) { ExceptionManager.LogException(ex); }
				}

				// Falls back to the category icon when nothing could be loaded. That icon is then
				// cached, so loading is not retried.
				if (this.m_Icon == null)
					this.m_Icon = PatternCategory.Icon;

				return this.m_Icon;
			}
		}

		internal ReferenceType ReferenceSameInstance
		{
			get { return this.m_ReferenceSameInstance; }
		}

		internal ReferenceType ReferenceDifferentInstance
		{
			get { return this.m_ReferenceDifferentInstance; }
		}

		internal ReferenceType ReferenceExternal
		{
			get { return this.m_ReferenceExternal; }
		}

		internal string ResourcesKey
		{
			get
			{
				// Uses the invariant culture, so for Name "WorkWith" the key is
				// "Resources:WorkWith".
				return string.Format(CultureInfo.InvariantCulture, "Resources:{0}", this.Name);
			}
		}

		public bool IsTunaTemplate
		{
			get { return m_IsTunaTemplate; }
		}

		#endregion Miscellaneous

		#region Internal methods

		public PatternObject GetPatternObject(string id)
		{
			// Returns the first object whose Id equals id under ordinal string comparison, or null
			// if none matches.
			return Objects.FirstOrDefault(delegate(PatternObject patternObject)
			                              {
			                              	return patternObject.Id == id;
			                              });
		}

		public IGxPackage GetExtensionPackage()
		{
			// Goes through PatternImplementation, so the first call may load the implementation
			// assembly.
			return this.PatternImplementation.GetExtensionPackage();
		}
		#endregion Internal methods

		#region Private methods

		/// <summary>
		/// Resolves filename against the base folder, deserializes it and calls AfterLoad with this
		/// definition and the kind. With no filename, it returns what CreateEmpty builds instead of
		/// reading a file.
		/// </summary>
		private SpecificationRoot LoadSpecification(string filename, SpecificationKind kind)
		{
			if (!string.IsNullOrEmpty(filename))
			{
				var file = Path.Combine(this.DefinitionBasePath, filename);
				// A configured file that is missing is reported before deserialization is
				// attempted.
				if (!File.Exists(file))
					throw new PatternDefinitionException(Messages.FormatSpecificationFileNotFound(filename, file));

				try
				{
					var spec = XmlSerializer<SpecificationRoot>.Deserialize(file, Serializer_UnknownNode);
					spec.AfterLoad(this, kind);
					return spec;
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					// Errors from deserialization and from AfterLoad are logged and then wrapped,
					// with the original kept as the inner exception.
					throw new PatternDefinitionException(Messages.FormatErrorLoadingSpecification(file), ex);
				}
			}
			else
			{
				return SpecificationRoot.CreateEmpty(this, kind);
			}
		}

		private void Serializer_UnknownNode(object sender, XmlNodeEventArgs e)
		{
			// Called for XML nodes the serializer does not map. Only a ChildrenOrdered node with a
			// value other than "Default" produces a debug message, and all other unknown nodes are
			// ignored.
			if (e.Name == "ChildrenOrdered" && e.Text != "Default")
			{
				DebugOutput.Log(Messages.FormatDebugChildrenOrderedObsolete(this.Name), null);
			}
		}

		private DateTime GetSpecificationLastUpdate(string filename)
		{
			if (!string.IsNullOrEmpty(filename))
			{
				var file = Path.Combine(this.DefinitionBasePath, filename);
				// A configured file that is missing throws, so LastUpdate fails for it rather than
				// ignoring the file.
				if (!File.Exists(file))
					throw new GxException(Messages.FormatSpecificationFileNotFound(filename, file));

				return File.GetLastWriteTimeUtc(file);
			}
			else
			{
				return DateTime.MinValue;
			}
		}

		#endregion Private methods

		internal string FormatInstanceName(KBObject parentObject)
		{
			// Formats with the invariant culture, putting the parent object's Name in place of
			// "{0}".
			return string.Format(CultureInfo.InvariantCulture, this.InstanceNameFormat, parentObject.Name);
		}

		public override string ToString()
		{
			return this.Name;
		}

		public override bool Equals(object obj)
		{
			// Two definitions are equal when their Ids match, whatever their other fields hold.
			// This is consistent with GetHashCode.
			PatternDefinition pd = obj as PatternDefinition;
			if (pd == null)
				return false;
			else
				return this.Id.Equals(pd.Id);
		}

		public override int GetHashCode()
		{
			return this.Id.GetHashCode();
		}
	}

	class PatternDefinitionNameComparer : IComparer<PatternDefinition>
	{
		public int Compare(PatternDefinition x, PatternDefinition y)
		{
			// string.CompareTo is culture-sensitive, so the sort order depends on the current
			// culture.
			return x.Name.CompareTo(y.Name);
		}
	}
}
