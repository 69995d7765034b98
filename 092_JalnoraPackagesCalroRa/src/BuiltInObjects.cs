/*
 * Refreshes the built-in Theme and Language objects of each visible branch version from bundled
 * definition templates. An object is skipped when its recorded import date is not older than its
 * template's file date. For each outdated object a cancellable before-update event is fired first.
 * The template is then merged into the model, using the template output saved by the previous
 * update as the common base so that user changes are kept. When there is no saved output, or the
 * merge fails, the template is imported with overwrite for that object type instead. On success
 * the import date is recorded and the template bytes are saved as the base for the next run.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Definitions;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Events;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Tracing;

namespace Jalnora.Packages.CalroRa
{
	internal static class BuiltInObjects
	{
		/// <summary>
		/// Property name of the per-model flag that is set once a version has been processed.
		/// </summary>
		private const string FLAG_UPDATED_BUILT_IN_OBJECTS = "FLAG_UPDATED_BUILT_IN_OBJECTS";

		private static void SetBuiltInObjectsUpdated(KBModel model)
		{
			model.SilentSetPropertyValue(FLAG_UPDATED_BUILT_IN_OBJECTS, true);
		}

		private static bool AreBuiltInObjectsUpdated(KBModel model)
		{
			return model.GetPropertyValue<bool>(FLAG_UPDATED_BUILT_IN_OBJECTS);
		}

		public static void Update(KnowledgeBase kb)
		{
			// Every version goes through the filter in Update(KBVersion), so versions that are not
			// eligible are skipped there.
			foreach (KBVersion version in KBVersion.GetAll(kb, true))
			{
				Update(version);
			}
		}

		public static void Update(KBVersion version)
		{
			// Converting KBs, hosted KBs, and non-branch or hidden versions are left untouched,
			// and the updated flag is not set for them.
			if (version.KB.Converting
                || version.KB.Properties.GetPropertyValue<bool>("HostedKB")
                || !version.IsBranch || !version.Visible)
				return;

			BuiltInObjectsEvents events = new BuiltInObjectsEvents();
            // The events object is attached to the event broker only for the duration of both
            // updates, so subscribers can cancel individual objects.
            using (EventsService.Events.ScopedParticipation(events))
			{
				// Themes are processed before Languages, and the flag is set only after both have
				// run.
				Update(version, ObjClass.Theme, "Theme", events);
				Update(version, ObjClass.Language, "Language", events);
			}

			SetBuiltInObjectsUpdated(version.ModelVersion);
		}
		
		private static void Update(KBVersion version, Guid type, string definitions, BuiltInObjectsEvents events)
		{
			KBModel model = version.ModelVersion;
			// This options value is reused by every template in the loop, so the ImportType and
			// ClassConflicts changes made on the overwrite path stay in effect for later
			// templates.
			ImportOptions options = ImportOptions.NoBackup;
			options.ThemeImportBehavior = ImportOptions.ThemeOptions.MergeAsMuchAsPossible;
            options.ClassConflicts = ImportOptions.ThemeClassConflict.KeepExistingClass;
            options.LanguageTranslations = ImportOptions.LanguageTranslationOptions.ApplyGxBptAndKeepModifiedTranslations;
            options.OutputLevel = TraceLevel.Warning;

			// Templates whose object does not exist in the model are skipped rather than created.
			foreach (ObjectTemplate template in DefinitionProvider.LoadDefinitionsFor(definitions))
			{
				KBObject obj = GetKBObject(model, type, template.Name);
				if (obj == null)
					continue;

				DateTime backupDate;
				// Skips an object already imported from this template file, e.g. an import date of
				// 10:00 against a template file date of 09:00.
				if (LoadImportDate(obj, out backupDate) && (backupDate >= template.FileLastUpdate))
					continue;

				try
				{
					// A cancelled object gets no new import date, so it is offered again on the
					// next run.
					events.FireEvent(model, obj.GetFullName());
					if (events.Cancel)
						continue;

					bool isOverwriteNeeded = false;
					DateTime savedDate;
					byte[] savedOutput;

					// The saved output under (1700, 0) holds the template bytes written at the end
					// of the last successful update for this object.
					bool hasSavedOutput = obj.LoadVersionIndependentOutput(1700, 0, out savedDate, out savedOutput);
					if (hasSavedOutput)
					{
						if (savedDate >= template.FileLastUpdate)
							continue;

						CommonServices.Output.AddLine(Messages.FormatUpdatingResourcesOfObjInVersion(obj.GetFullName(), version.Name));
						// The only effect of this flag is to stop the progress message from being
						// written twice if the overwrite fallback runs.
						isOverwriteNeeded = true;

						try
						{
							//Update individually only the custom modifications
							string tempFile = FileHelper.GetTempFileName();
							// GetMemoryModel reads from a path, so the saved bytes are written to
							// a temp file first.
							File.WriteAllBytes(tempFile, savedOutput);
							var previousItems = GetMemoryModel(tempFile, model);
							var templateItems = GetMemoryModel(template.FileTemplate, model);
							// Template items whose Guid already appeared in the previous saved
							// output are marked Unchanged, and new ones are marked Modified; each
							// is keyed by its object's key, or by its own key when it has no
							// object.
							var dataSourceReferenceToSourceItems =
									templateItems
											.Select(item => new KeyValuePair<EntityKey, NodeType>(item.Object == null ? item.Key : item.Object.Key,
											                                                      GetNodeType(item, previousItems)))
											.ToList();

							// Previous items whose object no longer exists in the model are
							// dropped, and the rest are marked Unchanged.
							var dataSourceReferenceToTargetItems =
									previousItems.Select(item => new { Item = item, Object = model.Objects.Get(item.Object == null ? item.Key : item.Object.Key) })
											.Where(c => c.Object != null)
											.Select(c => new KeyValuePair<EntityKey, NodeType>(c.Object.Key, NodeType.Unchanged))
											.ToList();
							
							var mergeModelOptions = new MergeModelOptions {
								                                              ReferenceToSourceItems = dataSourceReferenceToSourceItems,
								                                              ReferenceToTargetItems = dataSourceReferenceToTargetItems,
								                                              OutputLevel = TraceLevel.Warning
							                                              };
							// This takes the models from the first item of each list, so an empty
							// list or a first item without an object throws, and the catch below
							// then falls back to overwrite.
							BLServices.Merge.MergeModels(previousItems[0].Object.Model, model, templateItems[0].Object.Model, mergeModelOptions);
						}
						catch (Exception ex)
						{
							TraceManager.Debug("Merging built in object", ex);
							// Any merge failure falls through to a full overwrite import of the
							// template.
							hasSavedOutput = false;
						}
					}

					if (!hasSavedOutput)
					{
						if (!isOverwriteNeeded)
							CommonServices.Output.AddLine(Messages.FormatUpdatingResourcesOfObjInVersion(obj.GetFullName(), version.Name));
						
						options.ImportType = new ImportTypeSpecificOverwrite(type);
						options.ClassConflicts = default(ImportOptions.ThemeClassConflict);
						BLServices.KnowledgeManager.ImportFile(template.FileTemplate, model, options);
					}

					DateTime currentDate = DateTime.UtcNow;
					SaveImportDate(obj, currentDate);

					// The template file becomes the new saved output, which is the merge base next
					// time.
					byte[] output = File.ReadAllBytes(template.FileTemplate);
					obj.SaveVersionIndependentOutput(1700, 0, currentDate, output);
				}
				catch (Exception ex)
				{
					// The error is reported and the loop continues; no date is saved, so the
					// object is retried next run.
					CommonServices.Output.AddErrorLine(ex);
				}
			}
		}

		/// <summary>
		/// Import filter that includes every item of the given type unconditionally and defers all
		/// other items to the NewerObjects rule.
		/// </summary>
		private class ImportTypeSpecificOverwrite : ImportType
		{
			private readonly Guid m_OverwriteType;

			public ImportTypeSpecificOverwrite(Guid overwriteType)
			{
				m_OverwriteType = overwriteType;
			}

			public override bool? PreInclude(IExportItem exportItem)
			{
				if (exportItem.Type == m_OverwriteType)
					return true;

				return ImportType.NewerObjects.PreInclude(exportItem);
			}

			public override bool Include(IExportItem exportItem, KBObject current)
			{
				if (exportItem.Type == m_OverwriteType)
					return true;

				return ImportType.NewerObjects.Include(exportItem, current);
			}
		}
		
		/// <summary>
		/// Matches by Guid only, scanning the whole comparison list once per item.
		/// </summary>
		private static NodeType GetNodeType(IExportItem item, IEnumerable<IExportItem> compareModel)
		{
			if (compareModel.Any(it => it.Guid == item.Guid))
				return NodeType.Unchanged;

			return NodeType.Modified;
		}
		
		/// <summary>
		/// Loads an export file into a virtual in-memory copy of the model without changing the
		/// live model, and returns the explored items prepared against that copy.
		/// </summary>
		private static List<IExportItem> GetMemoryModel(string sourceFile, KBModel currentModel)
		{
			IList<IExportItem> exports;
			IList<ExportAction> actions;
			IList<IdentityMapItem> identityMapItems;
			KMFileInfo kmFileInfo;
			KMSourceInfo kmSourceInfo;
            var options = ExploreExportOptions.Default;
            options.ThrowExceptionOnFailure = true;
            options.OutputLevel = TraceLevel.Warning;
			//Explore the zip file of content to fill the memory
            BLServices.KnowledgeManager.ExploreExport(sourceFile, currentModel, options, out exports,
			                                          out actions, out identityMapItems, out kmFileInfo, out kmSourceInfo);

            KBModel memoryModel = currentModel.Clone();
            memoryModel.IsVirtual = true;
            // A fresh Guid keeps the memory model distinct from the model it was cloned from.
            memoryModel.Guid = Guid.NewGuid();
            KBModel memoryBaseModel = memoryModel.Clone();
            //We need to pass in the object memory model in the base model otherwise we'll face unexpected behaviors in SDT type propagation (GenerateModelStructures depends on this!)
            //IKBModelObjectsConfiguration is an internal interface so a direct cast is not possible
            (memoryBaseModel.Objects as IKBModelObjectsConfiguration)?.SetObjectFactoryModel(memoryModel);

			var importOptions = ImportOptions.FullOverwrite;
			importOptions.OutputLevel = TraceLevel.Warning;
			//Initialize the importoptions with the results of the exporation
			IKnowledgeManagerImport kmImport = BLServices.KnowledgeManager.PrepareImport(kmFileInfo, kmSourceInfo, memoryModel, importOptions);

			// Each explored item is cloned and prepared against the memory models; the returned
			// list holds these prepared clones.
			var memExports = new List<IExportItem>();
			foreach (IExportItem item in exports)
			{
				IExportItem memItem = item.Clone();
				memItem.PrepareImport(memoryModel, memoryBaseModel, kmImport);
				memExports.Add(memItem);
			}

			//Prepares references (for example non qualified Attribute Base References)
            new KBMemoryExportModelObjects(currentModel, memoryBaseModel, memoryModel, kmImport, memExports, identityMapItems, new KBModelObjectsInitializer());
			return memExports;
		}

		private static KBObject GetKBObject(KBModel model, Guid type, string name)
		{
			if (type == ObjClass.Theme)
				return Theme.Get(model, name);
			else if (type == ObjClass.Language)
				return Language.Get(model, name);

			// Only Theme and Language are supported; any other type throws.
			throw new ArgumentOutOfRangeException("type");
		}

		private static bool LoadImportDate(KBObject obj, out DateTime date)
		{
			return obj.LoadVersionIndependentDate(310, 0, out date);
		}

		/// <summary>
		/// Writes the import date read by LoadImportDate, plus a model entity date under (300, 0).
		/// </summary>
		private static void SaveImportDate(KBObject obj, DateTime date)
		{
			obj.SaveVersionIndependentDate(310, 0, date);
			obj.SaveModelEntityDate(300, 0, date);
		}

		/// <summary>
		/// Keeps the arguments of the most recently fired event so the caller can read its Cancel
		/// result.
		/// </summary>
		private class BuiltInObjectsEvents
		{
			private Jalnora.Architecture.Common.Events.BuiltInObjectUpdateEventArgs m_Args;

			public bool Cancel
			{
				// Returns false before any event has been fired.
				get { return (m_Args != null) ? m_Args.Cancel : false; }
			}

			public string CancelMessage
			{
				// Throws if read before FireEvent has been called.
				get { return m_Args.CancelMessage; }
			}

			[Microsoft.Practices.CompositeUI.EventBroker.EventPublication("event://KnowledgeBase/BeforeBuildInObjectUpdate")]
			private event EventHandler<Jalnora.Architecture.Common.Events.BuiltInObjectUpdateEventArgs> BeforeBuiltInObjectUpdate;

			public void FireEvent(KBModel model, string name)
			{
				// New arguments are created for every object, so a cancel for one object does not
				// carry over to the next.
				m_Args = new Jalnora.Architecture.Common.Events.BuiltInObjectUpdateEventArgs(model, name);
				if (BeforeBuiltInObjectUpdate != null)
					BeforeBuiltInObjectUpdate(this, m_Args);
			}
		}

	}
}
