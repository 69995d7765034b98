/*
 * Plugs a knowledge-base package into the host: Initialize and PostInitialize register object
 * types, parts, model parts, derived descriptors, converters, caches and optional services, and
 * the EventSubscription methods react to knowledge base, model and build events. Saves and deletes
 * of groups, attributes, domains, transactions, tables and data views are forwarded to
 * CalroRaServices.Normalization, and generator or data store categories are mirrored into every
 * prototype model. Import support comes from ReadPart, which turns serialized part XML into part
 * content, and OnKBObjectReady, which finishes the parts afterwards. Export support comes from
 * AddDependencies and the IDependencyAnalyzer members, which widen an export set. State shared
 * across calls is the static singleton, the static attribute/domain snapshot taken in
 * OnBeforeImport and compared in OnAfterImport, and one reentrancy flag used by both category-sync
 * handlers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Jalnora.Architecture.BL.Framework.Packages;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Commands;
using Jalnora.Common.Helpers.Build;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Themes.Helpers;
using CaldaTro.Common.Objects.Translations;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Structure;
using CaldaTro.Common.Parts.WebForm;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Services;
using CaldaTro.Common.Wiki;
using Jalnora.Packages.CalroRa.Conversion;
using Jalnora.Packages.CalroRa.Helpers;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Packages.CalroRa.Services;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI.EventBroker;
using Attribute = CaldaTro.Common.Objects.Attribute;
using KMW = CaldaTro.Common.KMW;

#pragma warning disable 1591

namespace Jalnora.Packages.CalroRa
{
	/// <summary>
	/// Package entry point registered under a fixed COM Guid; it also acts as model facade
	/// provider, extension manager provider, dependency analyzer and model descriptor definer.
	/// </summary>
	[Guid("BE96CB0F-D79F-4801-B043-030D39209BC6")]
	public class Package : AbstractPackage, IGxPackageBL, IGxPackage, IModelFacadeProvider, IExtensionManagersProvider, IDependencyAnalyzer, IGxPackageBLModelDescriptoDefiner
	{
		/// <summary>
		/// Category key given to the derived theme descriptor in GetKBObjectDerivedDescriptors in
		/// place of the parent's own category.
		/// </summary>
		private const string SMART_DEVICES_CATEGORY = "270279C3-409D-453b-9476-3C34950DB347";
		/// <summary>
		/// Dependency type tag written by IDependencyAnalyzer.GetDependencies and tested by
		/// IDependencyAnalyzer.Check; both must use this same string for a missing control to be
		/// reported.
		/// </summary>
		private const string DEPENDENCY_USER_CONTROL = "UserControl";
		
		#region standard Package singleton
		
		/// <summary>
		/// Set by every constructor call, so My returns the most recently constructed instance.
		/// </summary>
		private static Package _MyPackage;
		#endregion standard Package singleton
		#region emptyCallbacks
		/// <summary>
		/// Backing delegate for the AfterKBConversions event; it is invoked only at the end of
		/// OnInternalKBOpened.
		/// </summary>
		private EventHandler<KBEventArgs> m_AfterKBConversions;
		#endregion emptyCallbacks

		/// <summary>
		/// Built once in Initialize and reused, so the -= in OnFinishImporting removes exactly the
		/// delegate that OnStartImporting added.
		/// </summary>
		private EventHandler<ResolveObjectArgs> m_ResolveObjectHandler;
		/// <summary>
		/// Maps each domain or attribute key already in the KB to the touched property set read
		/// before an import; OnAfterImport rereads the set and compares. It is null until the first
		/// OnBeforeImport and is replaced by each one that runs.
		/// </summary>
		private static Dictionary<EntityKey, HashSet<Property>> m_AttDomainsToImport;
		/// <summary>
		/// Reentrancy guard shared by KBModelCategoryDeleted and SynchronizeModels: while either
		/// runs, any nested entry into either returns at once, and each resets it in a finally
		/// block even if a model save throws.
		/// </summary>
		private bool m_CategoriesSyncSuspended;

		#region Initialize kb object types
		/// <summary>
		/// Registers the output types this package uses, one at a time or as ranges; it runs from
		/// PostInitialize, after base.PostInitialize.
		/// </summary>
		private void InitializeOutputType()
		{
			RegisterOutputTypeRange(100, 100, false, false);
			RegisterOutputTypeRange(200, 100, false, false);
			RegisterOutputType(300, false, false);
			RegisterOutputType(310, false, true);
			RegisterOutputType(302, false, false);
			RegisterOutputType(303, false, false);
			RegisterOutputType(301, true, false);
			RegisterOutputType(400, true, true);
			RegisterOutputTypeRange(600, 200, false, false);
			RegisterOutputType(1000, false, false);
			RegisterOutputType(551, true, false);
			RegisterOutputType(1700, true, true);
			RegisterOutputType(6144, true, true);
			RegisterOutputTypeRange(1600, 100, false, false);
		}
		#endregion Initialize kb object types

		/// <summary>
		/// Publishes this instance through the static singleton so static code can reach the
		/// package via My.
		/// </summary>
		public Package()
		{
			Package._MyPackage = this;
		}

		/// <summary>
		/// Returns whatever the latest constructor stored; it is null before any Package is
		/// constructed.
		/// </summary>
		internal static Package My
		{
			get { return Package._MyPackage; }
		}

		public override string Name
		{
			get { return "CalroRa"; }
		}

		/// <summary>
		/// Iterator yielding three derived descriptors, built afresh on each enumeration: Web
		/// Component and Master Page, both derived from WebPanel and told apart only by their
		/// WEB_COMP value ("Yes" or "Master"), and a theme variant placed under the smart devices
		/// category.
		/// </summary>
		public override IEnumerable<KBObjectDerivedDescriptor> GetKBObjectDerivedDescriptors()
		{
			KBObjectDescriptor parentDescriptor = KBObjectDescriptor.Get<WebPanel>();
			KBObjectDerivedDescriptor descriptor = new KBObjectDerivedDescriptor(parentDescriptor, parentDescriptor.Category.ToString(), "WebComponent", "WebComp");
			// WEB_COMP is also added to WebPanel's cache properties in PostInitialize, so this
			// value can be read from the cache.
			descriptor.Properties["WEB_COMP"] = "Yes";
			descriptor.Icon = CaldaTro.Common.Resources.Images.WebComponent;
			descriptor.ModuleInterfaceType = Jalnora.Architecture.Common.ModuleInterfaceType.UserControlInterface;
			yield return descriptor;

			KBObjectDerivedDescriptor masterPageDescriptor = new KBObjectDerivedDescriptor(parentDescriptor, parentDescriptor.Category.ToString(), "MasterPage", "MasterPage");
			masterPageDescriptor.Properties["WEB_COMP"] = "Master";
			masterPageDescriptor.Icon = CaldaTro.Common.Resources.Images.MasterPage;
			masterPageDescriptor.ModuleInterfaceType = Jalnora.Architecture.Common.ModuleInterfaceType.UserControlInterface;
			yield return masterPageDescriptor;

			//SMART DEVICES.
			parentDescriptor = KBObjectDescriptor.Get<Theme>();

			KBObjectDerivedDescriptor themeSDDescriptor = new KBObjectDerivedDescriptor(
				parentDescriptor, SMART_DEVICES_CATEGORY,
				"ThemeForSmartDevices", "ThemeSmartDevices");

			themeSDDescriptor.Description = "Theme for Smart Devices";
			themeSDDescriptor.DefaultName = "Theme Smart Devices";
			themeSDDescriptor.Icon = CaldaTro.Common.Resources.Images.ThemeSD;
			// LoadDependencies reads ThemeType to pick the theme classes and transformations
			// exported with a theme, so themes of this kind pull only classes carrying "idSD".
			themeSDDescriptor.Properties["ThemeType"] = "idSD";
			yield return themeSDDescriptor;
		}
	
		/// <summary>
		/// For newly inserted objects only, removes the built-in to-be-defined category when the
		/// object carries it, matching on both Guid and Id. The loop stops at the first match, so
		/// at most one entry is removed and enumeration never continues over the changed
		/// collection.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeSaveKBObject")]
		private void OnBeforeSaveKBObject(object sender, KBObjectEventArgs args)
		{
			if (args.KBObject.Mode == Common.Mode.Insert)
			{
				Jalnora.Udm.Framework.Entity entityToBeDefined = BuiltInCategories.TobeDefined(args.KBObject.Model);
				foreach (Jalnora.Udm.Framework.Entity category in args.KBObject.Categories)
				{
					if (category.Guid == entityToBeDefined.Guid && category.Id == entityToBeDefined.Id)
					{
						args.KBObject.RemoveCategory(category);
						break;
					}
				}
			}
		}
		
		/// <summary>
		/// Routes a save to the normalization service method for the object's type, using the first
		/// matching branch; types with no branch are left alone. During an import whose settings
		/// have ConvertingFrom90 set, the whole handler returns before routing.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/SavingKBObject")]
		private void OnSavingKBObject(object sender, KBObjectEventArgs args)
		{
			KBObject obj = args.KBObject;
			if (obj != null)
			{
				if (BLServices.KnowledgeManager.GetIsImporting(obj.KB))
				{
					if (BLServices.KnowledgeManager.GetCurrentImport(obj.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"))
					{
						return;
					}
				}
			}

			if (args.Key.Type == ObjClass.Group)
			{
				CalroRaServices.Normalization.SaveGroup(args.KBObject as Group);
			}
			else if (args.Key.Type == ObjClass.Attribute)
			{
				Attribute attribute = args.KBObject as Attribute;
				CalroRaServices.Normalization.SaveAttribute(attribute);
			}
			else if ((args.KBObject.Type == ObjClass.Domain)
				&& (args.KBObject.Mode == Common.Mode.Insert))
			{
				CalroRaServices.Normalization.SaveDomain(args.KBObject as Domain);
			}
			else if (args.Key.Type == ObjClass.Transaction)
			{
				CalroRaServices.Normalization.SaveTransaction(args.KBObject as Transaction);
			}
			else if (args.Key.Type == ObjClass.Table)
			{
				CalroRaServices.Normalization.SaveTable(args.KBObject as Table);
			}
			else if (args.Key.Type == ObjClass.DataView)
			{
				DataView dataview = args.KBObject as DataView;
				// Zero when the associated table did not change in this save, otherwise the id of
				// the table it was linked to before.
				int oldAssociatedTable = GetOldAssociatedTable(dataview);

				CalroRaServices.Normalization.SaveDataView(dataview, oldAssociatedTable);
			}
		}

		/// <summary>
		/// Scans the data view's dirty properties for DVAssocTable and returns the entity id from
		/// its previous value. Returns 0 when that property is not dirty, when the previous value
		/// is null or when it is not a KBObjectReference. Example: the view moved from table id 12
		/// to id 15, so the previous value's key id is 12 and 12 is returned.
		/// </summary>
		private static int GetOldAssociatedTable(DataView dataview)
		{
			foreach (PropertyManager.PropertySpecDescriptor spec in dataview.DirtyProperties)
			{
				if (spec.Name == "DVAssocTable")
				{
					if(spec.PreviousValue ==  null)
					{
						break;
					}

					KBObjectReference oldAssociatedTable =  spec.PreviousValue as KBObjectReference;
					if (oldAssociatedTable != null)
						return oldAssociatedTable.EntityKey.Id;
					break;
				}
			}
			return 0;
		}

		/// <summary>
		/// Blocks deletion of predefined theme classes with a message; a delete flagged as an
		/// InternalOperation passes through.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeDeleteKBObject")]
		private void OnBeforeDeleteKBObject(object sender, KBObjectCancelEventArgs args)
		{
			if (args.Key.Type == CaldaTro.Common.ObjClass.ThemeClass)
			{
				ThemeClass themeClass = (ThemeClass)args.KBObject;
				if (themeClass.IsPredefined && !themeClass.InternalOperation)
				{
					args.Cancel = true;
					args.CancelMessage = CaldaTro.Common.Resources.Messages.ThemeClassPredefinedCannotBeDeleted;
				}
			}
		}

		/// <summary>
		/// Routes a delete to the normalization service by type, and every type without a branch
		/// goes to DeleteObject. It is skipped when the KB property CONVERTING_FROM_90 is true, a
		/// KB-level flag unlike the per-import setting checked on save.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/DeletingKBObject")]
		private void OnDeletingKBObject(object sender, KBObjectEventArgs args)
		{
			if (args.KBObject.KB.Properties.GetPropertyValue<bool>("CONVERTING_FROM_90"))
			{
				return;
			}
			
			if (args.KBObject.Type == ObjClass.Group)
			{
				CalroRaServices.Normalization.DeleteGroup(args.KBObject as Group);
			}
			else if (args.KBObject.Type == ObjClass.Attribute)
			{
				CalroRaServices.Normalization.DeleteAttribute(args.KBObject as Attribute);
			}
			else if (args.Key.Type == ObjClass.Transaction)
			{
				CalroRaServices.Normalization.DeleteTransaction(args.KBObject as Transaction);
			}
			else if (args.Key.Type == ObjClass.Table)
			{
				CalroRaServices.Normalization.DeleteTable(args.KBObject as Table);
			}
			else if (args.Key.Type == ObjClass.DataView)
			{
				CalroRaServices.Normalization.DeleteDataView(args.KBObject as DataView);
			}
			else
			{
				CalroRaServices.Normalization.DeleteObject(args.KBObject);
			}
		}

		[EventSubscription("event://KnowledgeBase/DeletingKBModel")]
		private void OnDeletingKBModel(object sender, KBModelEventArgs args)
		{
			// Removes the native model data keyed by the model id.
			GenexusWrappers.ModelFunctions.DeleteModel(args.KBModel.Id);
		}

		/// <summary>
		/// Seeds default categories first, then enlists this package in the knowledge base's own
		/// event participation.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/KBInitializing")]
		private void OnInitializingKB(object sender, KBEventArgs args)
		{
			InserteDefaultCategories(args.KnowledgeBase);
			args.KnowledgeBase.Events.Participate(this);
		}

		/// <summary>
		/// For each version model, creates a Default generator category and a Default data store
		/// category, but only when no GeneratorCategory entity exists on the KB or on that model.
		/// Because both KBInitializing and KBBuilding call this, the check keeps a second call from
		/// adding more defaults to a model that already has them.
		/// </summary>
		private void InserteDefaultCategories(KnowledgeBase kb)
		{
			foreach (KBModel model in kb.Models)
			{
				if (model.Type == ModelType.Version &&
				    !kb.GetEntitiesByType(typeof (GeneratorCategory).GUID).Any() &&
				    !model.GetEntitiesByType(typeof (GeneratorCategory).GUID).Any())
				{
					InsertDefaultEnvironmentsCategories(model);
					InsertDefaultDatastoresCategories(model);
				}
			}
		}
		
		/// <summary>
		/// Default categories go in before the template ones, so a template category named like a
		/// default finds it already present and is skipped.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/KBBuilding")]
		private void OnBuildingKB(object sender, KBBuildingEventArgs args)
		{
			InserteDefaultCategories(args.KB);
			InsertTemplateEnvironmentsCategories(args.KnowledgeBase, args.Template);
			InsertTemplateDatastoresCategories(args.KnowledgeBase, args.Template);
		}

		/// <summary>
		/// For each version model, adds a user generator category for every template environment
		/// name the model does not have yet; names already present are skipped. The null check
		/// returns from the whole method, which leaves every model untouched when the template
		/// lists no environments.
		/// </summary>
		private static void InsertTemplateEnvironmentsCategories(KnowledgeBase kb, KbTemplate template)
		{
			foreach (KBModel model in kb.Models.Where(model => model.Type == ModelType.Version))
			{
				if (template.EnvCategories == null)
				{
					return;
				}
				foreach (EnvCategory realEnv in template.EnvCategories)
				{
					if (GeneratorCategory.Get(model, realEnv.Name) == null)
					{
						var newDs = new GeneratorCategory(model, realEnv.Name)
						{
							IsDefault = false, 
							IsReorg = false,
							IsUser = true
						};
						newDs.Save();
					}
				}
			}
		}

		/// <summary>
		/// Same as the environment version but for data store categories; these are created as
		/// user, non-default categories and have no reorg flag.
		/// </summary>
		private static void InsertTemplateDatastoresCategories(KnowledgeBase kb, KbTemplate template)
		{
			foreach (KBModel model in kb.Models.Where(model => model.Type == ModelType.Version))
			{
				if (template.DsCategories == null)
				{
					return;
				}
				foreach (DsCategory realDs in template.DsCategories)
				{
					if (DataStoreCategory.Get(model, realDs.Name) == null)
					{
						var newDs = new DataStoreCategory(model, realDs.Name)
						{
							IsDefault = false,
							IsUser = true
						};
						newDs.Save();
					}
				}
			}
		}
		
		/// <summary>
		/// Hands KB creation, with its server flag and conversion data, to ConversionManager before
		/// the KB exists.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeCreateKB")]
		private void OnBeforeCreateKB(object sender, KBCreateEventArgs e)
		{
			Jalnora.Packages.CalroRa.Conversion.ConversionManager.BeforeCreate(e.KnowledgeBase, e.IsServerOperation, e.ConversionData);
		}

		/// <summary>
		/// Published through the KB event broker; handlers added here are held in
		/// m_AfterKBConversions.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/AfterKBConversions")]
		public event EventHandler<KBEventArgs> AfterKBConversions
		{
			add { m_AfterKBConversions += value; }
			remove { m_AfterKBConversions -= value; }
		}

		/// <summary>
		/// Order matters: conversions run inside a batch on the design model, then temporary table
		/// names are renamed, then a freshly created KB gets theme entities and built-in objects
		/// refreshed in a second batch. AfterKBConversions fires last, so its subscribers see the
		/// converted KB.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/Internal/InternalKBOpened")]
		private void OnInternalKBOpened(object sender, InternalKBOpenedEventArgs e)
		{
			using (var batch = BatchOperationManager.ScopedBatchOperation(e.KB.DesignModel))
			{
				ConversionManager.AfterOpen(e.KnowledgeBase);
			}
			CaldaTro.Common.Services.CalroRaServices.Normalization.RenameTemporaryTableNames(e.KnowledgeBase.DesignModel, false);
			
			if (e.JustCreated)
			{
				using (var batch = BatchOperationManager.ScopedBatchOperation(e.KnowledgeBase.DesignModel))
				{
					ThemeEntitiesHelper.UpdateFromSchema(e.KnowledgeBase);
					Jalnora.Packages.CalroRa.BuiltInObjects.Update(e.KnowledgeBase);
				}
			}

			// With no subscribers the delegate is null and invoking it would throw.
			if (this.m_AfterKBConversions != null)
			{
				this.m_AfterKBConversions(this, e);
			}
		}

		/// <summary>
		/// Shared by two events. Theme entities are refreshed from the schema only for branches,
		/// while built-in objects are updated for every opened or activated version, all inside one
		/// batch on that version's model.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		[EventSubscription("event://KnowledgeBase/AfterVersionOpened")]
		private void AfterVersionOpened(object sender, KBVersionEventArgs args)
		{
			using (var batch = BatchOperationManager.ScopedBatchOperation(args.ModelVersion))
			{
				if (args.KBVersion.IsBranch)
				{
					ThemeEntitiesHelper.UpdateFromSchema(args.ModelVersion);
				}

				Jalnora.Packages.CalroRa.BuiltInObjects.Update(args.KBVersion);
			}
		}

		/// <summary>
		/// Leaves post-conversion work to ConversionManager.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/After90Conversion")]
		private void OnAfter90Conversion(object sender, KBEventArgs e)
		{
			ConversionManager.After90Conversion(e.KnowledgeBase);
		}

		[EventSubscription("event://KnowledgeBase/Internal/AfterRollback")]
		private void OnAfterRollback(object sender, KBEventArgs args)
		{
			// A rollback can leave the native normalization caches holding rolled-back data, so
			// all of them are dropped.
			GenexusWrappers.NormalizationFunctions.ClearAllCaches();
		}
		
		/// <summary>
		/// Clears context, temporary files and the translation cache once the KB is closed, so
		/// nothing carries over to the next KB.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		private void OnAfterCloseKB(object sender, EventArgs  args)
		{
			ContextManager.Clear();
			TempIOManager.Single.Delete();
			TranslationCache.Reset(null);
		}
		
		/// <summary>
		/// Copies the native model data along with a new model unless the KB property
		/// CTREE_CPY_MDL_DISABLED is true. The working directory is moved to the KB location for
		/// the native copy and restored at the end; failures to change it are ignored. For version
		/// models the .ari files in each environment folder are deleted, and native caches are
		/// cleared.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/CopyingModel")]
		private void OnCopyingModel(object sender, CopyModelEventArgs args)
		{
			if (args.FromModel.KB.Properties.GetPropertyValue<bool>("CTREE_CPY_MDL_DISABLED"))
			{
				return;
			}

			// Stays empty if GetCurrentDirectory fails; the restore at the end then fails too and
			// that error is swallowed.
			string prevDir = string.Empty;
			try
			{
				prevDir = Directory.GetCurrentDirectory();
				Directory.SetCurrentDirectory(args.FromModel.KB.Location);
			}
			catch
			{
			}

			// The three name-length properties and idMULTITENANT are copied to the new model and
			// saved before the native copy runs.
			var props = new List<string>
				            {
								"ATTNAME_LEN", "OBJNAME_LEN", "TBLNAME_LEN",
								"idMULTITENANT"
				            };
			CopyProperties(props, args.FromModel, args.ToModel);

			args.ToModel.Save();

			GenexusWrappers.ModelFunctions.CopyModel(args.FromModel.Id, args.ToModel.Id);

			if (args.ToModel.Type == ModelType.Version)
			{
				foreach (KBModel environment in args.ToModel.Environment.Models)
				{
					// The folder name is the environment id zero-padded to three digits, e.g. id 7
					// becomes GXSPC007 under the KB location.
					var path = Path.Combine(args.KB.Location, string.Format("GXSPC{0:D3}", environment.Id));
					if (Directory.Exists(path))
					{
						foreach (var file in Directory.GetFiles(path, "*.ari"))
						{
							try
							{
								File.Delete(file);
							}
							catch (System.IO.IOException)
							{

							}
						}
					}
				}
			}

			GenexusWrappers.NormalizationFunctions.ClearAllCaches();
			try
			{
				Directory.SetCurrentDirectory(prevDir);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Copies each named property value from one model to the other; an empty name list changes
		/// nothing.
		/// </summary>
		private static void CopyProperties(IEnumerable<string> propertyNames, KBModel fromModel, KBModel toModel)
		{
			foreach (var name in propertyNames)
			{
				toModel.SetPropertyValue(name, fromModel.GetPropertyValue(name));
			}
		}
		
		/// <summary>
		/// After a model save, pushes its KB location, name, target path and the three name-length
		/// settings to the native layer under the model id.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterSaveKBModel")]
		private void OnAfterSaveKBModel(object sender, KBModelEventArgs args)
		{
			var attributeInfoLen = args.KBModel.GetPropertyValue<int>("ATTNAME_LEN");
			var tableLenInfo = args.KBModel.GetPropertyValue<int>("TBLNAME_LEN");
			var objNameLen = args.KBModel.GetPropertyValue<int>("OBJNAME_LEN");
			GenexusWrappers.ModelFunctions.UpdateModel(args.Key.Id, args.KBModel.KB.Location, args.KBModel.Name,
													   args.KBModel.TargetPath, attributeInfoLen, tableLenInfo, objNameLen);
		}

		/// <summary>
		/// Two post-save reactions on version models. A data provider set to infer its structure
		/// when the SDT is dynamic is re-specified with rebuild, unless its UpdatingInferredSDT
		/// flag is set or its output SDT exists and is not dynamic. A procedure with IS_CS_SCRIPT
		/// "Yes" makes sure the environment has a JavaScript generator.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		private void OnAfterSaveKBObject(object sender, KBObjectEventArgs args)
		{
			if (args.KBObject is DataProvider && args.Model.Type == ModelType.Version
				&& ((DataProvider)args.KBObject).GetPropertyValue("idINFER_SDT").Equals("idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC"))
			{
				DataProvider dataProvider = args.KBObject as DataProvider;
				DataProviderOutputReference outputReference = dataProvider.GetPropertyValue<DataProviderOutputReference>("OutputSDT");
				if (!dataProvider.Flags.Properties.GetPropertyValue<bool>("UpdatingInferredSDT")
					&& (outputReference == null || outputReference == KBObjectReference.None || outputReference.GetKBObject(dataProvider.Model).GetPropertyValue<bool>("idDYNAMIC_SDT")))
				{
					// The specifier takes a key list; here it holds just this data provider.
					List<EntityKey> keys = new List<EntityKey>();
					keys.Add(dataProvider.Key);

					CaldaTro.Common.Services.CalroRaServices.Specifier.SpecifyObjects(dataProvider.Model, dataProvider.Model, keys, BuildOptions.Rebuild | BuildOptions.FillGeneratedObjects, BuildOption.DataProvidersPart);
				}
			}
			else if (args.KBObject is Procedure && args.Model.Type == ModelType.Version
				&& ((Procedure)args.KBObject).GetPropertyValue("IS_CS_SCRIPT").Equals("Yes"))
			{
				AddJSGenerator(args.Model);
			}
		}

		/// <summary>
		/// Version models are redirected to their environment's target model, since that model
		/// holds the environments part. A JavaScript environment is added and the model saved only
		/// when none exists, so repeated calls after the first change nothing.
		/// </summary>
		internal void AddJSGenerator(KBModel model)
		{
			if (model.Type == ModelType.Version)
			{
				model = model.Environment.TargetModel;
			}
			EnvironmentsPart environments = model.Parts.Get<EnvironmentsPart>();

			if (environments != null)
			{
				if (!environments.Environments.Any(gen => gen.GeneratorType == GeneratorType.JavaScript))
				{
					environments.AddEnvironment("JavaScript", (int)GeneratorType.JavaScript);
					model.Save();
				}
			}
		}

		/// <summary>
		/// Shared by impact analysis, database creation and specification: checks the native model,
		/// using the parent model's id, name and target path when one exists, otherwise the model's
		/// own.
		/// </summary>
		[EventSubscription("event://Genexus/BeforeImpactAnalysis")]
		[EventSubscription("event://Genexus/BeforeCreateDatabase")]
		[EventSubscription("event://Genexus/BeforeSpecify")]
		private void OnBeforeSpecifier(object sender, KBModelCancelEventArgs args)
		{
			IKBModel environment = args.KBModel.ParentModel ?? args.KBModel;
			GenexusWrappers.ModelFunctions.CheckModel(environment.Key.Id, args.KBModel.KB.Location,
													  environment.Name, environment.TargetPath);
		}

		/// <summary>
		/// Acts only when EnableIntegratedSecurity is on. A missing service writes an error and
		/// cancels the build; otherwise security is deployed and the build is cancelled when Deploy
		/// returns false.
		/// </summary>
		[EventSubscription("event://Genexus/BeforeBuild")]
		private void OnBeforeBuild(object sender, BuildEventArgs args)
		{
			var isIntegratedSecurity = args.DesignModel.GetPropertyValue<bool>("EnableIntegratedSecurity");
			
			if (isIntegratedSecurity)
			{
				if (!BLServices.IsIntegratedSecurityAvailable)
				{
					CommonServices.Output.AddErrorLine(Messages.IntegratedSecurityNoService);
					args.Cancel = true;

					return;
				}
				
				// The first flag is true when the build options include RunAfterBuild.
				DeploySettings deploySettings = new DeploySettings(((args.Options & BuildOptions.RunAfterBuild) != 0), false);
				deploySettings.MainObject = args.MainObject;
				// With no explicit main object the target model's StartupObject is used, and left
				// null when it is unset or None.
				if (deploySettings.MainObject == null)
				{
					KBObjectReference startupObject = args.TargetModel.GetPropertyValue<KBObjectReference>("StartupObject");

					if (startupObject != null && startupObject != KBObjectReference.None)
					{
						deploySettings.MainObject = startupObject.EntityKey;
					}
				}
				args.Cancel = !BLServices.IntegratedSecurity.Deploy(args.TargetModel, deploySettings);
			} //IsIntegratedSecurity
		}

		/// <summary>
		/// Creates the Default generator category, default and not reorg, for a model with none.
		/// </summary>
		private static void InsertDefaultEnvironmentsCategories(KBModel model)
		{
			var newDs = new GeneratorCategory(model, "Default")
			{
				IsDefault = true, 
				IsReorg = false
			};
			newDs.Save();
		}

		/// <summary>
		/// Creates the Default data store category for a model with none.
		/// </summary>
		private static void InsertDefaultDatastoresCategories(KBModel model)
		{
			var newDs = new DataStoreCategory(model, "Default")
			{
				IsDefault = true,
			};

			newDs.Save();
		}

		#region IGxPackage Members
		/// <summary>
		/// Object types, custom types and parts are registered before the converters, the default
		/// provider, the resolve handler and the user controls service are set up; the KBOpening
		/// hook added here is removed in Close.
		/// </summary>
		public override void Initialize(IGxServiceProvider services)
		{
			base.Initialize(services);
			InitObjectTypes();
			InitCustomObjectTypes();
			InitModelParts();
			AddParts();
			AddTypeConverter<LocalizableImageReference, LocalizableImageConverter>();
			AddTypeConverter<CaldaTro.Common.CustomTypes.UserControlReference, Jalnora.Packages.CalroRa.Services.UserControlReferenceConverter>();

			DefaultProvider provider = new DefaultProvider();
			Jalnora.Architecture.Common.Defaults.DefaultManager.Manager.RegisterDefaultProvider(provider);

			// Created once and kept in a field so import start and finish add and remove the same
			// instance.
			m_ResolveObjectHandler = new EventHandler<ResolveObjectArgs>(ParserInfo_ResolveObjectHandler);

			services.GetService<UserControlsManagerService>().Initialize();

			KnowledgeBase.KBOpening += new EventHandler<OpeningKBEventArgs>(KnowledgeBase_KBOpening);
			
			// Installs the parser resolver cache manager for every KB object.
			KBObject.RegisterCacheManager(new Jalnora.Common.Language.Parser.Resolvers.CacheManager());
		}

		public override void Close()
		{
			// A fresh delegate over the same instance method equals the one added in Initialize,
			// so this unsubscribes it.
			KnowledgeBase.KBOpening -= new EventHandler<OpeningKBEventArgs>(KnowledgeBase_KBOpening);
			base.Close();
		}

		/// <summary>
		/// Holds the LastOpenGXVersionID reported by the most recent KBOpening event.
		/// </summary>
		internal static int LastOpenGXVersionID { get; set; }

		void KnowledgeBase_KBOpening(object sender, OpeningKBEventArgs e)
		{
			LastOpenGXVersionID = e.Properties.LastOpenGXVersionID;
		}

		/// <summary>
		/// Runs after Initialize: registers output types and special dates, adds cached properties,
		/// then hooks into the search, external object inspector, user control, built-in entity,
		/// cloud prototyping and merge services, each optional service only when available.
		/// </summary>
		public override void PostInitialize()
		{
			base.PostInitialize();
			InitializeOutputType();
			SpecialDates.Initialize();

			// DataTypeString is cached for both attributes and domains; the single-object Add
			// calls below cache one extra property each.
			string[] dataTypeStringProperty = new string[] { "DataTypeString" };
			KBObjectDescriptor.Get<Attribute>().CacheProperties.AddRange(dataTypeStringProperty);
			KBObjectDescriptor.Get<Domain>().CacheProperties.AddRange(dataTypeStringProperty);
			KBObjectDescriptor.Get<Domain>().CacheProperties.Add("IDEnumDefinedValues");
			KBObjectDescriptor.Get<Transaction>().CacheProperties.Add("idISBUSINESSCOMPONENT");
			KBObjectDescriptor.Get<WebPanel>().CacheProperties.Add("WEB_COMP");
			if (Jalnora.Architecture.BL.Framework.Services.BLServices.IsSearchAvailable)
			{
				Jalnora.Architecture.BL.Framework.Services.BLServices.Search.AddSearchableProperties(new SearchableProperties());
			}
			// Load the inspectors found in the startup folder.
			CaldaTro.Common.Services.IExternalObjectInspectorService externalObjectsService = Jalnora.Architecture.Common.Services.Services.GetService<CaldaTro.Common.Services.IExternalObjectInspectorService>();
			// Loads external object inspectors from the Inspectors folder under the startup path.
			externalObjectsService.LoadFrom(Path.Combine(Jalnora.Common.Helpers.IO.PathHelper.StartupPath,"Inspectors"));

			CaldaTro.Common.Services.CalroRaServices.UserControlsManager.PostInitialize();
			Jalnora.Architecture.Common.BuiltInEntities.AddBuiltInEntityDefinition(typeof(WikiPageKBObject).GUID, MainPageDefaults.Name, MainPageDefaults.Guid);

			if (Jalnora.Architecture.BL.Framework.Services.BLServices.IsCloudPrototypingAvailable)
			{
				Jalnora.Architecture.BL.Framework.Services.BLServices.CloudPrototyping.RegisterServers(new GXtechnicalCloudServerManager(new Guid("53016A7B-7FF9-4bc5-BC31-0BB500B28D5C"), "GXtechnicalCloudManager"));
			}
			if (Jalnora.Architecture.BL.Framework.Services.BLServices.IsMergeAvailable)
			{
				Jalnora.Architecture.BL.Framework.Services.BLServices.Merge.RegisterPropertyHelper(ObjClass.ThemeClass, "ThemeElementThemeTypes", new ThemeClassMergeHelper());
			}
		}

		/// <summary>
		/// Installs the user controls service through a new instance rather than the one from the
		/// service provider.
		/// </summary>
		public override void Install()
		{
			UserControlsManagerService mgr = new UserControlsManagerService();
			mgr.Install();
		}

		#region Initialize parts and types

		/// <summary>
		/// Adds Documentation parts to both Module and Category descriptors; only Module also gets
		/// the virtual interface and diagram parts.
		/// </summary>
		private static void AddParts()
		{
			KBObjectDescriptor descriptor;
			Guid[] objectTypesToAddParts = new Guid[] { Jalnora.Architecture.Common.KBObjectClasses.Module, Jalnora.Architecture.Common.KBObjectClasses.Category };
			foreach (Guid objType in objectTypesToAddParts)
			{
				descriptor = PackageManager.Manager.GetKBObjectDescriptor(objType);
				if (objType == Jalnora.Architecture.Common.KBObjectClasses.Module)
				{
					descriptor.AddPart(typeof(VirtualInterfacePart).GUID);
					descriptor.AddPart(typeof(DiagramPart).GUID);
				}

				descriptor.AddPart(typeof(DocumentationPart).GUID);
			}
		}

		/// <summary>
		/// Registers the environments and data stores model parts that SynchronizeModels and the
		/// category handlers look up.
		/// </summary>
		private void InitModelParts()
		{
			this.AddModelPart<EnvironmentsPart>();
			this.AddModelPart<DataStoresPart>();
		}

		/// <summary>
		/// Registers folder, theme helper, wiki and diagram object types together with their parts;
		/// the virtual interface part is registered with no object type here.
		/// </summary>
		private void InitCustomObjectTypes()
		{
			this.AddObjectType<Jalnora.Architecture.Common.Objects.Folder>();
			
			this.AddObjectType<ThemeClass>();
			this.AddObjectType<ThemeTransformation>();
			this.AddObjectType<ThemeColor>();

			this.AddObjectType<WikiPageKBObject>();
			this.AddObjectType<WikiFileKBObject>();
			this.AddPart<WikiBlobPart>();

			this.AddObjectType<Diagram>();
			this.AddPart<DiagramPart>();

			this.AddPart<VirtualInterfacePart>();
		}

		#endregion Initialize parts and types
		#endregion IGxPackage Members
		#region SpecialReferences
		/// <summary>
		/// Resolves names during import only when a ReferenceResolver is present; otherwise
		/// ResolvedObject is left as it came.
		/// </summary>
		void ParserInfo_ResolveObjectHandler(object sender, ResolveObjectArgs e)
		{
			if (ReferenceResolver != null)
			{
				e.ResolvedObject = ReferenceResolver.GetKBObject(e.Model, e.FromModule, e.ObjectType, e.ObjectName);
			}
		}
		#endregion SpecialReferences
		#region importFilterEvents
		/// <summary>
		/// After the base checks, refuses to import a theme class over an existing predefined one.
		/// The lookup writes to a separate, discarded message list, so only the refusal reaches the
		/// import output.
		/// </summary>
		public override void BeforeImportObject(IExportItem item, out bool cancel, OutputMessages messages)
		{
			base.BeforeImportObject(item, out cancel, messages);

			if (item.Type == ObjClass.ThemeClass)
			{
				KBModel kbModel = item.BaseModel;
				IKnowledgeManagerImport kmImport = BLServices.KnowledgeManager.GetCurrentImport(kbModel.KB);

				ThemeClass existingThemeClass = BLServices.KnowledgeManager.TryGetObjectFromKB(kbModel, kmImport, item, new OutputMessages()) as ThemeClass;
				if( existingThemeClass != null && existingThemeClass.IsPredefined )
				{
					messages.Add(new OutputError(Messages.FormatCannotImportPredefinedThemeClass(existingThemeClass.GetFullName()) ));
					cancel = true;
				}
			}
		}

		/// <summary>
		/// Reads the serialized Properties node for any part type, then fills the content through
		/// the first matching type branch. Table structure is replaced only when the import option
		/// is Replace, so otherwise the existing structure stays. The data stores and generator
		/// helper parts are checked after the chain as separate tests.
		/// </summary>
		public override void ReadPart(KBObjectPart part, XPathNavigator partData, ImportOptions options, IReferenceResolver resolver, OutputMessages output)
		{
			XPathNavigator propsNode = partData.SelectSingleNode("Properties");
			if (propsNode != null)
			{
				KMW.Properties.Read(part, propsNode.OuterXml, output);
			}

			if (part.Type == PartType.Variables)
			{
				KMW.Variables.Read(part as CaldaTro.Common.Parts.VariablesPart, resolver, partData, output);
			}
			else if (part.Type == PartType.Structure)
			{
				KMW.Transaction.ReadStructure(part as CaldaTro.Common.Parts.StructurePart, partData, resolver, output);
			}
			else if (part.Type == PartType.WebForm)
			{
				ReadHtmlSource(part as CaldaTro.Common.IXmlDocumentRepresentation, partData);
			}
			else if (part.Type == PartType.WinForm)
			{
				KMW.WinForm.Import(part as WinFormPart, resolver, partData);
			}
			else if (part.Type == PartType.MenuStructure)
			{
				KMW.Menu.Import(part as MenuPart, resolver, partData);
			}
			else if (part.Type == PartType.MenubarStructure)
			{
				KMW.Menubar.Import(part as MenubarPart, resolver, partData);
			}
			else if (part.Type == PartType.Conditions ||
					 part.Type == PartType.Events ||
					 part.Type == PartType.Procedure ||       
					 part.Type == PartType.Rules ||   
					 part.Type == PartType.DataProviderSource)     
			{
				ReadSource(part as Jalnora.Architecture.Common.Objects.ISource, partData);
			}
			else if (part.Type == PartType.SDTStructure)
			{
				SDTStructurePart sdtStructurePart = (SDTStructurePart)part;
				KMW.StructureDatatype.ReadStructure(sdtStructurePart, resolver, partData, output);
				// Marking the SDT structure dirty makes sure it is saved even if reading left no
				// change flagged.
				sdtStructurePart.Dirty = true;
			}
			else if (part.Type == PartType.Layout)
			{
				KMW.Layout.ImportLayout( part as LayoutPart, resolver, partData);
			}
			else if (part.Type == PartType.GroupStructure)
			{
				KMW.Group.ReadStructure(part as CaldaTro.Common.Parts.GroupStructurePart, resolver, partData);
			} 
			else if (part.Type == PartType.Documentation)
			{
				KMW.Documentation.ReadPage(part as DocumentationPart, partData);
			} 
			else if (part.Type == PartType.DataSelectorStructure)
			{
				KMW.DataSelector.ReadStructure(part as CaldaTro.Common.Parts.DataSelectorStructurePart, resolver, partData);
			}
			else if (part.Type == PartType.LNGStructure)
			{
				KMW.Language.ReadStructure(part as CaldaTro.Common.Parts.LNGStructurePart, partData, options);
			} 
			else if (part.Type == PartType.ThemeStyles)
			{
				KMW.Theme.ReadStyles(part as CaldaTro.Common.Parts.ThemeStylesPart, partData, options, output);
			}
			else if (part.Type == PartType.ThemeFonts)
			{
				KMW.Theme.ReadFonts(part as CaldaTro.Common.Parts.ThemeFontsPart, partData);
			}
			else if (part.Type == PartType.ThemeColors)
			{
				KMW.Theme.ReadColors(part as CaldaTro.Common.Parts.ThemeColorsPart, partData, options, output);
			}
			else if (part.Type == typeof(WikiBlobPart).GUID)
			{
				BlobKmwSerializer.Deserialize(part, partData);
			}
			else if (part.Type == PartType.LocalizableImagePart)
			{
				KMW.LocalizableImages.Deserialize(part as LocalizableImagePart, partData, options, output);
			}
			else if (part.Type == PartType.TableIndexes)
			{
				KMW.TableIndexes.Deserialize(part as TableIndexesPart, partData, options, output);
			}
			else if (part.Type == PartType.EXOStructure)
			{
				KMW.ExternalObjectStructure.Deserialize(part as EXOStructurePart, partData);
			}
			else if (part.Type == PartType.DataViewStructure)
			{
				KMW.DataViewStructure.Deserialize(part as DataViewStructurePart, partData, output);
			}
			else if (part.Type == PartType.DataViewIndexes)
			{
				KMW.DataViewIndexes.Deserialize(part as DataViewIndexesPart, partData, output);
			}
			else if (part.Type == PartType.Help)
			{
				KMW.Help.Deserialize(part as HelpPart, partData);
			}
			else if (part.Type == DiagramPart.TypeGuid)
			{
				DiagramPart diagramPart = part as DiagramPart;
				if (diagramPart != null)
				{
					// The type test already matched, but the cast is still checked; a part of
					// another class is skipped.
					diagramPart.KmwImport(part.Model, resolver, partData);
				}
			}
			else if (part.Type.Equals(PartType.TableStructure))
			{
				if (options.TableStructure == Jalnora.Architecture.Common.Services.ImportOptions.TableStructureOptions.Replace)
				{
					KMW.TableStructure.Deserialize(part as TableStructurePart, partData, output);
				}
			}
			
			#region [PartType] Custom Parts

			if (part.Type == typeof(DataStoresPartAsKBObjectPartHelper).GUID)
			{
				KMW.DataStores.Read(part.Model.GetDesignModel(), part as DataStoresPartAsKBObjectPartHelper, partData, output, options);
			}

			if(part.Type == typeof(EnvironmentPartAsKBObjectPartHelper).GUID)
			{
				KMW.Generators.Read(part.Model.GetDesignModel(), part as CaldaTro.Common.EnvironmentPartAsKBObjectPartHelper, partData, output, options);
			}

			#endregion [PartType] Custom Parts
		}

		/// <summary>
		/// Runs after all parts are read: the web form's editable document is converted to its
		/// stored form when present, and layout and win form parts finish their import with the
		/// resolver. Parts not ready are skipped.
		/// </summary>
		public override void OnKBObjectReady(KBObject obj, IReferenceResolver resolver, OutputMessages messages)
		{
			if (obj.Parts.IsPartReady(PartType.WebForm))
			{
				CaldaTro.Common.Parts.WebFormPart webFormPart = obj.Parts.Get<CaldaTro.Common.Parts.WebFormPart>();
				if (webFormPart.Document != null)
				{
					webFormPart.EditableToStored(messages);
				}
			}
			
			if (obj.Parts.IsPartReady(PartType.Layout))
			{
				CaldaTro.Common.Parts.LayoutPart layoutPart = obj.Parts.Get<CaldaTro.Common.Parts.LayoutPart>();
				layoutPart.KmwEndImport(resolver);
			}

			if (obj.Parts.IsPartReady(PartType.WinForm))
			{
				var winFormPart = obj.Parts.Get<WinFormPart>();
				winFormPart.KmwEndImport(resolver, messages);
			}
		}
		#endregion importFilterEvents
		#region importAux
		/// <summary>
		/// A missing Source node sets an empty string, so text from an earlier value never survives
		/// the import.
		/// </summary>
		private static void ReadSource(ISource source, XPathNavigator partData)
		{
			string value;
			if (partData.TryGetStr("Source", out value))
			{
				source.Source = value;
			}
			else
			{
				source.Source = string.Empty;
			}
		}

		/// <summary>
		/// Rebuilds a web form through a COM HTML document: form attributes go onto the body,
		/// InnerHtml becomes the body content and is serialized to XML into the part. For a
		/// WebFormPart, EditableContent is first set to "&lt;BODY/&gt;" and then replaced by the
		/// Source node when one exists. If the COM cast yields null nothing is changed.
		/// </summary>
		private static void ReadHtmlSource(IXmlDocumentRepresentation form, XPathNavigator xPath)
		{
			Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2 document = new Comzept.Genesis.NetRix.ComInterop.Interop.HTMLDocument() as Comzept.Genesis.NetRix.ComInterop.Interop.IHTMLDocument2;
			if (document != null)
			{
				((Comzept.Genesis.NetRix.ComInterop.Interop.IPersistStreamInit)document).InitNew();
				XPathNodeIterator ni = xPath.Select("FormAttributes/Property");

				while (ni.MoveNext())
				{
					HtmlNodeSerializer.SetElementAttribute(document.GetBody(), ni.Current.ReadStr("Name"), ni.Current.ReadStr("Value"));
				}

				string nodeList;
				if (xPath.TryGetStr("InnerHtml", out nodeList))
				{
					if (form is WebFormPart)
					{
						(form as WebFormPart).EditableContent = "<BODY/>";
					}
					document.GetBody().SetInnerHTML(xPath.ReadStr("InnerHtml"));
					HtmlNodeSerializer htmlNodeSerializer = new HtmlNodeSerializer();
					form.Document = htmlNodeSerializer.SerializeToXml(document);
				}
				if (form is WebFormPart)
				{
					WebFormPart webFormPart = form as WebFormPart;
					string webSource;
					if (xPath.TryGetStr("Source", out webSource))
					{
						webFormPart.EditableContent = webSource;
					}
				}
			}
		}
		#endregion importAux

		/// <summary>
		/// Paired with OnFinishImporting; while an import runs, parser name lookups go through
		/// ParserInfo_ResolveObjectHandler.
		/// </summary>
		public override void OnStartImporting()
		{
			ParserInfo.ResolveObjectHandler += m_ResolveObjectHandler;
		}

		public override void OnFinishImporting()
		{
			ParserInfo.ResolveObjectHandler -= m_ResolveObjectHandler;
		}

		/// <summary>
		/// Snapshots touched property values for domains and attributes already in the KB before an
		/// import replaces them. Change-defender imports and imports with ConvertingFrom90 return
		/// early. New objects, whose lookup gives null, are not recorded, and a key seen twice is
		/// stored once.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeImport")]
		private void OnBeforeImport(object sender, KMImportEventArgs args)
		{
			if (args.Import.IsChangeDefender)
				return;

			if ((BLServices.KnowledgeManager != null) && (BLServices.KnowledgeManager.GetCurrentImport(args.Model.KB).Options.Settings.GetPropertyValue<bool>("ConvertingFrom90")))
				return;

			m_AttDomainsToImport = new Dictionary<EntityKey, HashSet<Property>>();
			foreach (var item in args.Import.Items)
			{
				if ((item.Type == ObjClass.Domain) || (item.Type == ObjClass.Attribute))
				{
					OutputMessages messages = new OutputMessages();
					KBObject obj = BLServices.KnowledgeManager.TryGetObjectFromKB(args.Model, args.Import, item, messages);
					if ((obj != null) && (!m_AttDomainsToImport.ContainsKey(obj.Key)))
					{
						HashSet<Property> touchedAttK = Jalnora.Packages.CalroRa.Services.NormalizationService.GetTouchPropertyValues(obj);
						m_AttDomainsToImport.Add(obj.Key, touchedAttK);
					}
				}
			}
		}

		/// <summary>
		/// Compares each snapshot with the object after import and touches its domain attributes
		/// when they differ; e.g. {A, B} before and {A, C} after fail SetEquals, so
		/// TouchDomainAttributes runs. Imports from a file under the startup path also store the
		/// matching theme or language template bytes as version-independent output.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterImport")]
		private void OnAfterImport(object sender, KMImportEventArgs args)
		{
			if (args.Import.IsChangeDefender)
				return;

			if (m_AttDomainsToImport != null)
			{
				foreach (EntityKey key in m_AttDomainsToImport.Keys)
				{
					KBObject obj = args.Model.Objects.Get(key);
					if (obj != null)
					{
						HashSet<Property> touchedAttK = Jalnora.Packages.CalroRa.Services.NormalizationService.GetTouchPropertyValues(obj);
						if (!touchedAttK.SetEquals(m_AttDomainsToImport[key]))
						{
							Jalnora.Packages.CalroRa.Services.NormalizationService.TouchDomainAttributes(obj);
						}
					}
				}
			}
			// A plain substring test, so any import file whose path contains the startup path
			// matches.
			if (args.Import.Filename.Contains(Jalnora.Common.Helpers.IO.PathHelper.StartupPath))
			{
				List<ObjectTemplate> themesTemplate = CaldaTro.Common.Definitions.DefinitionProvider.LoadDefinitionsFor("Theme");
				List<ObjectTemplate> languageTemplate = CaldaTro.Common.Definitions.DefinitionProvider.LoadDefinitionsFor("Language");
		
				IEnumerable<IExportItem> onStartupCustomization = args.Import.Items.Where(item => item.Type == ObjClass.Language || item.Type == ObjClass.Theme);
				foreach (IExportItem item in onStartupCustomization)
				{
					KBObject newKbObj = BLServices.KnowledgeManager.TryGetObjectFromKB(args.Model, args.Import, item, new OutputMessages());
					ObjectTemplate onStartupTemplate = null;
					if (item.Type == ObjClass.Theme)
					{
						onStartupTemplate = themesTemplate.FirstOrDefault(theme => theme.Name == item.QualifiedName.ObjectName);
					}
					else if (item.Type == ObjClass.Language)
					{
						onStartupTemplate = languageTemplate.FirstOrDefault(lng => lng.Name == item.QualifiedName.ObjectName);
					}
					// Items with no template of the same name, or not found in the KB, get no
					// output.
					if (onStartupTemplate != null && newKbObj != null)
					{
						byte[] bytesOutput = File.ReadAllBytes(onStartupTemplate.FileTemplate);
						newKbObj.SaveVersionIndependentOutput(1700,
																  0,
																  DateTime.UtcNow,
																  bytesOutput);
					}
				}
			}
		}
		#region DependencyAnalyzer

		/// <summary>
		/// Iterates a copy of the values because LoadDependency adds to the same dictionary, and
		/// changing a Dictionary while enumerating it throws. Only the objects present at entry are
		/// expanded; objects added during the loop are not expanded here.
		/// </summary>
		public override void AddDependencies(KBModel model, IDictionary<EntityKey, KBObjectWeakReference> objects, ICollection<EntityKey> excludeObjects, ExportOptions options)
		{
			List<KBObjectWeakReference> dependenciesToEvaluate = new List<KBObjectWeakReference>(objects.Values);
			foreach (KBObjectWeakReference obj in dependenciesToEvaluate)
			{
				Package.LoadDependencies(model, obj, objects, excludeObjects, options);
			}
			dependenciesToEvaluate.Clear();
		}

		/// <summary>
		/// Adds to the dependency map the objects one object needs beyond the generic export set:
		/// tables and group relations for transactions, matching theme classes, transformations and
		/// all colors for themes, and every referenced entity for theme classes. The reassigned
		/// options apply only within this call.
		/// </summary>
		private static void LoadDependencies(KBModel model, KBObjectWeakReference obj, IDictionary<EntityKey, KBObjectWeakReference> dependencies, ICollection<EntityKey> excludeObjects, ExportOptions options)
		{
			//If no DependencyType is provided, the default options will be applied.
			if (options.DependencyType == DependencyType.None)
			{
				options = ExportOptions.Default;
				options.References = DependenciesTypes.Dependencies;
			}
			
			if (obj.Key.Type == ObjClass.Transaction)
			{
				Transaction transaction = obj.Instance as Transaction;
				if (transaction != null)
				{
					foreach (TransactionLevel level in transaction.Structure.GetLevels())
					{
						LoadDependency(model, level.AssociatedTable.Key, dependencies, excludeObjects, options);
						if (options.References != DependenciesTypes.None)
						{
							// Group relations are added only when References is not None, while
							// the level's associated table is added in every case.
							foreach (TransactionLevelRelation levelRelation in CaldaTro.Common.Services.CalroRaServices.TransactionRelations.GetLevelRelations(level, RelationType.View))
							{
								if (levelRelation.GroupRelation != null)
								{
									LoadDependency(model, levelRelation.GroupRelation.Key, dependencies, excludeObjects, options);
								}
							}
						}
					}
				}
			}
			else if (obj.Key.Type == ObjClass.Theme)
			{
				string themeType = obj.Instance.GetPropertyValue<string>("ThemeType");
				foreach (ThemeClass themeClass in ThemeClass.GetAll(model).Where( c => c.HasThemeType(themeType)))
				{
					LoadDependency(model, themeClass.Key, dependencies, excludeObjects, options);
				}

				foreach (ThemeTransformation themeTransformation in ThemeTransformation.GetAll(model).Where(t => t.HasThemeType(themeType)))
				{
					LoadDependency(model, themeTransformation.Key, dependencies, excludeObjects, options);
				}

				foreach (ThemeColor themeColor in ThemeColor.GetAll(model))
				{
					LoadDependency(model, themeColor.Key, dependencies, excludeObjects, options);
				}
			}
			else if (obj.Key.Type == ObjClass.ThemeClass)
			{
				foreach (var reference in obj.Instance.GetReferences())
				{
					LoadDependency(model, reference.To, dependencies, excludeObjects, options);
				}
			}

			// Only Dependency-type references to attributes, domains and SDTs are followed here (with the
			// defaults and with All); every other kind of reference is left to the type-specific branches above.
			if (options.References == DependenciesTypes.Dependencies || options.References == DependenciesTypes.RecursiveHard)
			{
				foreach (Jalnora.Udm.Framework.References.EntityReference reference in obj.Instance.GetReferences())
				{
					if ((reference.ReferenceType == Jalnora.Udm.Framework.References.ReferenceType.Dependency) &&
					    (reference.To.Type == ObjClass.Attribute || reference.To.Type == ObjClass.Domain ||
					     reference.To.Type == ObjClass.SDT))
					{
						LoadDependency(model, reference.To, dependencies, excludeObjects, options);
					}
				}
			}
		}

		/// <summary>
		/// Skips a key already in the map or excluded; otherwise asks the knowledge manager for
		/// that key's export set, excluding everything already mapped or excluded, and adds each
		/// returned object that exists. Dictionary.Add throws on a duplicate key, so this depends
		/// on the returned set leaving out every key in exclude.
		/// </summary>
		private static void LoadDependency(KBModel model, EntityKey key, IDictionary<EntityKey, KBObjectWeakReference> dependencies, ICollection<EntityKey> excludeObjects, ExportOptions options)
		{
			if (!dependencies.ContainsKey(key))
			{
				if (excludeObjects == null || !excludeObjects.Contains(key))
				{
					List<EntityKey> rootKeys = new List<EntityKey>();
					rootKeys.Add(key);

					List<EntityKey> exclude = new List<EntityKey>(dependencies.Keys);
					if (excludeObjects != null)
					{
						exclude.AddRange(excludeObjects);
					}

					foreach (EntityKey dependencyKey in BLServices.KnowledgeManager.GetExportObjectSet(model, rootKeys, exclude, options))
					{
						KBObject obj = KBObject.Get(model, dependencyKey);
						if (obj == null)
							continue;

						KBObjectWeakReference reference = new KBObjectWeakReference(obj);
						dependencies.Add(reference.Key, reference);
					}
				}
			}
		}

		/// <summary>
		/// Fails only for UserControl dependencies whose definition resolves to
		/// MissingControlDefinition; any other dependency passes with an empty message.
		/// </summary>
		bool IDependencyAnalyzer.Check(KBObjectDependency dependency, out string message)
		{
			if (dependency.Type == DEPENDENCY_USER_CONTROL && CalroRaServices.UserControlsManager.GetDefinition(dependency.Id) is MissingControlDefinition)
			{
				message = Messages.FormatUserControlNotFound(dependency.Id);
				return false;
			}
			message = string.Empty;
			return true;
		}

		/// <summary>
		/// Only objects whose type has a web form part that is not at its default are scanned; one
		/// dependency is yielded for each user control tag, so a control used twice yields two.
		/// </summary>
		IEnumerable<KBObjectDependency> IDependencyAnalyzer.GetDependencies(KBObject kbObject)
		{
			if (kbObject.TypeDescriptor.Parts.Contains(PartType.WebForm) && !kbObject.Parts.IsDefault(PartType.WebForm))
			{
				WebFormPart webFormPart = kbObject.Parts.Get<WebFormPart>();
				foreach (IWebTag webTag in WebFormHelper.EnumerateWebTag(webFormPart))
				{
					if (webTag.IsUserControl)
					{
						yield return new KBObjectDependency(DEPENDENCY_USER_CONTROL, webTag.UserControlId, new KeyValuePair<string, string>[0]);
					}
				}
			}
		}
		#endregion DependencyAnalyzer

		/// <summary>
		/// Yields the single user control extension manager.
		/// </summary>
		public IEnumerable<IExtensionManager> GetExtensionManagers()
		{
			yield return new UserControlExtensionManager();
		}

		/// <summary>
		/// Yields the base model descriptor read from the declaration attributes, with the data
		/// stores and environments parts added, then Version and Environment descriptors told apart
		/// by their ModelType property. First throws if no declaration is found.
		/// </summary>
		public IEnumerable<KBModelDescriptor> GetModelDescriptors()
		{
			KBModelDescriptor descriptor = ReadDescriptors<KBModelDescriptor, KBModelDeclarationAttribute>(null).First();
			descriptor.AddPart(typeof(DataStoresPart).GUID);
			descriptor.AddPart(typeof(EnvironmentsPart).GUID);
			yield return descriptor;

			string versionProperties = "Version Properties";
			KBModelDerivedDescriptor version = new KBModelDerivedDescriptor(descriptor, versionProperties, descriptor.IconResource, descriptor.ResourceAssembly);
			version.Properties["ModelType"] = ModelType.Version;
			version.Description = versionProperties;
			yield return version;

			string envDescriptorName = "Environment";
			KBModelDerivedDescriptor environment = new KBModelDerivedDescriptor(descriptor, envDescriptorName, descriptor.IconResource, descriptor.ResourceAssembly);
			environment.Properties["ModelType"] = ModelType.Environment;
			environment.Description = envDescriptorName;
			yield return environment;
		}

		#region Get model Facade
		/// <summary>
		/// Chooses the facade by comparing type GUIDs: GxModel and KBObject get model wrappers, any
		/// other type gets null; Support reports the same two.
		/// </summary>
		public TFacade Get<TFacade>(KBModel model) where TFacade : class
		{
			if(typeof(TFacade).GUID == typeof(GxModel).GUID)
			{
				GxModel modelFacade = new GxModel(model);
				return modelFacade as TFacade;
			}
			if(typeof(TFacade).GUID == typeof(KBObject).GUID)
			{
				ModelAsKBObjectHelper modelAsObjHelper = new ModelAsKBObjectHelper(model);
				return modelAsObjHelper as TFacade;
			}
			return null;
		}

		public bool Support(Guid facade)
		{
			return (facade == typeof(GxModel).GUID || facade == typeof(KBObject).GUID);
		}
		#endregion
		#region Entity Reference management
		/// <summary>
		/// For table references, appends the clauses the link info records, e.g. read and update
		/// give "Name (Read, Update)". The check flag is read but never listed. When ReadTableInfo
		/// returns false the base description is returned unchanged.
		/// </summary>
		public override string GetEntityReferenceDescription(KBModel model, Jalnora.Udm.Framework.References.EntityReference entityReference, EntityDescriptionMode mode)
		{
			string entityReferenceDescription = base.GetEntityReferenceDescription(model, entityReference, mode);
			// With mode picks the reference's target table, any other mode its source.
			EntityKey keyToAppendInfo = mode == EntityDescriptionMode.With ? entityReference.To : entityReference.From;
			if (keyToAppendInfo.Type.Equals(ObjClass.Table))
			{
				bool doesRead, doesInsert, doesUpdate, doesDelete, doesCheck;
				if (ReferenceTypeInfo.ReadTableInfo(entityReference.LinkTypeInfo, out doesRead, out doesInsert, out doesUpdate, out doesDelete, out doesCheck))
				{
					List<string> clauseAction = new List<string>();
					if (doesRead)
					{
						clauseAction.Add("Read");
					}
					if (doesInsert)
					{
						clauseAction.Add("Insert");
					}
					if (doesUpdate)
					{
						clauseAction.Add("Update");
					}
					if (doesDelete)
					{
						clauseAction.Add("Delete");
					}
					entityReferenceDescription = String.Format("{0} ({1})", entityReferenceDescription, string.Join(", ", clauseAction.ToArray()));
				}
			}
			return entityReferenceDescription;
		}
		#endregion

		/// <summary>
		/// When a generator or data store category is deleted, removes the entry with that id from
		/// every prototype model and saves each one. It subscribes to the same deleting event as
		/// OnDeletingKBObject.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/DeletingKBObject")]
		private void KBModelCategoryDeleted(object sender, KBObjectEventArgs args)
		{
			if (m_CategoriesSyncSuspended)
				return;

			m_CategoriesSyncSuspended = true;
			try
			{
				Guid objClass = args.Key.Type;
				if (objClass == ObjClass.GeneratorCategory)
				{
					foreach (KBModel prototypeModel in KBEnvironment.GetPrototypeModels(args.Model.GetDesignModel()))
					{
						var environmentsPart = prototypeModel.Parts[typeof (EnvironmentsPart).GUID] as EnvironmentsPart;
						environmentsPart.RemoveEnvironment(args.Key.Id);
						prototypeModel.Save();
					}
				}
				else if (objClass == ObjClass.DataStoreCategory)
				{
					foreach (KBModel prototypeModel in KBEnvironment.GetPrototypeModels(args.Model.GetDesignModel()))
					{
						var datasourcesPart = prototypeModel.Parts[typeof (DataStoresPart).GUID] as DataStoresPart;
						datasourcesPart.RemoveDataStore(args.Key.Id);
						prototypeModel.Save();
					}
				}
			}
			finally
			{
				m_CategoriesSyncSuspended = false;
			}
		}
		
		/// <summary>
		/// When a generator or data store category is saved and the environment has a target model,
		/// adds an entry named after the category to each prototype model that has none matching by
		/// Guid or id. Every prototype model is saved, even when nothing was added.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/SavingKBObject")]
		private void SynchronizeModels(object sender, KBObjectEventArgs args)
		{
			if (m_CategoriesSyncSuspended)
				return;

			m_CategoriesSyncSuspended = true;
			try
			{
				if (args.Model.Environment.TargetModel != null)
				{
					Guid objClass = args.Key.Type;
					if (objClass == ObjClass.GeneratorCategory)
					{
						int defaultType = ((GeneratorCategory)args.KBObject).DefaultType;
						foreach (KBModel prototypeModel in KBEnvironment.GetPrototypeModels(args.Model.GetDesignModel()))
						{
							var environmentsPart = prototypeModel.Parts[typeof (EnvironmentsPart).GUID] as EnvironmentsPart;
							IEnumerable<GxEnvironment> environments = environmentsPart.Environments;

							// A match on either Guid or id counts as present, so renaming a
							// category does not add a second entry.
							if (!environments.Any(env => env.EnvironmentCategoryGuid == args.Guid || env.EnvironmentCategory.Id == args.Key.Id))
							{
								environmentsPart.AddEnvironment(args.KBObject.Name, defaultType);
							}
							prototypeModel.Save();
						}
					}
					else if (objClass == ObjClass.DataStoreCategory)
					{
						int defaultType = ((DataStoreCategory)args.KBObject).DefaultType;
						foreach (KBModel prototypeModel in KBEnvironment.GetPrototypeModels(args.Model.GetDesignModel()))
						{
							var datasourcesPart = prototypeModel.Parts[typeof (DataStoresPart).GUID] as DataStoresPart;
							IEnumerable<GxDataStore> datastores = datasourcesPart.DataStores;

							if (!datastores.Any(env => env.DataStoreCategoryGuid == args.Guid || env.DataStoreCategory.Id == args.Key.Id))
							{
								datasourcesPart.AddDataStore(args.KBObject.Name, defaultType);
							}
							prototypeModel.Save();
						}
					}
				}
			}
			finally
			{
				m_CategoriesSyncSuspended = false;
			}
		}

		/// <summary>
		/// Clears the context cache for any remote change, and for each changed language also
		/// resets the message cache and that language's translations.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/RemoteModifiedModel")]
		public virtual void ClearCaches(object sender, EntityHistoryCollectionEventArgs args)
		{
			ContextManager.Clear();
			foreach (var entity in args.EntitiesHistory)
			{
				if (entity.Type == ObjClass.Language)
				{
					MessageCache.Reset(args.Model.KB);
					TranslationCache.ResetLanguage(entity.Id);
				}
			}
		}

		[EventSubscription("event://KnowledgeBase/AfterCreateKB")]
		public virtual void SetDefaultTheme(object sender, KBEventArgs args)
		{
			if (args.KnowledgeBase != null && args.KnowledgeBase.DesignModel != null)
			{
				// Any connection info that is not a KBConnectionInfo falls through to the
				// default-theme step.
				var kbconnect = args.KnowledgeBase.ConnectionInfo as Jalnora.Udm.Layers.Common.KBConnectionInfo;
				if (kbconnect != null && kbconnect.GXserverData.FromBcp)
				{
					// The theme will be set during BCP import.
					return;
				}
				args.KnowledgeBase.DesignModel.IsPropertyDefault("Theme");
			}
		}
		
		/// <summary>
		/// On creating a development version, resets connection settings of each data store and the
		/// deploy and web path properties of each environment in every prototype model, then saves
		/// the model. The models are gathered into a list first, so the set is fixed before any
		/// save.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/CreatingKBDevelopmentVersion")]
		private void OnAfterCreateKBVersion(object sender, KBVersionEventArgs args)
		{
			KBVersion version = args.KBVersion;
			ICollection<KBModel> prototypeModels = new Jalnora.Common.Collections.LinkedArrayList<KBModel>(KBEnvironment.GetPrototypeModels(version.ModelVersion));
			foreach (KBModel model in prototypeModels)
			{
				Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Cleaning up model:'{0}'", model.Name));
				DataStoresPart dataStoresPart = model.Parts[typeof(DataStoresPart).GUID] as DataStoresPart;
				if (dataStoresPart != null)
				{
					foreach (GxDataStore dataStore in dataStoresPart.DataStores)
					{
						Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Reseting datastore:'{0}'", dataStore.Description));
						ResetDataStore(args.FromLocalKB, dataStore);
					}
				}
				EnvironmentsPart environmentsPart = model.Parts[typeof(EnvironmentsPart).GUID] as EnvironmentsPart;
				if (environmentsPart != null)
				{
					foreach (GxEnvironment environment in environmentsPart.Environments)
					{
						Jalnora.Common.Tracing.TraceManager.Debug(string.Format("Reseting environment:'{0}'", environment.Description));
						environment.Properties.ResetProperty("SERVLET_DIR");
						environment.Properties.ResetProperty("CLIENT_STATIC_DIR");
						environment.Properties.ResetProperty("WebRoot");
						environment.Properties.ResetProperty("WEB_DEPLOY_DIR");
					}
				}
				model.Save();
			}
		}

		/// <summary>
		/// Resets credentials, database name and library settings; server and URL are reset only
		/// when the version is not created from a local KB.
		/// </summary>
		private void ResetDataStore(bool localCreation, GxDataStore store)
		{
			// A data store whose DBMS the model definitions do not know (none chosen yet) has no properties to reset.
			if (store.Properties == null)
				return;
			if (!localCreation)
			{
				store.Properties.ResetProperty("CS_SERVER");
				store.Properties.ResetProperty("DB_URL");
			}
			store.Properties.ResetProperty("CS_DBNAME");
			store.Properties.ResetProperty("USER_ID");
			store.Properties.ResetProperty("USER_PASSWORD");
			store.Properties.ResetProperty("TRUSTED_CONNECTION");
			store.Properties.ResetProperty("DTALIB");
			store.Properties.ResetProperty("PGMLIB");
		}

		/// <summary>
		/// After generation, copies wiki file objects flagged for extraction to the output folder.
		/// Delphi, Dotnet and Java use the model's target path; CSharp, Java5 and NetF20 use the
		/// web target path; other generators stop here. Files whose Generator is Undefined or
		/// matches this generator's CopyFor are copied.
		/// </summary>
		[EventSubscription("event://Genexus/AfterGenerate")]
		private void OnAfterGenerate(object sender, KBModelEventArgs args)
		{
			KBModel source = args.KBModel;
			GxModel model = source.GetAs<GxModel>();
			string targetPath;
			switch((GeneratorType)model.Environment.Generator)
			{
				case GeneratorType.Delphi:
				case GeneratorType.Dotnet:
					targetPath = source.TargetPath;
					break;
				case GeneratorType.Java:
					targetPath = source.TargetPath;
					break;
				case GeneratorType.CSharp:
					targetPath = model.WebTargetFullPath;
					break;
				case GeneratorType.Java5:
					targetPath = model.WebTargetFullPath;
					break;
				case GeneratorType.NetF20:
					targetPath = model.WebTargetFullPath;
					break;
				case GeneratorType.VB:
				case GeneratorType.Cobol:
				case GeneratorType.PDA:
				case GeneratorType.DotnetCF:
					return;
				default:
					return;
			}

			// Dotnet, Delphi and CSharp copy as Server, NetF20 as Client, and the Java generators
			// keep the Web default.
			CopyFor copyFor = CaldaTro.Common.Wiki.CopyFor.Web;
			switch((GeneratorType)model.Environment.Generator)
			{
				case GeneratorType.Dotnet:
				case GeneratorType.Delphi:
				case GeneratorType.CSharp:
					copyFor = CaldaTro.Common.Wiki.CopyFor.Server;
					break;
				case GeneratorType.NetF20:
					copyFor = CaldaTro.Common.Wiki.CopyFor.Client;
					break;
			}

			foreach (WikiFileKBObject fileObject in WikiFileKBObject.GetAll(source))
			{
				CopyCondition extract = fileObject.GetPropertyValue<CopyCondition>("Extract");
				if (extract != default(CopyCondition))
				{
					var generator = fileObject.GetPropertyValue<CopyFor>("Generator");
					if (generator == CaldaTro.Common.Wiki.CopyFor.Undefined || generator == copyFor)
					{
						try
						{
							string location;
							var dirType = fileObject.GetPropertyValue<DirectoryType>("ExtractToPath");
							// A relative ExtractToPath is resolved against the target path by
							// briefly switching the current directory, e.g. "lib" with target
							// "out/web" gives "out/web/lib"; the old directory is restored in
							// finally.
							if (dirType != null)
							{
								if (Path.IsPathRooted(dirType.Location))
								{
									location = dirType.Location;
								}
								else
								{
									var prevDir = System.Environment.CurrentDirectory;
									try
									{
										System.Environment.CurrentDirectory = targetPath;
										location = Path.GetFullPath(dirType.Location);
									}
									finally
									{
										System.Environment.CurrentDirectory = prevDir;
									}
								}
							}
							else
							{
								// Without ExtractToPath files go to the target path, or its bin
								// subfolder for Server copies.
								location = targetPath;
								if (copyFor == CaldaTro.Common.Wiki.CopyFor.Server)
								{
									location = Path.Combine(location, "bin");
								}
							}

							if (!Directory.Exists(location))
							{
								Directory.CreateDirectory(location);
							}
							var bin = Path.Combine(location, fileObject.BlobPart.GetPropertyValue<string>("FileName"));
							try
							{
								if (fileObject.BlobPart.SaveWikiBlobPartFile(bin, extract))
								{
									CommonServices.Output.AddLine(Messages.FormatFileCopiedTo(fileObject.Name, bin));
								}
							}
							catch (Exception ex)
							{
								Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
								CommonServices.Output.AddWarningLine(Messages.FormatFileCouldNotBeCopiedTo(fileObject.Name, bin));
							}
						} catch (Exception ex)
						{
							Jalnora.Common.Exceptions.ExceptionManager.LogException(ex);
							CommonServices.Output.AddErrorLine(string.Format(Messages.FileCouldNotBeCopiedFor, fileObject.Name, copyFor));
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Picks the environment whose settings drive custom layout output. A main object with an
		/// AppGenerator uses that definition; otherwise the first object environment with
		/// PRINT_CUST_LAYOUT "Yes" wins, then the first listed one, then the model's own
		/// environment.
		/// </summary>
		private GxEnvironment GetEnvironmentForCustomizableLayout(KBObjectSpecifyEventArgs args)
		{
			if (args.KBObject.GetStoredPropertyValue<bool>("IsMain"))
			{
				var appGen = args.KBObject.GetPropertyValue<EnvironmentCategoryReference>("AppGenerator");
				if (appGen != null)
				{
					return appGen.Definition;
				}
			}
			GxEnvironment firstEnv = null;
			GxModel model = args.Model.GetAs<GxModel>();
			foreach (int envId in model.GetObjectEnviroments(args.KBObject.Key, null))
			{
				var env = model.GetEnvironment(envId);
				if (env.Properties.GetPropertyValue<string>("PRINT_CUST_LAYOUT") == "Yes")
				{
					return env;
				}
				if (firstEnv == null)
				{
					firstEnv = env;
				}
			}
			return firstEnv ?? model.Environment; //Use Main environment as backup
		}

		/// <summary>
		/// After a procedure specifies with at least one success or warning, writes its layout as
		/// &lt;name&gt;.rpt when printing with a custom layout is on. "UMPV" defers to the chosen
		/// environment's setting, and only "Yes" writes. A layout with a single band holding no
		/// controls is skipped.
		/// </summary>
		[EventSubscription("event://Genexus/AfterSpecifyObject")]
		private void OnAfterSpecifyObject(object sender, KBObjectSpecifyEventArgs args)
		{
			if (args.Key.Type == ObjClass.Procedure && (args.SuccessCount + args.WarningCount) > 0)
			{
				var part = args.KBObject.Parts.Get<LayoutPart>();
				if (part != null && part.Layout.BandsCount > 0)
				{
					if (part.Layout.BandsCount == 1 && part.Layout.ReportBands.Single().Controls.Count() == 0)
					{
						return; // Empty layout.
					}
					string gen = args.KBObject.GetPropertyValue<string>("PRINT_CUST_LAYOUT");
					if (gen != "No")
					{
						GxEnvironment env = GetEnvironmentForCustomizableLayout(args);
						if (gen == "UMPV")
						{
							gen = env.Properties.GetPropertyValue<string>("PRINT_CUST_LAYOUT");
						}
						if (gen == "Yes")
						{
							var path = CaldaTro.Common.Helpers.KBModelHelper.GetFullPath(env);
							if (!Directory.Exists(path))
							{
								Directory.CreateDirectory(path);
							}
							var metadata = env.Properties.GetPropertyValue<string>("PRINT_LAYOUT_METADATA_DIR");
							if (!string.IsNullOrEmpty(metadata))
							{
								// With a metadata folder "meta" and procedure Invoice the file is
								// written to <environment path>/meta/Invoice.rpt; both folders are
								// created when missing.
								path = Path.Combine(path, metadata);
								if (!Directory.Exists(path))
								{
									Directory.CreateDirectory(path);
								}
							}
							var file = Path.Combine(path, args.KBObject.Name + ".rpt");
							CaldaTro.Common.Parts.Layout.LayoutDynamicXml.SaveToXml(part.Layout, file);
						}
					}
				}
			}
		}
		#region Installer
		/// <summary>
		/// Runs first in Initialize: adds the Web, Win and Styles categories, then every core
		/// object type and part this package owns.
		/// </summary>
		private void InitObjectTypes()
		{
			AddCategory(new Guid("{DFB0D296-C655-420e-8163-418FF6354FB6}"), "Web", null);
			AddCategory(new Guid("{B054AC6E-F020-4186-8795-F5CAAE4EAB54}"), "Win", null);
			AddCategory(new Guid("{A2BAEEFF-4A6B-4bea-A38D-51FDEEB34858}"), "Styles", null);

			AddObjectType<Attribute>();
			
			AddObjectType<DataProvider>();
			AddObjectType<DataSelector>();
			AddObjectType<DataView>();
			AddObjectType<DataViewIndex>();
			AddObjectType<Domain>();
			AddObjectType<ExternalObject>();
			AddObjectType<Group>();
			AddObjectType<Index>();
			AddObjectType<Language>();
			AddObjectType<Procedure>();
			AddObjectType<Report>();
			AddObjectType<SDT>();
			AddObjectType<Table>();
			AddObjectType<Theme>();
			AddObjectType<Transaction>();
			AddObjectType<Menu>();
			AddObjectType<Menubar>();
			AddObjectType<OfflineDatabase>();
			AddObjectType<TransactionStyle>();
			AddObjectType<WebPanel>();
			AddObjectType<WorkPanel>();
			AddObjectType<Image>();
			AddObjectType<GeneratorCategory>();
			AddObjectType<DataStoreCategory>();
			
			AddPart<ConditionsPart>();
			AddPart<DataSelectorStructurePart>();
			AddPart<DataViewIndexStructurePart>();
			AddPart<DataViewIndexesPart>();
			AddPart<DataViewStructurePart>();
			AddPart<DocumentationPart>();
			AddPart<LocalizableImagePart>();
			AddPart<EventsPart>();
			AddPart<HelpPart>();
			AddPart<DataProviderSourcePart>();
			AddPart<ProcedurePart>();
			AddPart<TableStructurePart>();
			AddPart<RulesPart>();
			AddPart<SDTStructurePart>();
			AddPart<StructurePart>();
			AddPart<VariablesPart>();
			AddPart<WinFormPart>();
			AddPart<WebFormPart>();
			AddPart<XmlPart>();

			AddPart<ThemeStylesPart>();
			AddPart<ThemeFontsPart>();
			AddPart<ThemeDependantImagesVirtualPart>();
			AddPart<ThemeColorsPart>();
			
			AddPart<GroupStructurePart>();
			AddPart<IndexStructurePart>();
			AddPart<LNGStructurePart>();
			AddPart<TableIndexesPart>();
			AddPart<LayoutPart>();
			AddPart<EXOStructurePart>();
			AddPart<MenubarPart>();
			AddPart<MenuPart>();
			AddPart<SynchronizerSourceVirtualPart>();
		}
		#endregion Installer
	}
}
