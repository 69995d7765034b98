/*
 * Registers the Patterns package with the host: a category, three parts, one object descriptor for
 * each loaded pattern definition, build configurations, and comparer and merge helpers. For
 * categories, descriptors, part and object creation and part import, it first asks every pattern
 * extension that is an AbstractPackage and then falls back on the base package. It also handles
 * knowledge base events. Opening, creating or importing a KB imports pattern resources; saving an
 * object applies its patterns; builds and team actions refresh instances; deleting an instance
 * removes it. The static instance set by the constructor is how nested types reach the package,
 * and m_Lock serializes the apply and refresh paths. Initialize must run before PostInitialize,
 * which registers everything from PatternEngine.Patterns once the engine's own PostInitialize has
 * run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.Common;
using static Jalnora.Architecture.Common.CommonLayer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Events;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parser;
using Jalnora.Packages.Patterns.Comparer;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Definition;
using Jalnora.Packages.Patterns.Engine;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Resources;
using Jalnora.Udm.Framework;

namespace Jalnora.Packages.Patterns
{
	/// <summary>
	/// Many overrides are lazy iterators, so the extension packages are queried only when a caller
	/// enumerates the result.
	/// </summary>
	[Guid("DF0EB164-D030-4b53-B022-0EA225FB61D6")]
	public class Package : AbstractPackage, IGxPackageBL, IExtensionManagersProvider, IDependencyAnalyzer, ICompositeObjectSupport, IHistoryOperationResolver
	{
		#region Properties

		/// <summary>
		/// Returns the package stored by the most recent constructor call; it is null until a
		/// Package has been constructed.
		/// </summary>
		internal static Package My
		{
			get { return m_MyPackage; }
		}

		/// <summary>
		/// Reports the pattern engine's extension descriptors under the package's own Id, so
		/// Package.My must already be set when Id is read; it offers no feed and returns null.
		/// </summary>
		private class ExtensionManager : IExtensionManager
		{
			#region IExtensionManager Members

			public Guid Id => Package.My.Id;

			public string Name => "Patterns";

			public IEnumerable<ExtensionDescriptor> GetExtensions()
			{
				return PatternEngine.GetExtensionDescriptors();
			}

			public string GetExtensionsFeed()
			{
				return null;
			}
			#endregion
		}

		#endregion

		#region Constructor
		public Package()
			: base()
		{
			// Publishes this instance for My; constructing a second Package replaces the stored
			// one.
			m_MyPackage = this;
		}
		#endregion

		#region Constants and static fields
		private const string DEPENDENCY_PATTERN = "Pattern";
		private const string DEPENDENCY_PATTERN_DESCRIPTION = "Description";
		private const string DEPENDENCY_PATTERN_PUBLISHER = "Provider";
		private const string DEPENDENCY_REFERENCE = ".";
		/// <summary>
		/// Length of a GUID in its 36-character hyphenated text form, which is what Guid.ToString()
		/// yields; Check uses it to split extension dependency types built as "&lt;pattern
		/// id&gt;.&lt;type&gt;".
		/// </summary>
		private const int GUID_LEN = 36;

		private static Package m_MyPackage;
		#endregion

		#region AbstractPackage implementation

		public override string Name
		{
			get { return Jalnora.Packages.Patterns.Resources.Messages.EldeRenPatterns; }
		}

		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			this.AddCategory(PatternCategory.Id, "Patterns", PatternCategory.Icon);
			this.AddPart<PatternSettingsPart>();
			this.AddPart<PatternInstancePart>();
			this.AddPart<PatternVirtualPart>();

			//IMPORTANT: here we cannot call any BL service!!
			PatternEngine.Initialize(services);
		}

		/// <summary>
		/// The engine's PostInitialize runs before anything here reads PatternEngine.Patterns, and
		/// the custom initializers run last, after every descriptor, build configuration and helper
		/// is registered.
		/// </summary>
		public override void PostInitialize()
		{
			base.PostInitialize();

			this.RegisterOutputTypeRange(1501, 10, true, true);
			PatternEngine.PostInitialize();

			this.UpdateDescriptors();

			foreach (PatternDefinition pdef in PatternEngine.Patterns)
			{
				ITypeBuildConfiguration buildConf;
				// Non-specifiable patterns build the object and its generated objects
				// (BasicBuildConfiguration); specifiable ones use InstanceSpecifier. Both are
				// keyed by the pattern's Id.
				if (!pdef.IsSpecifiable)
				{
					buildConf = new BasicBuildConfiguration(pdef);
				}
				else
				{
					buildConf = new InstanceSpecifier(pdef);
				}
				BuildConfiguration.AddBuildConfiguration(pdef.Id, buildConf);
			}
			// Helpers are registered only if the service exists. Instance and settings parts share
			// the same comparer helper type, while the virtual part has its own; merge registers
			// no helper for the virtual part.
			if (BLServices.IsComparerAvailable)
			{
				BLServices.Comparer.RegisterPartHelper<PatternInstancePart>(new PatternPartComparerHelper());
				BLServices.Comparer.RegisterPartHelper<PatternVirtualPart>(new PatternVirtualPartComparerHelper());
				BLServices.Comparer.RegisterPartHelper<PatternSettingsPart>(new PatternPartComparerHelper());
				BLServices.Comparer.RegisterObjectHelper(PatternObjectType.Settings, new SettingsComparerObjectHelper());

			}
			if (BLServices.IsMergeAvailable)
			{
				BLServices.Merge.RegisterPartHelper<PatternInstancePart>(new PatternPartMergeHelper());
				BLServices.Merge.RegisterPartHelper<PatternSettingsPart>(new PatternPartMergeHelper());
			}

			foreach (var pdef in PatternEngine.Patterns)
			{
				if (pdef.ParentTypes.Count > 0)
				{
					//If not, when calling GetObjectsByTypes in UCS, pdef object (ProperyClassQoS), do not show it
					//because its dependent objects (References properties with PropertyClassQos type), doesn't exist (it depends on pdef object one way)
					Jalnora.Architecture.Common.CommonLayer.Package.IgnoreDependencyCheck(CommonLayer.DependencyType.OneWay, pdef.Id);
				}
			}
			PatternEngine.RunPatternCustomInitializers();
		}

		/// <summary>
		/// Chooses the instance editor helper for instance parts and the settings editor helper for
		/// settings parts. Any other part, such as PatternVirtualPart, or a null helper gives null,
		/// so the name, description and icon overrides below return null for it.
		/// </summary>
		private T GetPartData<T>(KBObjectPart part, Func<IPatternEditorHelper, T> getData)
			where T : class
		{
			IPatternEditorHelper editorHelper = null;

			PatternInstancePart instanceEditorPart = part as PatternInstancePart;
			if (instanceEditorPart != null)
			{
				editorHelper = instanceEditorPart.Definition.PatternImplementation.GetInstanceEditorHelper();
			}
			else
			{
				PatternSettingsPart settingsEditorPart = part as PatternSettingsPart;
				if (settingsEditorPart != null)
					editorHelper = settingsEditorPart.Definition.PatternImplementation.GetSettingsEditorHelper();
			}

			if (editorHelper != null)
				return getData(editorHelper);

			return null;
		}

		public override string GetPartName(KBObjectPart part)
		{
			return GetPartData<string>(part,
								p => p.GetPartName());
		}

		public override string GetPartDescription(KBObjectPart part)
		{
			return GetPartData<string>(part,
								p => p.GetPartDescription());
		}

		public override Icon GetPartIcon(KBObjectPart part)
		{
			return GetPartData<Icon>(part,
								p => p.GetPartIcon());
		}


		/// <summary>
		/// Extension categories come first, then the base package's own.
		/// </summary>
		public override IEnumerable<KBObjectCategoryDescriptor> GetCategories()
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null)
				{
					foreach (KBObjectCategoryDescriptor descriptor in aPackage.GetCategories())
					{
						yield return descriptor;
					}
				}
			}
			foreach (KBObjectCategoryDescriptor descriptor in base.GetCategories())
			{
				yield return descriptor;
			}
		}

		public override IEnumerable<KBObjectPartDescriptor> GetKBObjectPartDescriptors()
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null)
				{
					foreach (KBObjectPartDescriptor descriptor in aPackage.GetKBObjectPartDescriptors())
					{
						// Extension descriptors are re-owned by this package; Create and ReadPart
						// below then forward such types back to the extension that supports them.
						descriptor.Package = this;
						yield return descriptor;
					}
				}
			}
			foreach (var descriptor in base.GetKBObjectPartDescriptors())
			{
				yield return descriptor;
			}
		}

		/// <summary>
		/// Yields extension descriptors, then base descriptors, then one descriptor synthesized for
		/// each pattern definition.
		/// </summary>
		public override IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors()
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null)
				{
					foreach (KBObjectDescriptor descriptor in aPackage.GetKBObjectDescriptors())
					{
						descriptor.Package = this;
						yield return descriptor;
					}
				}
			}
			foreach (var descriptor in base.GetKBObjectDescriptors())
			{
				yield return descriptor;
			}
			foreach (var def in PatternEngine.Patterns)
			{
				KBObjectDescriptor descriptor = new KBObjectDescriptor(def.Category.ToString(), def.Name, string.Empty, ObjectTypeFlags.None);
				descriptor.Package = this;

				// Enum.Parse throws ArgumentException if the definition's text is not a
				// ModuleInterfaceType member name, which would stop the enumeration.
				if (!string.IsNullOrEmpty(def.ModuleInterfaceType))
				{
					descriptor.ModuleInterfaceType =
						(ModuleInterfaceType)Enum.Parse(typeof(ModuleInterfaceType), def.ModuleInterfaceType);
				}

				descriptor.Id = def.Id;
				// Callable patterns appear under "Objects", all others under "Patterns".
				descriptor.Namespace = def.IsCallable ? "Objects" : "Patterns";

				descriptor.Type = typeof(PatternInstance);
				// Part order is the instance part, then the definition's additional parts in their
				// order, then the documentation part.
				descriptor.Parts.Add(PatternPartType.Instance);
				foreach (Guid additionalPart in def.AdditionalParts)
				{
					descriptor.Parts.Add(additionalPart);
				}
				descriptor.Parts.Add(CaldaTro.Common.PartType.Documentation);
				descriptor.Description = def.Description;
				descriptor.Icon = def.Icon;
				SetDescriptorHelp(descriptor, def);
				if (def.IsParented)
				{
					descriptor.Flags |= ObjectTypeFlags.Parented;
				}
				yield return descriptor;
			}
		}

		/// <summary>
		/// Starts from the default help string plus the pattern name. It then looks through the
		/// implementation assembly's ".resources" manifest resources whose names contain neither
		/// "Images" nor "Icons", for a string keyed "&lt;Name&gt;Help"; a pattern named "Grid" is
		/// looked up as "GridHelp". The first non-empty value wins and ends the search.
		/// </summary>
		private void SetDescriptorHelp(KBObjectDescriptor descriptor, PatternDefinition def)
		{
			descriptor.HelpString = Messages.DefaultHelpString + def.Name;

			if (def.PatternImplementation != null)
			{
				try
				{
					foreach (string resource in def.PatternImplementation.GetType().Assembly.GetManifestResourceNames())
					{
						if (resource.EndsWith(".resources") && !resource.Contains("Images") && !resource.Contains("Icons"))
						{
							try
							{
								System.Resources.ResourceManager rmgr = new System.Resources.ResourceManager(
									resource.Replace(".resources", ""), def.PatternImplementation.GetType().Assembly);
								string value = rmgr.GetString(def.Name + "Help");
								if (!string.IsNullOrEmpty(value))
								{
									descriptor.HelpString = value;
									return;
								}
							}
							catch
							{
							}
						}
					}
				}
				catch
				{
				}
			}
		}

		#endregion

		/// <summary>
		/// For each pattern, builds a hidden boolean property named by ApplyPatternPropertyName,
		/// defaulting to pdef.Apply and labelled with the pattern description. The property
		/// definition is attached to every parent type of that pattern. The virtual part is added
		/// to a parent type only once: if two patterns share a parent type, the dictionary stops
		/// the second AddPart.
		/// </summary>
		private void UpdateDescriptors()
		{
			Dictionary<Guid, Guid> partAdded = new Dictionary<Guid, Guid>();
			foreach (var pdef in PatternEngine.Patterns)
			{
				PropDefinition propDef = new PropDefinition(pdef.ApplyPatternPropertyName, typeof(bool), "Patterns", "", pdef.Apply);
				propDef.Attributes = new Attribute[] { BrowsableAttribute.No };

				propDef.DisplayName = Messages.FormatApplyPatternOnSave(pdef.Description);

				PropertiesDefinition def = new PropertiesDefinition(string.Empty);
				def.Add(propDef);

				foreach (var parentDescriptor in pdef.ParentTypes)
				{
					if (!partAdded.ContainsKey(parentDescriptor.Id))
					{
						parentDescriptor.AddPart(PatternPartType.Virtual);
						partAdded.Add(parentDescriptor.Id, parentDescriptor.Id);
					}
					AddPropertiesDefinition(KBObjectHelper.GetPropertyDefinitionKey(parentDescriptor.Id), def);
				}
			}
		}

		/// <summary>
		/// The first extension that supports the part type and returns a non-null part wins;
		/// otherwise the base package creates it.
		/// </summary>
		public override KBObjectPart Create(KBObject kbObject, Guid partType)
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null && aPackage.SupportPart(partType))
				{
					KBObjectPart part = aPackage.Create(kbObject, partType);
					if (part != null)
						return part;
				}
			}

			return base.Create(kbObject, partType);
		}

		/// <summary>
		/// Extensions get the first chance; then any pattern definition type becomes a
		/// PatternInstance and the settings type a PatternSettings; anything else goes to the base.
		/// </summary>
		public override KBObject Create(KBModel model, Guid type)
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null && aPackage.SupportObject(type))
				{
					KBObject obj = aPackage.Create(model, type);
					if (obj != null)
						return obj;
				}
			}

			PatternDefinition def = PatternEngine.GetPatternDefinition(type);
			if (def != null)
			{
				return new PatternInstance(model, type);
			}
			else if (type == PatternObjectType.Settings)
			{
				return new PatternSettings(model, null);
			}
			
			return base.Create(model, type);
		}

		#region KB opened
		[EventSubscription("event://KnowledgeBase/AfterCreateKB")]
		private void Architecture_AfterCreateKB(object sender, KBEventArgs args)
		{
			// A newly created KB gets pattern resources imported into its design model.
			ResourceManager.ImportResources(args.KnowledgeBase.DesignModel);
		}

		public override void OnAfterOpenKB(object sender, KBEventArgs e)
		{
			base.OnAfterOpenKB(sender, e);
			// While the CREATING_KB property is true the version work is skipped here; resource
			// import for a new KB is done by Architecture_AfterCreateKB.
			if (!e.KB.Properties.GetPropertyValue<bool>("CREATING_KB"))
				OnAfterOpenVersion(e.KnowledgeBase);
		}

		[EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		void Architecture_AfterSetActiveVersion(object sender, KBVersionEventArgs args)
		{
			if (args.KB != null && args.KB.DesignModel != null)
				OnAfterOpenVersion(args.KB);
		}

		private void OnAfterOpenVersion(KnowledgeBase kb)
		{
			KBModel model = kb.DesignModel;
			// Read-only models are left untouched. Stale settings are removed before resources are
			// imported.
			if (model.IsReadOnly)
				return;

			RemoveMissingPatternSettings(model);
			ResourceManager.ImportResources(model);
		}

		/// <summary>
		/// Deletes every settings object whose name matches no loaded pattern definition. A failed
		/// delete is logged and the loop goes on with the next object.
		/// </summary>
		private void RemoveMissingPatternSettings(KBModel model)
		{
			foreach (PatternSettings settings in model.Objects.GetAll(PatternObjectType.Settings))
			{
				if (PatternEngine.GetPatternDefinition(settings.Name) == null)
				{
					try
					{
						settings.Delete();
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
					}
				}
			}
		}
		#endregion

		#region ApplyPattern

		/// <summary>
		/// m_Lock serializes ApplyPattern with the build and team refreshes. While
		/// ApplyPatternStatus is Locked, ApplyPattern requests are dropped, not queued.
		/// </summary>
		object m_Lock = new object();
		StackedFlag m_ApplyPatternStatus = new StackedFlag();
		internal StackedFlag ApplyPatternStatus { get { return m_ApplyPatternStatus; } }

		/// <summary>
		/// Change-defender imports are skipped. Each distinct item type is checked once, through
		/// addedGuids. A definition is collected if it is that type, or if ResourceManager reports
		/// it must import before that type. Resources are then imported once per collected
		/// definition; for example, three items of one pattern type import that pattern's resources
		/// once.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeImport")]
		public void OnBeforeImport(object sender, KMImportEventArgs args)
		{
			if (args.Import.IsChangeDefender)
				return;

			ImportHelper.Initialize(args.Import);

			HashSet<Guid> addedGuids = new HashSet<Guid>();
			List<PatternDefinition> imported = new List<PatternDefinition>();
			foreach (IExportItem item in args.Import.Items)
			{
				if (!addedGuids.Contains(item.Type))
				{
					addedGuids.Add(item.Type);
					PatternDefinition pdef = PatternEngine.GetPatternDefinition(item.Type);
					if (pdef != null)
					{
						if (!imported.Contains(pdef))
						{
							imported.Add(pdef);
						}
					}
					foreach (PatternDefinition pd in PatternEngine.Patterns)
					{
						if (!imported.Contains(pd) && ResourceManager.HasImportOnBefore(pd, item.Type))
						{
							imported.Add(pd);
						}
					}
				}
			}
			foreach (PatternDefinition pdef in imported)
			{
				ResourceManager.ImportResources(args.Model, pdef, true);
			}
		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSave(object sender, KBObjectSaveEventArgs args)
		{
			// Only plain saves are handled, and objects flagged SkipApplyPattern are skipped.
			if (args.SaveType == KBObject.SaveType.Save && !args.KBObject.Flags.Get<bool>("SkipApplyPattern"))
			{
				KBObject kbObject = args.KBObject;
				bool isImporting = BLServices.KnowledgeManager.GetIsImporting(kbObject.KB);
				if (isImporting)
				{
					// During an import the object is handed to ImportHelper, whose EndingImport
					// runs when the import reaches its EndImport step.
					ImportHelper.QueueObject(kbObject);
				}
				else
				{
					// Each virtual part item is either re-applied, flagged as coming from
					// apply-on-save, or, when not applied but in Save mode, has its instance
					// saved.
					foreach (var item in PatternVirtualPartItem.ItemsOf(kbObject))
					{
						if (item.ApplyPattern)
						{
							ApplyPattern(item.PatternInstance, new ApplySettings { FromApplyOnSave = true });
						}
						else if (item.InstanceMode == Jalnora.Common.Mode.Save)
						{
							item.PatternInstance.Save();
						}
					}
				}
			}
		}

		/// <summary>
		/// Runs the engine apply under m_Lock and does nothing while ApplyPatternStatus is Locked.
		/// </summary>
		internal void ApplyPattern(PatternInstance instance, ApplySettings settings)
		{
			lock (m_Lock)
			{
				if (!ApplyPatternStatus.Locked)
				{
					PatternEngine.ApplyPattern(instance, settings);
				}
			}
		}

		#endregion

		#region Package dependencies
		/// <summary>
		/// Adds a package reference from each pending object to its pattern instance when the
		/// object's type is a parent type of the pattern, the instance exists, and the object's
		/// apply property is true. A missing property counts as false. The break stops scanning
		/// that pattern's parent types after the first match, and the loop moves on to the next
		/// pattern.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterCommitObjectsLoaded")]
		public void AfterCommitObjectsLoaded(object sender, TeamDevPackageReferencesEventArgs args)
		{
			foreach (KBObject kboObject in args.PendingCommitObjects)
			{
				foreach (var pdef in PatternEngine.Patterns)
				{
					foreach (var parentDescriptor in pdef.ParentTypes)
					{
						if (parentDescriptor.Id == kboObject.Key.Type)
						{
							PatternInstance pInstance = PatternInstance.Get(kboObject, pdef.Id);
							bool? apply = kboObject.GetProperty(pdef.ApplyPatternPropertyName) != null ?
												(bool)kboObject.GetProperty(pdef.ApplyPatternPropertyName).Value :
												false;
							if (pInstance != null && apply == true)
							{
								args.addPackageReference(kboObject.Key, pInstance.Key);
							}
							break;
						}
					}
				}
			}
		}
		#endregion

		#region Refresh instance on local version or import

		[EventSubscription("event://KnowledgeBase/ProgressImport")]
		public void OnEndingImport(object sender, KMImportEventArgs args)
		{
			// This event fires for every import step; only EndImport is acted on.
			if (args.CurrentStep != KMImportEventArgs.ImportStep.EndImport)
				return;

			ImportHelper.EndingImport(args.Import);
		}

		[EventSubscription("event://KnowledgeBase/BeforeTeamDevAction")]
		public void OnBeforeTeamDevAction(object sender, TeamDevEventArgs args)
		{
			lock (m_Lock)
			{
				ApplySettings settings = new ApplySettings() { IsFullGeneration = true, OutputLevel = TraceLevel.Error };
				// A null or empty entity set refreshes all instances. Team actions use quickCheck
				// true, and the result is not used.
				bool applyAllInstances = args.Entities == null || !args.Entities.Any();
				applyInstances(applyAllInstances, settings, args.DesignModel, args.Entities, args, true);
			}
		}

		[EventSubscription("event://Elderen/BeforeBuild")]
		public void OnBeforeBuild(object sender, BuildEventArgs args)
		{
			// Simulated builds do not touch instances.
			if ((args.Options & BuildOptions.SimulateBuild) == BuildOptions.SimulateBuild)
				return;

			lock (m_Lock)
			{
				ApplySettings settings = new ApplySettings() { IsFullGeneration = true, OutputLevel = TraceLevel.Error };
				// All instances are refreshed when there are no build objects or for a full build;
				// otherwise only those reached from the build objects. The outcome sets
				// args.Succeeded.
				bool applyAllInstances = args.BuildObjects == null || args.BuildObjects.IsEmpty() || (args.Options & BuildOptions.FullBuild) == BuildOptions.FullBuild;
				args.Succeeded = applyInstances(applyAllInstances, settings, args.DesignModel, args.BuildObjects, args, false);
			}
		}

		/// <summary>
		/// In the all-instances branch, every applied pattern is refreshed first, then extension
		/// patterns unless args reports a cancel; it returns false only when that refresh failed
		/// and args is not null. In the selective branch the entities are mapped to instance keys,
		/// and keys whose instance cannot be loaded are skipped. Those instances and the extension
		/// objects among the entities are refreshed, and the method reaches return true whatever
		/// the refresh returned. Both callers take the selective branch only with a non-null,
		/// non-empty entity set.
		/// </summary>
		bool applyInstances(bool applyAllInstances, ApplySettings settings, KBModel model, IEnumerable<EntityKey> entities, ICancelEventArgs args, bool quickCheck)
		{
			if (applyAllInstances)
			{
				bool refreshResult = PatternEngine.RefreshApplyPatterns(model, settings, args, quickCheck);
				if (args == null || !args.Cancel)
				{
					PatternEngine.RefreshExtensionsPatterns(model, settings, args);
				}
				if (!refreshResult && args != null)
					return false;
			}
			else
			{
				List<PatternInstance> instanceList = new List<PatternInstance>();
				foreach (EntityKey key in GetInstances(entities, model))
				{
					PatternInstance instance = PatternInstance.Get(model, key.Type, key.Id);
					if (instance != null)
					{
						instanceList.Add(instance);
					}
				}
				PatternEngine.RefreshApplyInstances(instanceList, settings, args, quickCheck);
				if (args == null || !args.Cancel)
				{
					PatternEngine.RefreshExtensionsPatterns(GetExtensionsObjects(entities, model), settings, args);
				}
			}
			return true;
		}

		/// <summary>
		/// For each extension descriptor, loads every entity whose type equals the descriptor Id
		/// and yields it only if it is an IPatternObject. The entity set is enumerated once per
		/// descriptor and is not checked for null.
		/// </summary>
		private static IEnumerable<KBObject> GetExtensionsObjects(IEnumerable<EntityKey> entities, KBModel model)
		{
			foreach (IGxPackage package in PatternEngine.Extensions)
			{
				AbstractPackage aPackage = package as AbstractPackage;
				if (aPackage != null)
				{
					foreach (KBObjectDescriptor descriptor in aPackage.GetKBObjectDescriptors())
					{
						foreach (EntityKey entKey in entities)
						{
							if (descriptor.Id == entKey.Type)
							{
								KBObject kbObj = KBObject.Get(model, entKey);
								if (kbObj is IPatternObject)
								{
									yield return kbObj;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Keys of pattern types are kept as they are. Other keys are loaded and replaced by the
		/// instance key DefaultProvider reports for them, or dropped if it reports none. The
		/// HashSet removes duplicates, so two objects reporting the same instance give one key;
		/// null input gives an empty set.
		/// </summary>
		private static IEnumerable<EntityKey> GetInstances(IEnumerable<EntityKey> entities, KBModel model)
		{
			HashSet<EntityKey> instances = new HashSet<EntityKey>();
			if (entities != null)
			{
				foreach (EntityKey key in entities)
				{
					if (PatternEngine.GetPatternDefinition(key.Type) != null)
					{
						instances.Add(key);
					}
					else
					{
						KBObject obj = KBObject.Get(model, key);
						EntityKey instanceKey;
						if (obj != null && DefaultProvider.GetObjectInstanceKey(obj, out instanceKey))
						{
							instances.Add(instanceKey);
						}
					}
				}
			}
			return instances;
		}
		#endregion

		[EventSubscription("event://KnowledgeBase/DeletingKBObject")]
		public void DeletingKBObject(object sender, KBObjectEventArgs args)
		{
			if (args.KBObject is PatternInstance)
			{
				// Removing a pattern instance is passed to InstanceManager.Delete.
				InstanceManager.Delete((PatternInstance)args.KBObject);
			}
		}

		public override void BeforeImportObject(IExportItem item, out bool cancel, OutputMessages messages)
		{
			// The base may already cancel. A settings item whose name matches no loaded pattern
			// definition adds an error and cancels that item's import.
			base.BeforeImportObject(item, out cancel, messages);
			if (item.Type == PatternObjectType.Settings &&
				PatternEngine.GetPatternDefinition(item.ObjectName) == null)
			{
				messages.Add(new OutputError(Messages.FormatMissingPatternDefinition(item.ObjectName), MessageLevel.Error));
				cancel = true;
			}
		}

		public override void ReadPart(KBObjectPart part, XPathNavigator partNavigator, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
			// Pattern parts are imported by PatternBasePart. Any other part goes to each extension
			// that declares a part descriptor of its type; the break leaves only the descriptor
			// loop, so every declaring extension reads it.
			if (part is PatternBasePart)
			{
				PatternBasePart.Import((PatternBasePart)part, partNavigator, options);
			}
			else
			{
				foreach (IGxPackage package in PatternEngine.Extensions)
				{
					AbstractPackage aPackage = package as AbstractPackage;
					if (aPackage != null)
					{
						foreach (var desc in aPackage.GetKBObjectPartDescriptors())
						{
							if (desc.Id == part.Type)
							{
								aPackage.ReadPart(part, partNavigator, options, resolver, output);
								break;
							}
						}
					}
				}
			}
		}

		#region Implementation of IGxPackageExtension

		IEnumerable<IExtensionManager> IExtensionManagersProvider.GetExtensionManagers()
		{
			yield return new ExtensionManager();
		}

		#endregion

		#region Implementation of IDependencyAnalyzer

		/// <summary>
		/// The pattern is taken from an instance directly, from a multi-source object's instance,
		/// or otherwise from InstanceManager.IsInstanceObject. The method yields one "Pattern"
		/// dependency with the id, description and provider, then each of the extension analyzer's
		/// dependencies with its type prefixed by the pattern id and "."; an extension type "X"
		/// becomes the id's 36 characters followed by ".X".
		/// </summary>
		IEnumerable<KBObjectDependency> IDependencyAnalyzer.GetDependencies(KBObject obj)
		{
			PatternDefinition pdef = null;

			if (obj is PatternInstance)
				pdef = ((PatternInstance)obj).Definition;
			else if (obj is IMultiSourceObject)
			{
				if (((IMultiSourceObject)obj).GetPatternInstance() is PatternInstance instance)
					pdef = instance.Definition;
			}
			else
				InstanceManager.IsInstanceObject(obj, out pdef);

			if (pdef != null)
			{
				yield return new KBObjectDependency(DEPENDENCY_PATTERN, pdef.Id.ToString(),
					new KeyValuePair<string, string>(DEPENDENCY_PATTERN_DESCRIPTION, pdef.Description),
					new KeyValuePair<string, string>(DEPENDENCY_PATTERN_PUBLISHER, pdef.Publisher));

				IDependencyAnalyzer extensionAnalyzer = pdef.PatternImplementation.GetReferenceHelper() as IDependencyAnalyzer;

				if (extensionAnalyzer != null)
				{
					foreach (KBObjectDependency dep in extensionAnalyzer.GetDependencies(obj))
					{
						yield return new KBObjectDependency(pdef.Id.ToString() + DEPENDENCY_REFERENCE + dep.Type, dep.Id, dep.Properties.ToArray());
					}
				}
			}
		}

		/// <summary>
		/// A "Pattern" dependency fails only when its Id parses as a GUID that no loaded definition
		/// has; the message is built from the stored description and provider. For other types, a
		/// dependency longer than 36 characters with '.' at position 36 and a parsable GUID prefix
		/// has that prefix and dot removed, so "&lt;id&gt;.X" becomes "X", before it is checked by
		/// that pattern's analyzer. Everything else passes with an empty message.
		/// </summary>
		bool IDependencyAnalyzer.Check(KBObjectDependency dep, out string message)
		{
			if (dep.Type == DEPENDENCY_PATTERN)
			{
				Guid pattId;
				if (GuidString.TryParseGuid(dep.Id, out pattId) && PatternEngine.GetPatternDefinition(pattId) == null)
				{
					message = Messages.FormatMissingPatternDefinitionImport(dep.Properties[DEPENDENCY_PATTERN_DESCRIPTION], pattId, dep.Properties[DEPENDENCY_PATTERN_PUBLISHER]);
					return false;
				}
			}
			else
			{
				Guid guid;

				if (dep.Type.Length > GUID_LEN && dep.Type[GUID_LEN] == '.' &&		//Is an extension dependency
					GuidString.TryParseGuid(dep.Type.Substring(0, GUID_LEN), out guid))
				{
					PatternDefinition def = PatternEngine.GetPatternDefinition(guid);
					if (def != null)
					{
						IDependencyAnalyzer extensionAnalyzer = def.PatternImplementation.GetReferenceHelper() as IDependencyAnalyzer;
						if (extensionAnalyzer != null)
						{
							return extensionAnalyzer.Check(new KBObjectDependency(dep.Type.Substring(GUID_LEN + 1), dep.Id, dep.Properties.ToArray()), out message);
						}
					}
				}
			}
			message = string.Empty;
			return true;
		}

		#endregion

		#region Implementation of ICompositeObjectSupport

		public IKBObjectPosition ComponentPosition(IKBObject composite, IKBObject component)
		{
			return CompositeInstanceHelper.ComponentPosition(composite, component);
		}

		#endregion

		#region Implementation of IHistoryOperationResolver

		/// <summary>
		/// Returns false only for removal of the settings type; every other type and mode is
		/// transferred.
		/// </summary>
		public bool MustBeTransfered(Guid type, Mode mode)
		{
			// Removal of Patterns Settings should never be transfered
			if (typeof(PatternSettings).GUID == type && mode == Mode.Remove)
				return false;

			return true;
		}
		#endregion

		#region Build Configuration for instances based on one KBObject
		/// <summary>
		/// Builds the key itself if its type is specifiable, plus the keys of every object its
		/// pattern instance generated. With no instance, the result is just the key or an empty
		/// list.
		/// </summary>
		private class BasicBuildConfiguration : ITypeBuildConfiguration
		{
			private readonly PatternDefinition m_Definition;

			public BasicBuildConfiguration(PatternDefinition definition)
			{
				m_Definition = definition;
			}

			public List<EntityKey> ObjectsToBuild(EntityKey key, DevelopmentWorkingSet modelSet, BuildOptions options)
			{
				var buildObjects = new List<EntityKey>();

				if (KBObjectHelper.IsSpecifiable(key.Type))
				{
					buildObjects.Add(key);
				}

				PatternInstance instance = PatternInstance.Get(modelSet.DesignModel, key.Type, key.Id);
				if (instance != null)
				{
					buildObjects.AddRange(instance.GeneratedObjects.Select(generatedObject => generatedObject.Key));
				}

				return buildObjects;
			}
		}
		#endregion Build Configuration
	}
}
