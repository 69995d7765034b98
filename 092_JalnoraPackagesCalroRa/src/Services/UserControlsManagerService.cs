/*
 * Discovers user control definitions in the *.control files under the UserControls folder beside
 * the startup path. It indexes them by name and by control info id, and serves lookups, theme
 * extensions and designer helpers from those indexes. Loading fills all five collections together;
 * Initialize, Install and the lazy private getters trigger it when their field is null, and Reset
 * clears them first. From the loaded definitions it writes userControls.ari, a set of Prolog-style
 * facts, and one .supportfiles list per control. At PostInitialize it registers extra attribute
 * and grid property definitions. EnsureResources imports a control's resources and applies its
 * declared actions to a knowledge base object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Globalization;
using System.Xml.Serialization;
using System.Xml;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.BL.Framework.Services;
using CaldaTro.Common.Parts;
using Jalnora.Common.Assembly;
using Jalnora.Package.BL;
using Jalnora.Base.BL;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Common.Helpers.Application;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers;
using System.Security.AccessControl;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties.Resolvers.Template;
using CaldaTro.Common.Parts.WebForm;

namespace Jalnora.Packages.CalroRa.Services
{
	public class UserControlsManagerService : AbstractService, IUserControlsManagerService
	{
		public UserControlsManagerService()
		{
		}

		public override Guid Id
		{
			get { return CalroRaServicesGuid.SUserControlsManagerService; }
		}

		#region Service Implementation

		/// <summary>
		/// Loads only when the name index is still empty. LoadAssemblies must run after
		/// LoadDefinitions because it walks m_definitions, which is null until loading.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize ();
			if (m_definitions == null)
			{
				LoadDefinitions();
				LoadAssemblies();
			}
		}

		/// <summary>
		/// Needs definitions to be loaded, since both extension lists are null until
		/// LoadDefinitions runs. A class name ending in "SDClassThemeStyle" is searched among smart
		/// device extensions and any other among web extensions. The first extension whose control
		/// definition returns a non-null definition wins. If none matches, an empty
		/// PropertiesDefinition named after the class is returned, so callers never get null.
		/// </summary>
		public PropertiesDefinition DefinitionExtensionForThemeClassName(string themeClassName)
		{
			List<IUserControlThemeExtension> themeExtensions;
			if (themeClassName.EndsWith("SDClassThemeStyle"))
				themeExtensions = m_sdThemeExtensions;
			else
				themeExtensions = m_webThemeExtensions;

			foreach (IUserControlThemeExtension extension in themeExtensions)
			{
				PropertiesDefinition def = extension.ControlDefinition.GetDefinitionForExtendedThemeClass(themeClassName);
				if (def != null)
				{
					return def;
				}
			}
			return new PropertiesDefinition(themeClassName);
		}

		/// <summary>
		/// Pairs a loaded theme XML document with the control definition that declared it. A
		/// control supporting both platforms gets two of these, sharing one document.
		/// </summary>
		class UserControlThemeExtension : IUserControlThemeExtension
		{
			XmlDocument m_themeDefinition;
			ControlDefinition m_controlDefinition;

			internal UserControlThemeExtension(XmlDocument doc, ControlDefinition def)
			{
				m_themeDefinition = doc;
				m_controlDefinition = def;
			}
			#region IUserControlThemeExtension Members

			public XmlDocument ThemeDefinition
			{
				get { return m_themeDefinition; }
			}

			public ControlDefinition ControlDefinition
			{
				get { return m_controlDefinition; }
			}

			#endregion
		}

		/// <summary>
		/// A startup argument ending in "setup", in any letter case, makes both generated files be
		/// rewritten before the properties are registered. ActivateControlTypes reads m_definitions
		/// directly, so Initialize must have loaded them before this call.
		/// </summary>
		public void PostInitialize()
		{
			bool setupArgs = false;

			foreach (string argument in Jalnora.Common.Helpers.Startup.StartupArguments)
				if (argument.ToLower().EndsWith("setup"))
					setupArgs = true;

			if (setupArgs)
			{
				CreateDefinitionAri();
				CreateDatFile();
			}
			
			AddControlInfoProperties();
			ActivateControlTypes();
		}

		/// <summary>
		/// Nulls every index so that Install sees no definitions and reloads them from disk before
		/// rewriting the ari and support file lists.
		/// </summary>
		public void Reset()
		{
			m_definitions = null;
			m_definitionsById = null;
			m_controlInfoDefinitions = null;
			m_sdThemeExtensions = null;
			m_webThemeExtensions = null;
			Install();
		}

		public DateTime LastUpdate
		{
			get { return m_lastUpdate; }
		}

		/// <summary>
		/// Unlike Initialize, always rewrites userControls.ari and every .supportfiles file, even
		/// when the definitions were already loaded.
		/// </summary>
		public void Install()
		{
			if (m_definitions == null)
			{
				LoadDefinitions();
				LoadAssemblies();
			}
			CreateDefinitionAri();
			CreateDatFile();
		}

		/// <summary>
		/// GetDefinition returns a MissingControlDefinition for unknown names, so an unknown name
		/// still reaches the overload below.
		/// </summary>
		public void EnsureResources(string name, KBObject obj, PropertiesObject properties)
		{
			ControlDefinition definition = GetDefinition(name);

			if (definition != null)
				EnsureResources(definition, obj, properties);
        }


        /// <summary>
        /// Lazily yields only the export items of the control's resources that have no object of
        /// the same type and qualified name in the given model. Nothing is yielded for a control
        /// without resources.
        /// </summary>
        public IEnumerable<IExportItem> GetControlDependencies(string controlName, KBModel model)
        {
            ControlDefinition def = GetDefinition(controlName);
            if (def != null && def.HasGxResources())
            {
                foreach (IExportItem exportItem in def.GetExportItems(model))
                {
                    if (KBObject.Get(model, exportItem.Type, exportItem.QualifiedName) == null)
                    {
                        yield return exportItem;
                    }
                }
            }
        }

        /// <summary>
        /// The resource file is imported into the design model, without backup, as soon as any one
        /// export item is absent there. If every item already exists, no import happens. Actions
        /// run afterwards regardless of whether resources were imported.
        /// </summary>
        public void EnsureResources(ControlDefinition definition, KBObject obj, PropertiesObject properties)
		{
			if (definition.HasGxResources())
			{
				bool exported = false;
				foreach (var exportItem in definition.GetExportItems(obj.Model))
				{
					if (KBObject.Get(obj.Model.KB.DesignModel, exportItem.Type, exportItem.QualifiedName) == null)
					{
						exported = true;
						break;
					}
				}
				if (exported)
					BLServices.KnowledgeManager.ImportFile(definition.GetGxResources(), obj.Model.KB.DesignModel, ImportOptions.NoBackup);
			}
			if (definition.HasActions())
				DoActions(definition, obj, properties);
		}

		#endregion

		#region Definitions

		/// <summary>
		/// Yields only controls flagged IncludeInControlInfo, keyed by ControlInfoId. A later
		/// control with the same id replaces an earlier one.
		/// </summary>
		public IEnumerable<ControlDefinition> ControlInfoDefinitionCollection
		{
			get
			{
				foreach (ControlDefinition def in ControlInfoDefinitions.Values)
					yield return def;
			}
		}

		public IEnumerable<ControlDefinition> ControlDefinitionCollection
		{
			get
			{
				foreach (ControlDefinition def in Definitions.Values)
					yield return def;
			}
		}

		/// <summary>
		/// An unknown id yields a placeholder definition named "MissingControl" rather than null.
		/// </summary>
		public ControlDefinition GetControlInfoById(int id)
		{
			if (DefinitionsById.ContainsKey(id))
				return DefinitionsById[id];
			else
			{
				return MissingControl("MissingControl");
			}
		}

		public ControlDefinition GetDefinition(string name)
		{
			if (Definitions.ContainsKey(name))
				return Definitions[name];
			else
				return MissingControl(name);
		}

		public List<IUserControlThemeExtension> SDThemesExtensions
		{
			get { return m_sdThemeExtensions; }
		}

		public List<IUserControlThemeExtension> WebThemeExtensions
		{
			get { return m_webThemeExtensions; }
		}

		/// <summary>
		/// Matching is case-insensitive against either the description or the name, and the first
		/// hit in dictionary order wins. With no hit, the placeholder carries the lowercased text.
		/// </summary>
		public ControlDefinition GetDefinitionByDesc(string description)
		{
			description = description.ToLower();
			foreach (ControlDefinition def in Definitions.Values)
			{
				if ((def.Description.ToLower() == description) || (def.Name.ToLower() == description))
					return def;
			}
			return MissingControl(description);
		}

		/// <summary>
		/// Returns null when no helper type name is set, when TypeLoader cannot resolve it, or when
		/// construction throws; the last case is logged. The helper type must have a constructor
		/// taking the control info as its single argument.
		/// </summary>
		public object GetDesignerHelper(ControlDefinition def, IUserControlInfo controlInfo)
		{
			if (string.IsNullOrEmpty(def.DesignerRenderHelper))
				return null;
			try
			{
				Type type = TypeLoader.GetType(def.DesignerRenderHelper);
				if (type != null)
					return Activator.CreateInstance(type, controlInfo);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException("Error creating user control designer helper", ex);
			}
			return null;
		}

		/// <summary>
		/// Actions run in the order of the sorted collection's values. Action types not matched
		/// here are ignored, and a custom action without a handler object is skipped.
		/// </summary>
		private static void DoActions(ControlDefinition definition, KBObject obj, PropertiesObject properties)
		{
			foreach (ControlDefinition.Action action in definition.GetSortedActions().Values)
			{
				if (action.ActionType == ControlDefinition.ActionType.VarDeclaration)
				{
					DoVarDeclaration(action, obj);
				}
				else if (action.ActionType == ControlDefinition.ActionType.LoadObjectSnippet)
				{
					DoCodeSnippet(action, obj);
				}
				else if (action.ActionType == ControlDefinition.ActionType.SetProperty)
				{
					DoSetProperty(action, obj, properties);
				}
				else if (action.ActionType == ControlDefinition.ActionType.CustomAction)
				{
					if (action.CustomAction != null)
						action.CustomAction.DoAction(obj, properties);
				}
			}
		}

		/// <summary>
		/// Each action property is converted through the target property's type converter when a
		/// descriptor exists. Otherwise the raw value is assigned as given.
		/// </summary>
		private static void DoSetProperty(ControlDefinition.Action action, KBObject obj, PropertiesObject properties)
		{
			foreach (string key in action.ActionProperties.Keys)
			{
				object value = action.ActionProperties[key];
				PropertyDescriptor desc = properties.GetPropertyDescriptor(key);
				if (desc != null)
				{
					value = ConvertValue(properties, value, desc);
				}
				properties[key] = value;
			}
		}

		/// <summary>
		/// Objects without an events part are left unchanged. The snippet is prepended only when it
		/// is not already present, ignoring spaces, line breaks and case, so repeated calls add it
		/// once.
		/// </summary>
		private static void DoCodeSnippet(ControlDefinition.Action action, KBObject obj)
		{
			EventsPart events = obj.Parts.Get<EventsPart>();
			if (events == null)
				return;
			if (!Contains(events.Source, action.Data))
			{
				events.Source = action.Data + "\n" + events.Source;
			}
		}

		/// <summary>
		/// Example: s1 "Event Start\r\n  x" and s2 "event start" both reduce to text containing
		/// "eventstart", so the result is true.
		/// </summary>
		private static bool Contains(string s1, string s2)
		{
			s1 = s1.Replace("\n", "").Replace(" ", "").Replace("\r", "").ToLower();
			s2 = s2.Replace("\n", "").Replace(" ", "").Replace("\r", "").ToLower();
			return s1.Contains(s2);
		}

		/// <summary>
		/// Nothing is added without a "Name" entry or a variables part. The existing-name check is
		/// an exact, case-sensitive comparison. Unlike DoSetProperty, keys that have no descriptor
		/// on the new variable are skipped.
		/// </summary>
		private static void DoVarDeclaration(ControlDefinition.Action action, KBObject obj)
		{
			if (!action.ActionProperties.ContainsKey("Name"))
				return;
			string varName = action.ActionProperties["Name"];
			if (!obj.Parts.ContainsKey(typeof(VariablesPart).GUID))
				return;
			VariablesPart variables = obj.Parts.Get<VariablesPart>();
			foreach (Variable variable in variables.Variables)
			{//Si ya existe la variable salgo.
				if (variable.Name == varName)
					return;
			}
			Variable newVar = new Variable(variables);
			foreach (string key in action.ActionProperties.Keys)
			{
				object value = action.ActionProperties[key];
				PropertyDescriptor desc = newVar.GetPropertyDescriptor(key);
				if (desc != null)
				{
					value = ConvertValue(newVar, value, desc);
					newVar.SetPropertyValue(key, value);
				}
			}
			variables.Add(newVar);
		}

		/// <summary>
		/// A converter accepting KMString is tried first, then one accepting String, both with the
		/// invariant culture. If neither accepts, the value is returned unconverted.
		/// </summary>
		private static object ConvertValue(object owner, object value, PropertyDescriptor descriptor)
		{
			TypeDescriptorContext context = new TypeDescriptorContext(descriptor, owner);
			if (descriptor.Converter.CanConvertFrom(typeof(KMString)))
				value = descriptor.Converter.ConvertFrom(context, CultureInfo.InvariantCulture, value);
			else if (descriptor.Converter.CanConvertFrom(typeof(String)))
				value = descriptor.Converter.ConvertFrom(context, CultureInfo.InvariantCulture, value);
			return value;
		}
		#endregion

		#region Members

		/// <summary>
		/// Name index; later files with the same Name overwrite earlier entries.
		/// </summary>
		private Dictionary<string, ControlDefinition> m_definitions;
		/// <summary>
		/// Id index over all public controls, used by GetControlInfoById and IsUserControlType.
		/// </summary>
		private Dictionary<int, ControlDefinition> m_definitionsById;
		private Dictionary<int, ControlDefinition> m_controlInfoDefinitions;
		/// <summary>
		/// Set to the UTC time of the last load that found the UserControls folder; it stays
		/// unchanged when the folder is absent.
		/// </summary>
		private DateTime m_lastUpdate;
		private List<IUserControlThemeExtension> m_sdThemeExtensions;
		private List<IUserControlThemeExtension> m_webThemeExtensions;

		/// <summary>
		/// Any of the three getters reloads all collections and rewrites userControls.ari when its
		/// own field is null. They do not call LoadAssemblies.
		/// </summary>
		private Dictionary<string, ControlDefinition> Definitions
		{
			get
			{
				if (m_definitions == null)
				{
					LoadDefinitions();
					CreateDefinitionAri();
				}
				return m_definitions;
			}
		}

		private Dictionary<int, ControlDefinition> DefinitionsById
		{
			get
			{
				if (m_definitionsById == null)
				{
					LoadDefinitions();
					CreateDefinitionAri();
				}
				return m_definitionsById;
			}
		}

		private Dictionary<int, ControlDefinition> ControlInfoDefinitions
		{
			get
			{
				if (m_controlInfoDefinitions == null)
				{
					LoadDefinitions();
					CreateDefinitionAri();
				}
				return m_controlInfoDefinitions;
			}
		}

		#endregion

		#region ari / runtime dat

		/// <summary>
		/// Writes one "&lt;Name&gt;.supportfiles" file per control in the startup directory. It
		/// starts with two version lines and then lists the runtime render file, referenced files,
		/// support files and support directories, in that order. Shared entries map under "Shared"
		/// instead of the control's resource base directory. An IOException stops that control's
		/// list and is logged twice, once wrapped with the control name; the loop then continues
		/// with the next control.
		/// </summary>
		private void CreateDatFile()
		{
			foreach (ControlDefinition definition in ControlDefinitionCollection)
			{
				string supportfilesFile = Path.Combine(PathHelper.StartupPath, string.Format("{0}.supportfiles", definition.Name));
				string sharedFilesDirectory = Path.Combine(PathHelper.StartupPath, @"UserControls\Shared");
				StreamWriter sw = File.CreateText(supportfilesFile);
				sw.WriteLine(string.Format("={0}.{1}.VER", definition.Name, definition.Version));
				sw.WriteLine(string.Format("-{0}.*.VER", definition.Name));
				try
				{
					WriteFile(sw, definition, definition.RuntimeRender, false);
					foreach (string reference in definition.ReferencedFiles.Files)
						WriteFile(sw, definition, reference, false);
					foreach (string reference in definition.ReferencedFiles.SharedFiles)
						WriteFile(sw, definition, reference, true);
					foreach (string support in definition.SupportFiles.Files)
						WriteFile(sw, definition, support, false);
					foreach (string support in definition.SupportFiles.SharedFiles)
						WriteFile(sw, definition, support, true);
					foreach (string support in definition.SupportFiles.Directories)
					{
						// Path.Combine followed by Substring leaves the part after the definition
						// directory with a leading backslash. For example, directory
						// "C:\App\UserControls\Ctl" with support "res" gives "\res".
						WriteDir(sw, definition, Path.Combine(definition.GetDefinitionDirectory(), support).Substring(definition.GetDefinitionDirectory().Length), false);
						// Every nested subdirectory also gets its own line, because each written
						// line covers only the files directly inside one directory.
						foreach (string dir in Directory.GetDirectories(Path.Combine(definition.GetDefinitionDirectory(), support), "*.*", SearchOption.AllDirectories))
						{
							WriteDir(sw, definition, dir.Substring(definition.GetDefinitionDirectory().Length), false);
						}
					}
					foreach (string support in definition.SupportFiles.SharedDirectories)
					{
						WriteDir(sw, definition, Path.Combine(sharedFilesDirectory, support).Substring(sharedFilesDirectory.Length), true);
						foreach (string dir in Directory.GetDirectories(Path.Combine(sharedFilesDirectory, support), "*.*", SearchOption.AllDirectories))
						{
							WriteDir(sw, definition, dir.Substring(sharedFilesDirectory.Length), true);
						}
					}
					sw.Flush();
					sw.Close();
				}
				catch (IOException ioex)
				{
					ExceptionManager.LogException(ioex);
					ExceptionManager.LogException(new Exception(string.Format("IOError processing UserControl '{0}'", definition.Name), ioex));
				}
				finally
				{
					sw.Close();
				}
			}
		}

		/// <summary>
		/// Example: resource base "Ctl\" and dir "\res\img" give "UserControls\Ctl\res\img\*.*
		/// Ctl\res\img". A trailing backslash on the base is dropped first to avoid doubling.
		/// </summary>
		private static void WriteDir(StreamWriter sw, ControlDefinition def, string dir, bool shared)
		{
			string resourceDirectory = shared ? "Shared" : def.ResourceBaseDirectory;
			if (resourceDirectory.EndsWith(@"\"))
				resourceDirectory = resourceDirectory.Substring(0, resourceDirectory.Length - 1);
			sw.WriteLine(string.Format(@"UserControls\{0}{1}\*.* {0}{1}", resourceDirectory, dir));
		}

		/// <summary>
		/// Absolute URLs and protocol-relative paths are skipped because they point to no local
		/// file.
		/// </summary>
		private static void WriteFile(StreamWriter sw, ControlDefinition def, string file, bool shared)
		{
			if (string.IsNullOrEmpty(file))
				return;
			if (file.Contains("://") || file.StartsWith("//"))
				return; //File with full path (like metro in http://code.jquery.com/jquery-1.7.1.min.js).
			file = file.Replace("/", @"\");
			string resourceDirectory = shared ? "Shared" : def.ResourceBaseDirectory;
			if (resourceDirectory.EndsWith(@"\"))
				resourceDirectory = resourceDirectory.Substring(0, resourceDirectory.Length - 1);
			string subdirectory = "";
			if (file.StartsWith(@"\"))
				file = file.Substring(1);
			// A query string is cut off. For example, "/js/lib/x.js?v=2" with base "Ctl\" becomes
			// "js\lib\x.js" and is written as "UserControls\Ctl\js\lib\x.js Ctl\js\lib".
			if (file.Contains(@"?"))
				file = file.Substring(0, file.IndexOf(@"?"));
			if (file.Contains(@"\"))
			{
				subdirectory = @"\" + file.Substring(0, file.LastIndexOf(@"\"));
				file = file.Substring(file.LastIndexOf(@"\") + 1);
			}
			sw.WriteLine(string.Format(@"UserControls\{0}{1}\{2} {0}{1}", resourceDirectory, subdirectory, file));
		}

		/// <summary>
		/// Writes userControls.ari as fact lines grouped by kind: all directory facts, then control
		/// facts, then method, property, column property, property mapping, column mapping, method
		/// mapping and event mapping facts. From the method pass onwards each control sits in its
		/// own try, so a failing control only loses its lines for that pass. currenUserControl
		/// carries the name into error messages.
		/// </summary>
		private void CreateDefinitionAri()
		{
			string currenUserControl = string.Empty;

			string userControlsAri = Path.Combine(PathHelper.StartupPath, "userControls.ari");
			StreamWriter sw = null;
			try
			{

				sw = File.CreateText(userControlsAri);
				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					// Generate the correct Ari files
					currenUserControl = def.Name;
					// Keeps only the last path segment, so "C:\App\UserControls\Ctl" becomes
					// "Ctl".
					string defDirectoryPlain = def.DefinitionDirectory.Substring(def.DefinitionDirectory.LastIndexOf(@"\") + 1);
					sw.WriteLine(string.Format("usercontrol_directory_i('{0}', ['{1}']).", def.Name.ToLower(), defDirectoryPlain));

				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					// Generate the correct Ari files
					currenUserControl = def.Name;						
					// Example: name "MyGrid" gives "usercontrol_i('mygrid', ['MyGrid','Mygrid'])."
					sw.WriteLine(string.Format("usercontrol_i('{0}', ['{1}','{2}']).", def.Name.ToLower(), def.Name, ToPrologCase(def.Name)));
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{

						foreach (ControlDefinition.MethodDefinition method in def.Methods)
						{
							string returnType = GetSpecType(method.ReturnType);
							List<string> parms = new List<string>();
							foreach (string param in method.Params)
								parms.Add(string.Format("[{0}]", GetSpecType(param)));
							// Example: return type "Numeric" with parameters "Character" and
							// "Date" gives "[int], [[char],[object]]" after the lowercased control
							// and method names.
							sw.WriteLine(string.Format("usercontrol_method_i('{0}', '{1}', [{2}], [{3}]).", def.Name.ToLower(), method.Name.ToLower(), returnType, string.Join(",", parms.ToArray())));
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				PropertiesDefinition pd;
				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						pd = def.GetPropertiesDefinition();
						// Visible, Enabled and Class are added only when the control does not
						// already define them, so they always appear among its property facts.
						TryAddDefinition(pd, "Visible", typeof(bool)); // Lo devuelve el framework
						TryAddDefinition(pd, "Enabled", typeof(bool)); // Lo devuelve el framework
						TryAddDefinition(pd, "Class", typeof(char));   // Lo devuelve el framework

						foreach (PropDefinition prop in pd)
						{
							AssertProperty(def.Name.ToLower(), sw, prop, "usercontrol_property_i");
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						if (def.GetColumnPropertiesDefinition() != null)
						{
							foreach (PropDefinition prop in def.GetColumnPropertiesDefinition())
							{
								AssertProperty(def.Name.ToLower(), sw, prop, "usercontrol_column_property_i");
							}
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						foreach (PropDefinition prop in def.GetPropertiesDefinition())
						{
							AssertPropertyMapping(def.Name.ToLower(), sw, prop, "usercontrol_property_mapping_i");
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						if (def.GetColumnPropertiesDefinition() != null)
						{
							foreach (PropDefinition prop in def.GetColumnPropertiesDefinition())
							{
								AssertPropertyMapping(def.Name.ToLower(), sw, prop, "usercontrol_column_property_mapping_i");
							}
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						foreach (ControlDefinition.MethodDefinition method in def.Methods)
						{
							sw.WriteLine(string.Format("usercontrol_method_mapping_i('{0}', '{1}', '{2}').", def.Name.ToLower(), method.Name.ToLower(), method.Name));
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}

				foreach (ControlDefinition def in ControlDefinitionCollection)
				{
					currenUserControl = def.Name;
					try
					{
						foreach (string evt in def.Events)
						{
							sw.WriteLine(string.Format("usercontrol_event_mapping_i('{0}', '{1}', '{2}').", def.Name.ToLower(), ToPrologCase(evt), evt));
						}
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(new Exception(string.Format("Error processing UserControl '{0}'", currenUserControl), ex));
					}
				}
				sw.Flush();
			}
			catch (IOException ioex)
			{
				ExceptionManager.LogException(ioex);
				ExceptionManager.LogException(new Exception(string.Format("IOError processing UserControl '{0}'", currenUserControl), ioex));
            }
            finally
            {
				if (sw != null) sw.Close();
            }

		}

		private void TryAddDefinition(PropertiesDefinition propsDef, string prop, Type type)
		{
			if (!propsDef.Contains(prop))
			{
				propsDef.AddDefinition(prop, type, false);
			}
		}

		/// <summary>
		/// Properties flagged NoSpecify produce no line. A "SpecDatatype" flag value is used
		/// verbatim as the type. Otherwise int and Color map to int, bool to boolean, and
		/// everything else to char. The exception is a variable reference with a DataTypeFilter,
		/// where Numeric, Boolean and Character map as named and any other filter becomes
		/// o('filter'). Example: a Color property displayed "BackColor" gives
		/// "usercontrol_property_i('ctl', 'Backcolor', int, 0)."
		/// </summary>
		private static void AssertProperty(string controlName, StreamWriter sw, PropDefinition prop, string ruleName)
		{
			if (prop.HasFlag("NoSpecify"))
				return;

			string specTypeFlag; 
			string specType; 

			if (!prop.HasFlag("SpecDatatype", out specTypeFlag))
			{
				if (prop.PropertyType == typeof(int))
					specType = "int";
				else if (prop.PropertyType == typeof(Color))
					specType = "int";
                else if (prop.PropertyType == typeof(bool))
                    specType = "boolean";
				else if ((prop.PropertyType == typeof(CaldaTro.Common.CustomTypes.ControlAttVarReference)) && prop.HasFlag("DataTypeFilter"))
				{
					string dataTypeFilter;
					prop.HasFlag("DataTypeFilter", out dataTypeFilter);
					string simpleType = dataTypeFilter.ToLower();
					if (simpleType == "numeric")
					{
						specType = "int";
					}
					else if(simpleType == "boolean")
					{
						specType = "boolean";
					}
					else if(simpleType == "character")
					{
						specType = "char";
					}
					else
					{
						specType = string.Format("o('{0}')" , dataTypeFilter);
					}

				}
				else
				{					
					specType = "char";
				}
			}
			else
			{
				specType = specTypeFlag;
			}

			string runtimeReadonlyFlag;
			bool runtimeReadonly = false;

			// Only a flag value equal to "true", ignoring case, marks the property read-only at
			// run time; the fact then carries 1 instead of 0.
			if (prop.HasFlag("RunTimeReadonly", out runtimeReadonlyFlag))
				runtimeReadonly = runtimeReadonlyFlag.ToLower() == "true";

			sw.WriteLine(string.Format("{0}('{1}', '{2}', {3}, {4}).", ruleName, controlName, ToPrologCase(GetDisplayName(prop)), specType, runtimeReadonly ? "1" : "0"));
		}

		/// <summary>
		/// A "UserControls_ari_DisplayName" flag overrides the property's display name in the
		/// generated facts.
		/// </summary>
		private static string GetDisplayName(PropDefinition prop)
		{
			string prolog;
			if (prop.HasFlag("UserControls_ari_DisplayName", out prolog))
				return prolog;
			else
				return prop.DisplayName;
		}

		/// <summary>
		/// A mapping line is written only when forced or when the Prolog-cased property name
		/// differs from the display name. Example: name and display name "BackColor" give
		/// "Backcolor" against "BackColor", so a line ending in 'BackColor', 'Backcolor',
		/// 'Backcolor', n is written. "Width" and "Width" write nothing.
		/// </summary>
		private static void AssertPropertyMapping(string controlName, StreamWriter sw, PropDefinition prop, string ruleName)
		{
			if (prop.HasFlag("NoSpecify"))
				return;

			string prologName = GetDisplayName(prop);

			if (prop.HasFlag("ForceDeclaration") || (ToPrologCase(prop.Name) != prologName))
			{
				string runtimeReadonlyFlag;
				bool runtimeReadonly = false;

				if (prop.HasFlag("RunTimeReadonly", out runtimeReadonlyFlag))
					runtimeReadonly = runtimeReadonlyFlag.ToLower() == "true";
				sw.WriteLine(string.Format("{0}('{1}', '{2}', '{3}', '{4}', {5}).", ruleName, controlName, prologName, ToPrologCase(prologName), ToPrologCase(prop.Name), runtimeReadonly ? "y" : "n"));
			}
		}

		/// <summary>
		/// Matching ignores case; any unlisted type, such as "Date", becomes "object".
		/// </summary>
		private static string GetSpecType(string type)
		{
			string lowerType = type.ToLower();
			switch (lowerType)
			{
				case "character":
				case "longvarchar":
				case "varchar":
					return "char";
				case "numeric":
					return "int";
				case "boolean":
					return "boolean";
				default:
					return "object";
			}
		}

		/// <summary>
		/// Capitalises the first character and lowercases the rest, so "MyGrid" becomes "Mygrid".
		/// Strings shorter than two characters are returned unchanged.
		/// </summary>
		private static string ToPrologCase(string s)
		{
			if (s.Length < 2)
				return s;
			else
				return s[0].ToString().ToUpper() + s.Substring(1).ToLower();
		}

		#endregion

		#region Loading

		private void LoadAssemblies()
		{
			foreach (ControlDefinition def in m_definitions.Values)
				TypeLoader.AddAssemblies(def.DefinitionDirectory);
		}

		private void ActivateControlTypes()
		{
			foreach (ControlDefinition def in m_definitions.Values)
				def.ActivateCustomTypes();
		}

		/// <summary>
		/// Replaces all five collections with empty ones before scanning, so a missing UserControls
		/// folder leaves the service with no definitions. Each direct subfolder is scanned; deeper
		/// folders are not searched.
		/// </summary>
		private void LoadDefinitions()
		{
			m_definitions = new Dictionary<string, ControlDefinition>();
			m_definitionsById = new Dictionary<int, ControlDefinition>();
			m_controlInfoDefinitions = new Dictionary<int, ControlDefinition>();
			m_sdThemeExtensions = new List<IUserControlThemeExtension>();
			m_webThemeExtensions = new List<IUserControlThemeExtension>();

			string userControlsDirectory = Path.Combine(PathHelper.StartupPath, "UserControls");
			if (!Directory.Exists(userControlsDirectory))
				return;

			foreach (string folder in Directory.GetDirectories(userControlsDirectory))
				LoadDefinition(folder);

			m_lastUpdate = DateTime.UtcNow;
		}

		private void LoadDefinition(string folder)
		{
			// A file that fails to deserialize or load is logged and skipped, and the remaining
			// files are still read. Definitions whose IsPublic is false are ignored.
			foreach (string controlFile in Directory.GetFiles(folder, "*.control"))
			{
				try
				{
					XmlSerializer serializer = new XmlSerializer(typeof(ControlDefinition));
					using (FileStream stream = File.OpenRead(controlFile))
					{
						ControlDefinition def = serializer.Deserialize(stream) as ControlDefinition;
						if (def != null && def.IsPublic)
						{
							// A control declaring no category is filed under "Miscellaneous".
							if (def.Categories.Count == 0)
								def.Categories.Add("Miscellaneous");
							def.DefinitionDirectory = folder;
							m_definitions[def.Name] = def;
							m_definitionsById[def.ControlInfoId] = def;
							if (def.IncludeInControlInfo)
								m_controlInfoDefinitions[def.ControlInfoId] = def;

							string themeExtensionFile;
							if (def.HasThemeExtensionFileName(out themeExtensionFile))
							{
								XmlDocument themeDocument = new XmlDocument();
								// With no resolver, the theme document does not fetch external
								// resources referenced from it.
								themeDocument.XmlResolver = null;
								themeDocument.Load(themeExtensionFile);
								if (def.SupportsPlatform("SmartDevices"))
									m_sdThemeExtensions.Add(new UserControlThemeExtension(themeDocument, def));
								if (def.SupportsPlatform("Web"))
									m_webThemeExtensions.Add(new UserControlThemeExtension(themeDocument, def));
							}
						}
					}
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
				}
			}
		}

		#endregion

		#region Control Info Setup
		/// <summary>
		/// For every control info control, each property whose ControlInfoProp flag is set to
		/// anything other than "False" is cloned as "&lt;Control&gt;_&lt;Property&gt;" into one
		/// attribute-level definition. The clone is flagged NoSpecify. The original then gets a
		/// resolver defaulting from that parent property. Grid controls afterwards get their
		/// properties and column properties cloned the same way for grid and grid column objects.
		/// </summary>
		private void AddControlInfoProperties()
		{
			PropertiesDefinition controlInfoUserControlProperties = new PropertiesDefinition("");
			foreach (ControlDefinition def in ControlInfoDefinitionCollection)
			{
				IApplyResolver resolver = new UserControlInfoApplyResolver(def.ControlInfoId);
				foreach (PropDefinition prop in def.GetPropertiesDefinition())
				{
					string controlInfoProperty;
					if (prop.HasFlag("ControlInfoProp", out controlInfoProperty) && controlInfoProperty != "False")
					{
						//Por cada property del control que pasa a controlinfo.
						PropDefinition cloned = prop.Clone();
						cloned.Name = string.Format("{0}_{1}", def.Name, cloned.Name);
						cloned.Category = ControlDefinition.GetControlInfoCategory(prop);
						cloned.Resolvers.Add(resolver);
						cloned.AddFlag("NoSpecify", "");
						controlInfoUserControlProperties.Add(cloned);
						prop.Resolvers.Add(ControlsResolversFactory.GetDefaultFromParent(cloned.Name));
					}
				}
			}
			Package.My.AddPropertiesDefinition(DefinitionsHelper.GetPropertiesDefinitionKey<CaldaTro.Common.Objects.Attribute>(), controlInfoUserControlProperties);

			PropertiesDefinition gridProps = new PropertiesDefinition("");
			PropertiesDefinition gridColumnProps = new PropertiesDefinition("");
			foreach (ControlDefinition def in Definitions.Values)
			{
				if (def.ControlType == "grid")
				{
					IApplyResolver gridResolver = new UserControlGridApplyResolver(def.Name);
					foreach (PropDefinition prop in def.GetPropertiesDefinition())
					{
						AddGridProperty(gridProps, def, gridResolver, prop);
					}
					PropertiesDefinition colPropDef = def.GetColumnPropertiesDefinition();
					if (colPropDef != null)
					{
						IApplyResolver gridColumnResolver = new UserControlGridColumnApplyResolver(def.Name);
						foreach (PropDefinition prop in colPropDef)
						{
							AddGridProperty(gridColumnProps, def, gridColumnResolver, prop);
						}
					}
				}
			}
			Package.My.AddPropertiesDefinition("HTMLSFL", gridProps);					// xSL_GRD web
			// The same grid properties instance is registered under both the web and smart device
			// grid keys.
			Package.My.AddPropertiesDefinition("HTMLSFLFS", gridProps);					// xSL_GRD sd
			Package.My.AddPropertiesDefinition("HTMLSFLCOL", gridColumnProps);	// xSL_GRDCOL
		}

		/// <summary>
		/// Example: control "MyGrid" with property "PageSize" in category "Behavior" yields
		/// "MyGrid_PageSize" under "General\Appearance\MyGrid\Behavior", with specification name
		/// "Pagesize".
		/// </summary>
		private static void AddGridProperty(PropertiesDefinition props, ControlDefinition controlDef, IApplyResolver applyResolver, PropDefinition propDef)
		{
			PropDefinition cloned = propDef.Clone();
			cloned.Name = string.Format("{0}_{1}", controlDef.Name, cloned.Name);
			cloned.Category = string.Format(@"General\Appearance\{0}\{1}", controlDef.Name, propDef.Category);
			cloned.Resolvers.Add(applyResolver);
			cloned.AddFlag("Specificable", "IfApply");
			cloned.AddFlag("SpecificationName", ToPrologCase(propDef.Name));
			props.Add(cloned);
		}

		#endregion

		#region ControlID
		/// <summary>
		/// Reads the id index directly, without the lazy load, so definitions must already be
		/// loaded.
		/// </summary>
		public bool IsUserControlType(int controlId)
		{
			return m_definitionsById.ContainsKey(controlId);
		}

		private ControlDefinition MissingControl(string name)
		{
			return new MissingControlDefinition(name);
		}

		#endregion
	}
}
