using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.Common.Defaults;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Events;
using Jalnora.Common.Exceptions;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns
{
	/// <summary>
	/// Loads the pattern definitions and applies pattern instances. Each pattern is a folder under
	/// Patterns beside the package's assembly (Packages/Patterns/&lt;Pattern&gt;) holding its definition
	/// file (an XML file whose root element is Pattern with the pattern's Id), the specification, settings and
	/// template files the definition names, and the implementation assembly named by
	/// Pattern/Definition/Implementation, whose PatternImplementation attribute gives its
	/// implementation type.
	/// </summary>
	public static class PatternEngine
	{
		private const string k_PatternsFolder = "Patterns";
		private const string k_DefinitionRoot = "Pattern";

		private static readonly List<PatternDefinition> ms_Patterns = new List<PatternDefinition>();
		private static readonly List<IGxPackage> ms_Extensions = new List<IGxPackage>();
		private static bool ms_Initialized;

		public static IEnumerable<PatternDefinition> Patterns
		{
			get { return ms_Patterns.ToArray(); }
		}

		public static IEnumerable<IGxPackage> Extensions
		{
			get { return ms_Extensions.ToArray(); }
		}

		#region Initialization

		/// <summary>
		/// Loads every definition found under the patterns folder. A definition that fails to load
		/// or repeats the id of one already loaded is reported and skipped.
		/// </summary>
		internal static void Initialize(IGxServiceProvider services)
		{
			ms_Patterns.Clear();
			ms_Extensions.Clear();

			string path = Path.Combine(Path.GetDirectoryName(typeof(PatternEngine).Assembly.Location), k_PatternsFolder);
			if (Directory.Exists(path))
			{
				foreach (string file in Directory.GetFiles(path, "*.xml", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
				{
					PatternDefinition definition = LoadDefinition(file);
					if (definition != null)
						AddPattern(definition);
				}
			}
			ms_Patterns.Sort(new PatternDefinitionNameComparer());

			foreach (PatternDefinition definition in ms_Patterns)
			{
				DefaultManager.Manager.RegisterDefaultProvider(new DefaultProvider(definition));
				IGxPackage extension = definition.GetExtensionPackage();
				if (extension != null)
				{
					extension.Initialize(services);
					ms_Extensions.Add(extension);
				}
			}

			KBPropertiesManager.DefineModelProperties();
			ResourceManager.DefineModelProperties();
			ms_Initialized = true;
		}

		private static PatternDefinition LoadDefinition(string file)
		{
			try
			{
				XmlDocument document = new XmlDocument();
				document.Load(file);
				// Specification files share the root element name; only a definition carries an Id.
				if (document.DocumentElement == null || document.DocumentElement.LocalName != k_DefinitionRoot ||
					!document.DocumentElement.HasAttribute("Id"))
					return null;

				return PatternDefinition.LoadFrom(file, document);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(Messages.FormatErrorLoadingPatternDefinition(file, ex.Message));
				return null;
			}
		}

		private static void AddPattern(PatternDefinition definition)
		{
			PatternDefinition existing = ms_Patterns.FirstOrDefault(p => p.Id == definition.Id);
			if (existing != null)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatDuplicatePatternDefinition(definition.DefinitionFile, existing.DefinitionFile));
				return;
			}
			ms_Patterns.Add(definition);
		}

		internal static void PostInitialize()
		{
			foreach (IGxPackage extension in ms_Extensions)
				extension.PostInitialize();

			TemplatePrecompiler.Start();
		}

		/// <summary>
		/// Runs each pattern implementation's own initialization, once everything is registered.
		/// </summary>
		internal static void RunPatternCustomInitializers()
		{
			foreach (PatternDefinition definition in ms_Patterns)
			{
				try
				{
					definition.PatternImplementation.Initialize();
				}
				catch (Exception ex)
				{
					ExceptionManager.LogException(ex);
					CommonServices.Output.AddErrorLine(Messages.FormatErrorLoadingPatternDefinition(definition.DefinitionFile, ex.Message));
				}
			}
		}

		internal static IEnumerable<ExtensionDescriptor> GetExtensionDescriptors()
		{
			foreach (PatternDefinition definition in ms_Patterns)
				yield return new ExtensionDescriptor(definition.Id, definition.Name, definition.Publisher, definition.Description, definition.Version);
		}

		#endregion

		#region Lookups

		public static PatternDefinition GetPatternDefinition(Guid id)
		{
			return ms_Patterns.FirstOrDefault(p => p.Id == id);
		}

		/// <summary>
		/// By the pattern's name, or by its id written as text.
		/// </summary>
		public static PatternDefinition GetPatternDefinition(string name)
		{
			if (string.IsNullOrEmpty(name))
				return null;

			PatternDefinition definition = ms_Patterns.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
			Guid id;
			if (definition == null && Guid.TryParse(name, out id))
				definition = GetPatternDefinition(id);
			return definition;
		}

		/// <summary>
		/// The object type named in a definition, by class name, else by its type id.
		/// </summary>
		internal static KBObjectDescriptor GetKBObjectDescriptor(string type)
		{
			if (string.IsNullOrEmpty(type) || PackageManager.Manager == null)
				return null;

			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(type);
			Guid id;
			if (descriptor == null && Guid.TryParse(type, out id))
				descriptor = PackageManager.Manager.GetKBObjectDescriptor(id);
			return descriptor;
		}

		/// <summary>
		/// The part type named in a definition, by part name, else by its type id.
		/// </summary>
		internal static Guid GetKBObjectPartClass(string name)
		{
			if (string.IsNullOrEmpty(name) || PackageManager.Manager == null)
				return Guid.Empty;

			KBObjectPartDescriptor descriptor = PackageManager.Manager.GetKBObjectPartDescriptor(name);
			if (descriptor != null)
				return descriptor.Id;

			Guid id;
			return Guid.TryParse(name, out id) ? id : Guid.Empty;
		}

		#endregion

		#region Apply

		/// <summary>
		/// Applies the pattern to a parent object: turns on its apply property, creates the
		/// instance from the pattern's defaults when there is none yet, and applies it.
		/// </summary>
		public static PatternInstance ApplyPattern(KBObject parent, PatternDefinition pattern)
		{
			if (parent == null)
				throw new ArgumentNullException("parent");
			if (pattern == null)
				throw new ArgumentNullException("pattern");
			if (!pattern.ParentTypes.Any(t => t.Id == parent.Type))
				throw new PatternApplicationException(Messages.FormatNotParentObjectOfPattern(parent.GetFullName(), pattern.Description));

			PatternVirtualPartItem item = PatternVirtualPartItem.Get(parent, pattern);
			PatternInstance instance = item.PatternInstance;
			if (!item.ApplyPattern)
			{
				item.ApplyPattern = true;
				parent.Flags["SkipApplyPattern"] = true;
				try
				{
					parent.Save();
				}
				finally
				{
					parent.Flags["SkipApplyPattern"] = false;
				}
			}
			if (!ApplyPattern(instance, new ApplySettings()))
				return null;
			return instance;
		}

		/// <summary>
		/// Applies one instance: validates it, imports the pattern's resources, generates the objects
		/// and files its definition names, saves them, deletes the objects it generated before and
		/// generates no more, updates its parent and stamps the instance. Returns false when the
		/// instance is not valid or an object cannot be saved (reported in the output).
		/// </summary>
		public static bool ApplyPattern(PatternInstance instance, ApplySettings settings)
		{
			if (instance == null)
				throw new ArgumentNullException("instance");
			if (settings == null)
				settings = new ApplySettings();
			if (!ms_Initialized)
				throw new PatternException(Messages.PatternsNotInitialized);

			PatternDefinition definition = instance.Definition;
			string sectionId = string.Format("Apply {0} {1}", definition.Name, instance.Name);
			string sectionName = Messages.FormatSectionPatternGeneration(instance.GetFullName());
			if (settings.OutputSection)
				CommonServices.Output.StartSection(sectionId, sectionName);

			bool success = false;
			try
			{
				success = Apply(instance, settings);
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				CommonServices.Output.AddErrorLine(Messages.FormatApplyPatternException(instance.GetFullName(), ex.Message));
			}
			finally
			{
				CommonServices.Output.AddLine(success ? Messages.GenerationSucceeded : Messages.GenerationFailed);
				if (settings.OutputSection)
					CommonServices.Output.EndSection(sectionId, sectionName, success);
			}
			return success;
		}

		private static bool Apply(PatternInstance instance, ApplySettings settings)
		{
			PatternDefinition definition = instance.Definition;
			IPatternBuildProcess buildProcess = definition.GetImplementationBuildProcess();

			buildProcess.BeforeStartBuild(instance);
			instance.PatternPart.UpdateData();

			OutputMessages validation = new OutputMessages();
			if (!instance.PatternPart.ValidateData(validation))
			{
				CommonServices.Output.AddAll(validation, false);
				return false;
			}

			ResourceManager.ImportResources(instance.Model, definition);
			buildProcess.AfterImportResources(instance);

			// The generated objects point at the instance by its key, so a new instance is saved
			// first.
			if (instance.Id == 0)
				instance.Save();

			List<KBObject> previous = instance.GeneratedObjects.ToList();
			InstanceObjects instanceObjects = new InstanceObjects(instance);
			using (PatternModel patternModel = new PatternModel(instance.Model))
			{
				foreach (PatternObject patternObject in definition.Objects)
					instanceObjects.Add(patternObject, PatternInstanceGenerator.GenerateObjects(buildProcess, patternModel, instance, patternObject, settings));
				foreach (PatternFile patternFile in definition.Files)
					PatternInstanceGenerator.GenerateFiles(buildProcess, patternModel, instance, patternFile, settings);
			}

			buildProcess.BeforeSaveObjects(instance, instanceObjects);

			bool saved = SaveObjects(instance, instanceObjects);
			if (!saved)
				return false;

			DeleteObsoleteObjects(instance, instanceObjects, previous);
			buildProcess.AfterSaveObjects(instance, instanceObjects);

			KBObject parent = instance.KBObject;
			if (parent != null)
			{
				buildProcess.UpdateParentObject(parent, instance);
				if (parent.Dirty)
				{
					parent.Flags["SkipApplyPattern"] = true;
					try
					{
						parent.Save();
					}
					finally
					{
						parent.Flags["SkipApplyPattern"] = false;
					}
				}
			}

			if (definition.HasTranslatableProperties)
				PatternLocalization.SaveMessages(instance);
			instance.SaveUpdates(true);

			buildProcess.AfterEndBuild(instance);
			return true;
		}

		/// <summary>
		/// Saves each generated object that changed (or that the build process asked to save); a
		/// failed save is reported and the others still run.
		/// </summary>
		private static bool SaveObjects(PatternInstance instance, InstanceObjects instanceObjects)
		{
			bool success = true;
			foreach (InstanceObject instanceObject in instanceObjects.Objects)
			{
				KBObject kbObject = instanceObject.GeneratedObject;
				if (kbObject == null || instanceObject.SaveObject == false)
					continue;
				if (instanceObject.SaveObject != true && kbObject.Id != 0 && !kbObject.Dirty)
					continue;

				try
				{
					string converted = kbObject.Flags.Get<string>("ConvertedNameFrom");
					if (!string.IsNullOrEmpty(converted))
						CommonServices.Output.AddText(Messages.FormatSavingObjectRenamed(converted, kbObject.Name));
					else
						CommonServices.Output.AddText(Messages.FormatSavingObject(kbObject.GetFullName()));

					kbObject.Flags["SkipApplyPattern"] = true;
					kbObject.Save();
					CommonServices.Output.AddLine(Messages.SaveSucceeded);
				}
				catch (ValidationException ex)
				{
					success = false;
					CommonServices.Output.AddLine(Messages.SaveFailed);
					CommonServices.Output.AddAll(ex.Output, false);
				}
				catch (Exception ex)
				{
					success = false;
					ExceptionManager.LogException(ex);
					CommonServices.Output.AddErrorLine(Messages.FormatSaveFailedDetails(ex.Message, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
				}
				finally
				{
					kbObject.Flags["SkipApplyPattern"] = false;
				}
			}
			return success;
		}

		/// <summary>
		/// Objects the instance generated before and no longer generates are deleted when they are
		/// still as the pattern made them; changed ones are detached from the instance instead.
		/// </summary>
		private static void DeleteObsoleteObjects(PatternInstance instance, InstanceObjects instanceObjects, List<KBObject> previous)
		{
			List<KBObject> obsolete = previous.Where(o => !instanceObjects.Contains(o)).ToList();
			if (obsolete.Count == 0)
				return;

			CommonServices.Output.AddLine(Messages.FormatDeletingObjects(instance.GetFullName()));
			List<KBObject> detach = new List<KBObject>();
			foreach (KBObject kbObject in obsolete)
			{
				if (InstanceManager.IsObjectDefault(instance, kbObject))
					kbObject.Delete();
				else
					detach.Add(kbObject);
			}
			if (detach.Count > 0)
				InstanceManager.DetachObjects(instance, detach);
		}

		#endregion

		#region Refresh

		/// <summary>
		/// Applies every instance of the model's patterns that needs it (see RefreshApplyInstances).
		/// A read-only model is skipped.
		/// </summary>
		internal static bool RefreshApplyPatterns(KBModel model, ApplySettings settings, ICancelEventArgs args, bool quickCheck)
		{
			if (model.IsReadOnly)
			{
				CommonServices.Output.AddLine(Messages.RefreshSkippedInReadOnlyModel);
				return true;
			}
			return RefreshApplyInstances(PatternInstance.GetAll(model), settings, args, quickCheck);
		}

		public static bool RefreshApplyInstances(IEnumerable<PatternInstance> instances, ApplySettings settings, ICancelEventArgs args)
		{
			return RefreshApplyInstances(instances, settings, args, false);
		}

		/// <summary>
		/// Applies each instance whose objects must be generated again (or every one when the
		/// settings force it). Stops when the caller cancels; false when any apply failed.
		/// </summary>
		internal static bool RefreshApplyInstances(IEnumerable<PatternInstance> instances, ApplySettings settings, ICancelEventArgs args, bool quickCheck)
		{
			bool success = true;
			foreach (PatternInstance instance in instances.ToList())
			{
				if (args != null && args.Cancel)
					break;

				if (settings.ForceApply || instance.ShouldRegenerate(quickCheck))
				{
					if (settings.OutputLevel >= TraceLevel.Info)
						CommonServices.Output.AddLine(Messages.FormatRefreshingInstance(instance.GetFullName()));
					if (!ApplyPattern(instance, settings))
						success = false;
				}
				else if (settings.OutputLevel >= TraceLevel.Verbose)
				{
					CommonServices.Output.AddLine(Messages.FormatNotRefreshingInstance(instance.GetFullName()));
				}
			}
			return success;
		}

		internal static void RefreshExtensionsPatterns(KBModel model, ApplySettings settings, ICancelEventArgs args)
		{
			List<KBObject> objects = new List<KBObject>();
			foreach (IGxPackage extension in ms_Extensions)
			{
				AbstractPackage package = extension as AbstractPackage;
				if (package == null)
					continue;
				foreach (KBObjectDescriptor descriptor in package.GetKBObjectDescriptors())
				{
					foreach (KBObject kbObject in model.Objects.GetAll(descriptor.Id))
					{
						if (kbObject is IPatternObject)
							objects.Add(kbObject);
					}
				}
			}
			RefreshExtensionsPatterns(objects, settings, args);
		}

		/// <summary>
		/// Extension objects are applied through the instance that owns them.
		/// </summary>
		internal static void RefreshExtensionsPatterns(IEnumerable<KBObject> objects, ApplySettings settings, ICancelEventArgs args)
		{
			List<PatternInstance> instances = new List<PatternInstance>();
			foreach (KBObject kbObject in objects)
			{
				PatternInstance instance = InstanceManager.GetInstance(kbObject);
				if (instance != null && !instances.Any(i => i.Key == instance.Key))
					instances.Add(instance);
			}
			RefreshApplyInstances(instances, settings, args, false);
		}

		#endregion
	}
}
