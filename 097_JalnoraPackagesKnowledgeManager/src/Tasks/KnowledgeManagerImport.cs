/*
 * Imports a set of export items, actions and identity maps into a KB model, either passed in by
 * the caller or read from the export file named by the file info. Import guards against reentry,
 * opens or reuses the per-KB XML log writer and hands off to ExecuteImport. ExecuteImport checks
 * locks, takes the "Importing" state, optionally backs up, swaps the reference resolver and runs
 * ImportAll inside a batch scope. ImportAll saves items in a fixed order: KB information, delete
 * and rename preparation, an initial pass of theme, domain, attribute and SDT types, numbered
 * passes by type, then deletes and after-import actions. Transactions and tables that fail in
 * their pass are queued in two retry lists and saved again later. Each finished item raises
 * KBObjectFinish and KBComposableEntityFinish, and a handler that sets Cancel stops further
 * saving; with automatic backup on, the backup version is then restored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.KMW;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Packages.KnowledgeManager.Services;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
using Jalnora.Udm.Framework;
using Jalnora.Packages.KnowledgeManager.Resources;
using CaldaTro.Common.Definitions;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework.Multiuser;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Packages.KnowledgeManager.Tasks
{
	/// <summary>
	/// One instance runs one import at a time; its state (items, retry lists, backup version, log
	/// writer) is reused across calls and reset at the start of each run.
	/// </summary>
	public sealed class KnowledgeManagerImport : KnowledgeManagerVirtualImport
    {
		#region Variables

		/// <summary>
		/// Seven numbered passes run in ImportAll. Rows 0 to 5 of s_ArrOrder give the types saved
		/// in passes 0 to 5, and LAST_PASS (6) takes every type left over. TABLE_PASS (3) also
		/// saves groups and the retried transactions before any table.
		/// </summary>
		private const int PASS_COUNT = 7;
		private const int LAST_PASS = PASS_COUNT - 1;
		private const int TABLE_PASS = 3;
		internal readonly KnowledgeManagerService m_Service;		
		/// <summary>
		/// Set only from just before the writer is opened until the finally block of Import, so a
		/// second Import call on the same instance during a run throws instead of interleaving.
		/// </summary>
		private bool m_Running = false;
		private readonly KBModel m_Model;
		/// <summary>
		/// Reset to the current UTC time at the start of every Import call; the constructor value
		/// only matters if it is read before any import runs.
		/// </summary>
		private DateTime m_TimestampBeforeImport = DateTime.UtcNow;
		private KMFileInfo m_ImportFileInfo;
		private KMSourceInfo m_ImportSourceInfo;
		private readonly ImportOptions m_Options;
		private readonly OutputFilter m_Output;
		private readonly IDictionary<string, object> m_Context;
		private IEnumerable<IExportItem> m_Items;
		private IEnumerable<IdentityMapItem> m_IdentityMaps;
		/// <summary>
		/// Set by Backup and cleared by Restore. It stays null when no backup was made, and Restore
		/// then does nothing.
		/// </summary>
		private KBVersion m_BackupVersion;
		private readonly Guid m_SessionId;

		/// <summary>
		/// Transactions whose full save failed but whose normalization data alone could be saved.
		/// ImportAll clears the backing field at the start, and the table pass saves these again
		/// before any table.
		/// </summary>
		private List<IExportItem> RetryBeforeTables
		{
			get
			{
				if (m_RetryBeforeTables == null)
					m_RetryBeforeTables = new List<IExportItem>();

				return m_RetryBeforeTables;
			}
		}
		private List<IExportItem> m_RetryBeforeTables;

		/// <summary>
		/// Tables whose save failed with an invalid-name or guid-name conflict. They are saved
		/// again once DeleteObjects has run, since a deleted object may have been holding the name.
		/// </summary>
		private List<IExportItem> RetryAfterDelete
		{
			get
			{
				if (m_RetryAfterDelete == null)
					m_RetryAfterDelete = new List<IExportItem>();

				return m_RetryAfterDelete;
			}
		}
		private List<IExportItem> m_RetryAfterDelete;

		#endregion

		#region Properties

		public override Guid SessionId
		{
			get { return m_SessionId; }
		}

		/// <summary>
		/// Uses Guid.Empty as the session id.
		/// </summary>
		public KnowledgeManagerImport(KnowledgeManagerService service, KBModel model, KMFileInfo fileInfo, KMSourceInfo sourceInfo, ImportOptions options)
			: this(service, model, fileInfo, sourceInfo, options, Guid.Empty) { }

		public KnowledgeManagerImport(KnowledgeManagerService service, KBModel model, KMFileInfo fileInfo, KMSourceInfo sourceInfo, ImportOptions options, Guid sessionId)
		{			
			m_Service = service;
			m_ImportFileInfo = fileInfo;
			m_ImportSourceInfo = sourceInfo;
			m_Model = model;
			m_Options = options;
			m_SessionId = sessionId;

			m_Output = new OutputFilter(options.OutputLevel);
			m_Context = new Dictionary<string, object>();

			// A KB whose LinkedKB property is true is not matched by name and guid, so the
			// identity type is narrowed to guid only. The change is made on the options object
			// passed in, so the caller's instance changes too.
			if (Options.IdentityType == ImportOptions.ObjectIdentityType.ByNameAndGuid &&
				Model.KB.Properties.GetPropertyValue<bool>("LinkedKB"))
				Options.IdentityType = ImportOptions.ObjectIdentityType.ByGuid;
		}

		public override string Filename
		{
			get { return ImportFileInfo.FileName; }
		}

		public override KMFileInfo ImportFileInfo
		{
			get { return m_ImportFileInfo; }
		}

		public override KMSourceInfo ImportSourceInfo
		{
			get { return m_ImportSourceInfo; }
		}

		public override DateTime TimestampBeforeImport
		{
			get { return m_TimestampBeforeImport; }
		}

		public override KBModel Model
		{
			get { return m_Model; }
		}

		public override IEnumerable<IExportItem> Items
		{
			get { return m_Items; }
		}

		public IList<ExportAction> Actions { get; private set; }

		public override IEnumerable<IdentityMapItem> IdentityMaps
		{
			get { return m_IdentityMaps; }
		}

		public override ImportOptions Options
		{
			get { return m_Options; }
		}

		public override IOutputTarget Output
		{
			get { return m_Output; }
		}

		public override IDictionary<string, object> Context
		{
			get { return m_Context; }
		}
		#endregion Properties

		/// <summary>
		/// Passing three nulls makes the full overload read items, actions and identity maps from
		/// Filename itself.
		/// </summary>
		public override bool Import()
		{
			return Import(null, null, null);
		}

		public override DateTime LastImportDateTime
		{
			get;
			protected set;
		}
		private XmlWriter Writer
		{
			get;
			set;
		}

		/// <summary>
		/// Returns true only when ExecuteImport reports success. HandleException in this sealed
		/// class always returns true, so any exception is written to the common output and the
		/// method returns false instead of rethrowing.
		/// </summary>
		public override bool Import(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, IEnumerable<IdentityMapItem> idMap)
		{
			if (m_Running)
				throw new InvalidOperationException(Messages.ImportAlreadyExecuting);

			m_TimestampBeforeImport = DateTime.UtcNow;

			// The file is explored only when all three arguments are null. If any one list is
			// passed, the others are treated as empty. Exploration also replaces the stored file
			// and source info with what the file itself declares.
			if (items == null && actions == null && idMap == null)
			{
				ExploreExportOptions exploreOptions = new ExploreExportOptions(Options);
				exploreOptions.ReusableItems = false;

				IList<IExportItem> exploredItems;
				IList<ExportAction> exploredActions;
				IList<IdentityMapItem> exploredIdMap;
				m_Service.ExploreExport(Filename, m_Model, exploreOptions, out exploredItems, out exploredActions, out exploredIdMap, out m_ImportFileInfo, out m_ImportSourceInfo);
				items = exploredItems;
				actions = exploredActions;
				idMap = exploredIdMap;

				// If exploration yields neither items nor actions there is nothing to import. The
				// method returns false before the writer is opened or the running flag is set.
				if (items == null && actions == null)
					return false;
			}
			else
			{
				// Ensure lists are != null
				if (items == null)
					items = new List<IExportItem>();

				if (actions == null)
					actions = new List<ExportAction>();

				if (idMap == null)
					idMap = new List<IdentityMapItem>();
			}


			m_Running = true;
			bool justCreatedWriter = true;
			try
			{
				// The log writer is shared per KB. Only the call that created it opens the root
				// ImportLog element and, in finally, closes that element and releases the writer.
				// Any other import that gets the same open writer only adds rows to it.
				Writer = KnowledgeManagerService.GetWriter(Model.KB, out justCreatedWriter);
				if (justCreatedWriter)
					Writer.WriteStartElement("ImportLog");

				// The handler is attached per call and detached in finally, so each KBObjectFinish
				// raised during this run adds one RowImport entry to the log.
				this.KBObjectFinish += WriterLogKBObjectFinish;

				return ExecuteImport(items, actions, idMap);
			}
			catch (Exception ex)
			{
				if (!HandleException(ex))
					throw;
			}
			finally
			{
				this.KBObjectFinish -= WriterLogKBObjectFinish;
				m_Running = false;
				if (justCreatedWriter && Writer != null)
				{
					Writer.WriteEndElement();
					KnowledgeManagerService.ReleaseWriter(Model.KB);
				}
				Writer = null;
			}

			return false;
		}

		/// <summary>
		/// Fills Items, Actions and IdentityMaps from the export file without importing anything,
		/// and replaces the stored file and source info as exploration does.
		/// </summary>
		internal void LoadFromExportFile(ExploreExportOptions exploreOptions)
		{
			IList<IExportItem> items;
			IList<ExportAction> actions;
			IList<IdentityMapItem> idMap;

			m_Service.ExploreExport(Filename, m_Model, exploreOptions, out items, out actions, out idMap, out m_ImportFileInfo, out m_ImportSourceInfo);

			m_Items = items;
			Actions = actions;
			m_IdentityMaps = idMap;
		}

		/// <summary>
		/// Writes one RowImport element per finished object. Error status maps to Error, OK to
		/// Unchanged and any other status to Changed; errors, warnings and information-level
		/// messages follow. Nothing is written when no writer is open.
		/// </summary>
		private void WriterLogKBObjectFinish(object sender, KBObjectStatusArgs e)
		{
			if (Writer != null)
			{
				Writer.WriteStartElement("RowImport");
				Writer.WriteElementString("Status", e.Status == KBObjectStatus.Error ? ImportLogItem.LogStatus.Error.ToString() : (e.Status == KBObjectStatus.OK ? ImportLogItem.LogStatus.Unchanged.ToString() : ImportLogItem.LogStatus.Changed.ToString()));
				Writer.WriteElementString("Type", e.Type.ToString());
				Writer.WriteElementString("TypeName", KBObjectDescriptor.Get(e.Type).Name);
				Writer.WriteElementString("Name", e.Name);
				Writer.WriteStartElement("Errors");
				foreach (OutputError error in e.Output.OnlyErrors)
				{
					Writer.WriteElementString("Error", error.Text);
				}
				Writer.WriteEndElement();
				Writer.WriteStartElement("Warnings");
				foreach (OutputError error in e.Output.OnlyWarnings)
				{
					Writer.WriteElementString("Warning", error.Text);
				}
				Writer.WriteEndElement();
				Writer.WriteStartElement("Info");
				foreach (OutputError error in e.Output)
				{
					if (error.Level == MessageLevel.Information)
						Writer.WriteElementString("Message", error.Text);
				}
				Writer.WriteEndElement();
				Writer.WriteEndElement();
			}
		}

		#region Do Import
		/// <summary>
		/// Copies the items and identity maps into lists so the later passes can enumerate them
		/// repeatedly. It then runs ImportAll under the model-wide guards. With null items nothing
		/// is imported and true is returned.
		/// </summary>
		private bool ExecuteImport(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, IEnumerable<IdentityMapItem> idMap)
		{
			bool success = true;

			m_Items = (items ?? Enumerable.Empty<IExportItem>()).ToList();
			m_IdentityMaps = (idMap ?? Enumerable.Empty<IdentityMapItem>()).ToList();

			if (items != null)
			{
				// Fails the whole import before anything changes if an object item has the display
				// name of an object locked under another, still active state. Locks held by this
				// process's own state are ignored.
				foreach (ObjectLock objLock in KBStateManager.AllLockedObjects(m_Model.KB.Location, m_Model.Id))
				{
					foreach (IExportItem exportItem in m_Items)
					{
						if (KMModel.IsObjectExportItem(exportItem) && exportItem.DisplayName == objLock.Name && objLock.StateGuid != KBStateManager.StateGuid &&
							KBStateManager.IsLockActive(m_Model.KB.Location, objLock.StateGuid)) //The bag could contain inactive locks.
							throw new GxException(Messages.FormatObjectLockedByUser(objLock.Name, objLock.UserName));
					}
				}

				// A fresh process guid ties this acquisition to the matching ReleaseState in the
				// outer finally, which runs even when the import throws.
				Guid stateProcess = Guid.NewGuid();
				KBStateManager.AcquireState("Importing", m_Model, stateProcess);
				try
				{
					bool bRestore = false;
					// The import is registered with the service only while the backup is taken;
					// removal happens in finally even if Backup throws.
					if (Options.AutomaticBackup)
					{
						try
						{
							m_Service.AddSessionImport(this);
							Backup(m_Model);
						}
						finally
						{
							m_Service.RemoveSessionImport(this);
						}
					}

					// The KMModel is also stored in the KMModel property so helpers such as
					// DeleteUnusedHeaders can reach it; the property is set back to null once the
					// batch scope ends.
					using (KMModel kmModel = KMModel = new KMModel(m_Model, m_Items, idMap, this))
					{
						// The previous resolver is kept so the finally block can put it back, both
						// globally and on every package that supports the knowledge manager, after
						// those packages are told importing has finished.
						ItemResolver prevImportResolver = ReferenceResolver.ImportResolver;
						ReferenceResolver.ImportResolver = new ItemResolver(m_Items);
						// The packages resolve the names the language does not find in the model (092: ParserInfo.ResolveObject) through the import's resolver.
						List<ISupportKnowledgeManager> kmPackages = PackageManager.Manager.Packages.OfType<ISupportKnowledgeManager>().ToList();
						foreach (ISupportKnowledgeManager package in kmPackages)
						{
							package.ReferenceResolver = ReferenceResolver.ImportResolver;
							package.OnStartImporting();
						}
						using (BatchOperationManager.ScopedBatchOperation(Model))
						{
							m_Service.OnBeforeImport(this);
							KMModel.RecheckModelObjects();

							var itemManager = new ExportItemManager(this);
							try
							{
								// ImportAll sets bRestore when a finish handler cancels.
								success = ImportAll(m_Items, actions, ref bRestore);
							}
							catch (Exception ex)
							{
								success = false;
								if (!HandleException(ex)) throw;
							}
							finally
							{
								itemManager.Clear();

								// On cancellation with automatic backup, each item restores
								// itself, the KB version is reverted to the backup version and the
								// import is reported as successful. Without automatic backup,
								// whatever was saved before the cancel is kept.
								if (bRestore && Options.AutomaticBackup)
								{
									m_Output.AddWarningLine(Messages.ImportCanceldByUser);
									foreach (IExportItem item in items)
										item.Restore();

									Restore();
									success = true;
								}
								using (new ScopedModelObjectCache(new CacheOptions { ResetCache = true })) //It has to be after restore
								{
								}
								if (Model.Objects is IKBModelObjectsConfiguration kbModelObjectsConfiguration)
									kbModelObjectsConfiguration.ResetCaches();
								ReferenceResolver.ImportResolver = prevImportResolver;
								foreach (ISupportKnowledgeManager package in kmPackages)
								{
									package.OnFinishImporting();
									package.ReferenceResolver = prevImportResolver;
								}
								// OnAfterImport is in finally, so listeners are notified even when
								// ImportAll threw.
								m_Service.OnAfterImport(this);
							}
						}
						KMModel = null;
					}
				}
				finally
				{
					KBStateManager.ReleaseState("Importing", m_Model, stateProcess);
				}
			}

			return success;
		}
		#endregion Do Import

		#region Handle Exception

		/// <summary>
		/// Writes the message to the common output and always reports the exception as handled, so
		/// callers in this class never rethrow.
		/// </summary>
		public override bool HandleException(Exception ex)
		{
			CommonServices.Output.AddErrorLine(ex.Message);
			return true;
		}
		#endregion Handle Exception

		/// <summary>
		/// Only ExportItem instances carry a last-update date; other item kinds are left unchanged.
		/// </summary>
		protected override void SetItemLastUpdate(IExportItem item, DateTime lastUpdate)
		{
			ExportItem exporItemAsExportItem = item as ExportItem;
			if (exporItemAsExportItem != null)
				exporItemAsExportItem.LastUpdate = lastUpdate;
		}

		/// <summary>
		/// The message goes to the internal output of ExportItem or EntityItem items; any other
		/// kind is left alone.
		/// </summary>
		protected override void AppendItemErrorMessages(IExportItem item, OutputError eMessages)
		{
			ExportItem exporItemAsExportItem = item as ExportItem;
			EntityItem entityItemAsEntityItem = item as EntityItem;
			if (exporItemAsExportItem != null)
				exporItemAsExportItem.InternalOutput.Add(eMessages);
			if (entityItemAsEntityItem != null)
				entityItemAsEntityItem.InternalOutput.Add(eMessages);
		}

		/// <summary>
		/// Returns true only when every save and delete step succeeded and no item's output holds
		/// errors. A cancel (bRestore) skips the remaining steps, except DeleteUnusedHeaders.
		/// </summary>
		protected override bool ImportAll(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, ref bool bRestore)
		{
			//Apply before import actions.
			foreach (ExportAction importAction in actions)
			{
				if (importAction.ApplyBeforeImport)
					importAction.Execute(this, Model);
			}

			m_RetryBeforeTables = null;
			m_RetryAfterDelete = null;

			bool lastImportProcessSuccess = true;
			// The override ignores the success flag and only forwards the step to the service, so
			// lastImportProcessSuccess is not changed by progress calls.
			OnProgressImport(KMImportEventArgs.ImportStep.Start, ref lastImportProcessSuccess);

			if (Options.GetPropertyValue<bool>("ImportKBInformation"))
			{
				// Import KBInformation before language translations so that they are saved in the correct language.
				foreach (IExportItem item in items)
				{
					// Only version, KB properties and environment items are handled here; all
					// other items wait for the later passes.
					if (!(item is VersionItem || item is KBPropertiesItem || item is EnvironmentItem))
						continue;

					if (!MustImport(item))
					{
						FireSkippedItemEvent(item);
						continue;
					}

					bool itemSuccessfullyImported = SaveItem(item, ref bRestore);
					lastImportProcessSuccess &= itemSuccessfullyImported;
					if (bRestore)
						break;
					if (itemSuccessfullyImported && item is VersionItem)
					{
						//Reload the KB version after importing the version item
						m_Model.KB.ReloadVersion(m_Model.KBVersion);
					}
				}
			}

			if (!bRestore)
				OnProgressImport(KMImportEventArgs.ImportStep.ImportImportTables, ref lastImportProcessSuccess);
			if (!bRestore)
				PrepareForDeleteObjects(items);
			if (!bRestore)
				PrepareForRenamedObjects(items);

			// Initial-pass types are saved in this order: theme classes, theme colors, theme
			// transformations, themes, domains, attributes, SDTs. FilterPass keeps them out of the
			// numbered passes so each is saved once.
			foreach (Guid cls in s_InitialPass)
			{
				if (bRestore)
					break;

				lastImportProcessSuccess &= ImportBy(items, cls, ref bRestore);
			}

			if (!bRestore)
			{
				// Normalization is optional. When it is unavailable, index recreation and
				// temporary table renaming are skipped. EndNormalization in finally pairs with
				// StartingNormalization.
				var normalization = CalroRaServices.IsNormalizationAvailable ? CalroRaServices.Normalization : null;
				if (normalization != null)
					normalization.StartingNormalization();
				try
				{
					for (int pass = 0; pass < PASS_COUNT; pass++)
					{
						// Before pass 3 saves any table, groups are imported and the transactions
						// in RetryBeforeTables are saved again without pending support, so a
						// second failure counts as an error; then indexes are recreated. A cancel
						// raised during the retries only stops the retry loop.
						if (pass == TABLE_PASS)
						{
							lastImportProcessSuccess &= ImportBy(items, CaldaTro.Common.ObjClass.Group, ref bRestore);
							if (bRestore)
								break;

							bool tableCanceld = false;
							foreach (IExportItem item in RetryBeforeTables)
							{
								lastImportProcessSuccess &= SaveItem(item, ref tableCanceld);
								if (tableCanceld)
									break;
							}
							if (normalization != null)
								normalization.DefineAllIndexes(m_Model); // Recreate indexes
						}

						foreach (IExportItem item in items)
						{
							// Deletes, prompt references and module references are handled after
							// the passes, so they are skipped in every pass.
							if (item is DeleteObjectItem || item is PromptReferenceExportItem || item is ModuleReferenceExportItem)
								continue;

							Guid type = item.Type;
							if (!FilterPass(pass, type))
								continue;

							// FilterPass lets only tables into pass 3, so the cast holds. Outside
							// a conversion, a table item without an associated table is not saved.
							// Instead a warning is reported with OK status, and a handler cancel
							// sets bRestore.
							if (pass == TABLE_PASS && !IsValidTable((TableExportItem)item))
							{
								OutputMessages errors = new OutputMessages();
								errors.Add(new OutputError(Messages.SkippedAssociatedTrnNotConsolidated, MessageLevel.Warning));
								KBObjectStatusArgs filteredOutput = new KBObjectStatusArgs(Model.KB, KBObjectStatus.OK, item.ObjectName, item.Type, errors);
								bRestore = !OnKBObjectFinish(filteredOutput);
							}
							else if (!MustImport(item))
							{
								// A skipped ExportItem still takes the key of its existing model
								// object when the model has one, and is reported as skipped.
								ExportItem exporItemAsExportItem = item as ExportItem;
								if (exporItemAsExportItem != null)
								{
									EntityKey entityKey = Model.Objects.GetKey(item.Guid);
									if (entityKey != null)
										exporItemAsExportItem.Key = entityKey;
									FireSkippedItemEvent(item);
								}

								continue;
							}
							else
							{
								// Only transactions and tables are saved with pending support,
								// which lets InternalSaveItem queue them for a retry instead of
								// failing them.
								bool isComposableEntity = item.Type == CaldaTro.Common.ObjClass.Transaction || item.Type == CaldaTro.Common.ObjClass.Table;
								lastImportProcessSuccess &= SaveItem(item, isComposableEntity, ref bRestore);
							}

							if (bRestore)
								break;
						}

						if (bRestore)
							break;
						if (pass == TABLE_PASS && normalization != null)
							normalization.RenameTemporaryTableNames(m_Model, false);
					}

					// Module references are saved after all passes, except those for which
					// IsNewAndUnused returns true.
					foreach (ModuleReferenceExportItem item in items.OfType<ModuleReferenceExportItem>().Where(x => !x.IsNewAndUnused()))
						item.Save();
				}
				finally
				{
					if (normalization != null)
						normalization.EndNormalization();
				}

				// Copying transaction and table data and fixing prompt references are skipped
				// during a conversion.
				if (!IsConversion)
				{
					ImportTransactionTableData(items);

					foreach (var md in items.OfType<PromptReferenceExportItem>())
						md.FixReference();
				}

				//// Import all language templates from definitions
				ImportLanguageTemplates(items);
			}

			if (!bRestore)
				OnProgressImport(KMImportEventArgs.ImportStep.ImportObjects, ref lastImportProcessSuccess);

			bool noNeedToDeleteAgain = true;
			if (!bRestore) // if it fails, the delete is tried again after the retried items are saved
			{
				// The first attempt does not report errors. A failure only returns false, and the
				// second, reporting attempt below is made after the retried tables are saved.
				noNeedToDeleteAgain = DeleteObjects(items, false);

				// These tables are retried after the deletes, through SaveItem without pending
				// support, so a repeat failure is a real error.
				foreach (IExportItem table in RetryAfterDelete)
					lastImportProcessSuccess &= SaveItem(table, ref bRestore);
			}

			// Runs even after a cancel. Headers that KMModel lists as unused are deleted, and any
			// exception from the delete is caught and dropped.
			DeleteUnusedHeaders();
			if (!bRestore)
				OnProgressImport(KMImportEventArgs.ImportStep.ImportObjectsEnded, ref lastImportProcessSuccess);

			// Try again just in case
			if (!bRestore && !noNeedToDeleteAgain)
				lastImportProcessSuccess &= DeleteObjects(items, true);

			//Apply after import actions.
			if (!bRestore)
			{
				foreach (ExportAction importAction in actions)
				{
					if (importAction.ApplyAfterImport)
						importAction.Execute(this, Model);
				}
			}
			if (!bRestore)
				OnProgressImport(KMImportEventArgs.ImportStep.ImportActionsExecuted, ref lastImportProcessSuccess);

			if (lastImportProcessSuccess)
				return !items.Any(item => item.Output.HasErrors);
			else
				return false;
		}

		/// <summary>
		/// Reports the item as Skipped only through KBComposableEntityFinish; KBObjectFinish and
		/// the log writer see nothing.
		/// </summary>
		private void FireSkippedItemEvent(IExportItem item)
		{
			if (KBComposableEntityFinish != null)
				KBComposableEntityFinish(this, new EntityStatusArgs(Model.KB, EntityStatus.Skipped, item.ObjectName, item.Type, item.Output));
		}

		protected override void OnProgressImport(KMImportEventArgs.ImportStep step, ref bool isSuccess)
		{
			m_Service.OnProgressImport(this, step);
		}

		#region PrepareForDeleteObjects

		/// <summary>
		/// Handles a delete and an export of the same namespace and name in one import by renaming
		/// the existing object out of the way before any save. In a hosted KB whose
		/// ServerTeamDevLockModel property is "No", the importing user must hold the lock on each
		/// object to delete. Otherwise the import fails with a message naming the lock holder, when
		/// known.
		/// </summary>
		private void PrepareForDeleteObjects(IEnumerable<IExportItem> items)
		{
			if (IsConversion)
				return;

			//Delete objects can be conflicted with new objects, we need to check this situation
			//and move conflicted objs with a temporal name, later they are going to be deleted

			Dictionary<string, int> deleteOrExportList = new Dictionary<string, int>(StringComparer.InvariantCultureIgnoreCase);
			Dictionary<string, Entity> modelObjMap = new Dictionary<string, Entity>(StringComparer.InvariantCultureIgnoreCase);
			foreach (IExportItem item in items)
			{
				string key;
				int flag;

				if (item is DeleteObjectItem)
				{
					Entity modelObj = Model.Objects.Get(item.Guid);
					if (modelObj == null && item.Type == EntityType.BuiltInType.Model)
					{
						var ent = Model.KB.GetEntity(item.Guid);
						if (ent != null)
							modelObj = Model.KB.GetModel(ent.Key);
					}

					if (modelObj == null)
						continue;//We can try to delete a Not Existed Obj.

					KBUser userCredentials = Options.UserCredentials;
					if (Model.KB.Properties.GetPropertyValue<bool>("HostedKB") &&
						Model.KB.Properties.GetPropertyValue("ServerTeamDevLockModel").ToString() == "No" &&
						!BLServices.GXserver.IsLockedByUser(Model, modelObj, userCredentials, ImportSourceInfo.KBGuid, out string lockedUserCredentials, out string lockedKBPassword))
					{
						if (!string.IsNullOrEmpty(lockedUserCredentials) && !string.IsNullOrEmpty(lockedKBPassword))
							throw new GxException(Messages.FormatNoLockIn(modelObj.GetFullName(), lockedUserCredentials, lockedKBPassword));
						else if (!string.IsNullOrEmpty(lockedUserCredentials))
							throw new GxException(Messages.FormatNoLock(modelObj.GetFullName(), lockedUserCredentials));
						else
							throw new GxException(Messages.FormatLockIt(modelObj.GetFullName()));
					}
					key = GetNamespaceNameKey(modelObj.Type, (modelObj is KBObject) ? ((KBObject)modelObj).QualifiedName.ToString() : modelObj.Name);
					modelObjMap[key] = modelObj;
					flag = 1;
				}
				else if (KMModel.IsObjectExportItem(item))
				{
					key = GetNamespaceNameKey(item.Type, item.DisplayName);
					flag = 2;
				}
				else
					continue;

				//Note a delete object and an export obj with the same id can lead to an error

				if (deleteOrExportList.TryGetValue(key, out int value))
					deleteOrExportList[key] = value | flag;
				else
					deleteOrExportList.Add(key, flag);
			}

			// Delete items set bit 1 and object export items set bit 2 on their key. For example,
			// deleting an object named Customer and exporting a new Customer in the same namespace
			// gives 1 | 2 = 3, the only value acted on here.
			foreach (KeyValuePair<string, int> pair in deleteOrExportList)
			{
				if (pair.Value == 3)
				{
					// A key with value 3 always has a map entry, because only delete items add to
					// modelObjMap.
					Entity objToDelete = modelObjMap[pair.Key];
					string objToDeleteName = objToDelete.GetFullName();
					Output.AddLine(Messages.FormatPreparingDeleteObject(objToDeleteName));
					//object to be deleted should be renamed, it acts as deleted
					SetNewTemporaryName(objToDelete, "D");

					// A failed save of the renamed object is logged and the import goes on.
					try
					{
						objToDelete.Save();
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(Messages.FormatErrorPreparingDeleteObject(objToDeleteName, objToDelete.Name), ex);
					}
				}
			}
		}

		/// <summary>
		/// The prefix, 32 hex digits and an underscore add 34 characters, so a name of up to 94
		/// characters survives whole; Customer with prefix D becomes a 42-character name. Longer
		/// results are cut at 128, which drops the end of the old name.
		/// </summary>
		internal static void SetNewTemporaryName(Entity obj, string prefix)
		{
			//Keep the name within 128 characters
			obj.Name = prefix + Guid.NewGuid().ToString("N") + "_" + obj.Name;
			if (obj.Name.Length > 128)
				obj.Name = obj.Name.Substring(0, 128);
		}

		/// <summary>
		/// Deletes every delete item's object or model in one batch and records its key and version
		/// on the item. Items whose target no longer exists are skipped. Only GxException is
		/// caught; any other exception propagates.
		/// </summary>
		bool DeleteObjects(IEnumerable<IExportItem> items, bool reportErrors)
		{
			bool success = true;

			KBObjectCollection objs = new KBObjectCollection();
			KBModelCollection models = new KBModelCollection();

			foreach (DeleteObjectItem item in items.OfType<DeleteObjectItem>())
			{
				KBObject kbObject = Model.Objects.Get(item.Guid);
				KBModel kbModel = null;
				if (kbObject == null && item.Type == EntityType.BuiltInType.Model)
				{
					var ent = Model.KB.GetEntity(item.Guid);
					if (ent != null)
						kbModel = Model.KB.GetModel(ent.Key);
				}
				if (kbObject != null)
				{
					objs.Add(kbObject);
					item.Key = kbObject.Key;
					item.VersionId = kbObject.VersionId;
				}
				else if (kbModel != null)
				{
					models.Add(kbModel);
					item.Key = kbModel.Key;
					item.VersionId = kbModel.VersionId;
				}
			}

			if (objs.Count > 0 || models.Count > 0)
			{
				try
				{
					if (objs.Any())
						m_Output.AddLine(Messages.FormatDeletingMany(objs.GetFullNames()));
					KBObject.Delete(objs);
					foreach (KBModel kbm in models)
					{
						m_Output.AddLine(Messages.FormatDeletingMany(kbm.GetFullName()));
						kbm.Delete();
					}
				}
				catch (GxException ex)
				{
					// On the first, silent attempt a failure only returns false. On the reporting
					// attempt, FailIfCantDelete decides between an error that fails the import and
					// a warning.
					if (reportErrors)
					{
						if (Options.FailIfCantDelete)
						{
							success = false;
							m_Output.AddErrorLine(ex.Message);
						}
						else
						{
							m_Output.AddWarningLine(ex.Message);
						}
					}
					else
					{
						success = false;
					}
				}
				finally
				{
					foreach (KBObject obj in objs)
					{
						// An object now in Delete mode counts as Imported. Otherwise it counts as
						// Error or OK depending on FailIfCantDelete. Non-imported objects raise
						// events only on the reporting attempt, so the silent first attempt does
						// not report them twice.
						KBObjectStatus status = obj.Mode == Mode.Delete ? KBObjectStatus.Imported : (Options.FailIfCantDelete ? KBObjectStatus.Error : KBObjectStatus.OK);
						if (status == KBObjectStatus.Imported || reportErrors)
						{
							KBObjectFinish(this, new KBObjectStatusArgs(status, obj, obj.SaveOutput));
							if (KBComposableEntityFinish != null)
								KBComposableEntityFinish(this, new EntityStatusArgs(Model.KB, (EntityStatus)Enum.Parse(typeof(EntityStatus), status.ToString()), obj));
						}
					}
					foreach (KBModel m in models)
					{
						KBObjectStatus status = m.Mode == Mode.Delete ? KBObjectStatus.Imported : (Options.FailIfCantDelete ? KBObjectStatus.Error : KBObjectStatus.OK);
						if (status == KBObjectStatus.Imported || reportErrors)
						{
							if (KBComposableEntityFinish != null)
								KBComposableEntityFinish(this, new EntityStatusArgs(Model.KB, (EntityStatus)Enum.Parse(typeof(EntityStatus), status.ToString()), m));
						}
					}
				}
			}

			return success;
		}
		#endregion PrepareForDeleteObjects

		#region ImportLanguageTranslations

		/// <summary>
		/// Imports the language templates of the new languages included in the import,
		/// excluding the template currently being imported.
		/// </summary>
		/// <param name="items">The user selected items for import.</param>
		private void ImportLanguageTemplates(IEnumerable<IExportItem> items)
		{
			// Only language items with OK status count, and only new ones are looked up among the
			// templates.
			ICollection<ExportItem> langs = FindAll(items, CaldaTro.Common.ObjClass.Language);
			if (langs.Count > 0)
			{
				List<ObjectTemplate> templates = DefinitionProvider.LoadDefinitionsForLanguages();
				if (templates != null && templates.Count > 0)
				{
					bool messageAdded = false;
					bool successImportLanguages = true;

					foreach (ExportItem item in langs.Where(item => item.IsNew))
					{
						ObjectTemplate template = templates.FirstOrDefault(template => template.Name == item.ObjectName);
						if (template != null)
						{
							// A template file that is this import's own source is skipped,
							// compared by full path and ignoring case. With an empty filename
							// every matching template is imported.
							if (string.IsNullOrEmpty(Filename) || !string.Equals(Path.GetFullPath(Filename), Path.GetFullPath(template.FileTemplate), StringComparison.InvariantCultureIgnoreCase))
							{
								if (!messageAdded)
								{
									messageAdded = true;
									Output.StartSection("Import GeneXus Translations", Messages.ImportGenexusTranslations);
								}

								// Each template is imported with backup off and with translations
								// only. The output section is opened once, before the first
								// template, and closed with the combined result.
								ImportOptions options = ImportOptions.NoBackup;
								options.LanguageTranslations = ImportOptions.LanguageTranslationOptions.ExcludeProperties;	// Only translations, no languages properties
								successImportLanguages &= m_Service.ImportFile(template.FileTemplate, Model, options);
							}
						}
					}

					if (messageAdded)
						Output.EndSection("Import GeneXus Translations", Messages.ImportGenexusTranslations, successImportLanguages);
				}
			}
		}
		#endregion ImportLanguageTranslations

		#region PrepareForRenamedObjects

		/// <summary>
		/// Holds one renamed object, its old and new qualified names, and the item that carried the
		/// new name.
		/// </summary>
		class ObjNamePair
		{
			public KBObject Object;
			public QualifiedName OldName;
			public QualifiedName NewName;
			public ExportItem Item;
		}

		static string GetNamespaceNameKey(Guid type, string name)
		{
			var kceDescriptor = PackageManager.Manager.GetKBComposableEntityDescriptor(type);
			return string.Format("{0}@|@{1}", kceDescriptor != null ? kceDescriptor.Namespace : type.ToString(), name);
		}

		/// <summary>
		/// Frees target names held by objects that the import renames, all inside one KB
		/// transaction. For example, if the import swaps names A and B between two existing guids,
		/// both objects first get R-prefixed temporary names, then their final names, so neither
		/// save hits the other's name.
		/// </summary>
		private void PrepareForRenamedObjects(IEnumerable<IExportItem> items)
		{
			if (IsConversion)
				return;

			using (var tran = Model.KB.BeginTransaction())
			{
				//Find renamed objects and parts

				List<ObjNamePair> renamed = new List<ObjNamePair>();
				HashSet<string> xpzNsNames = new HashSet<string>(StringComparer.InvariantCultureIgnoreCase);//currentns:name
				Dictionary<Guid, KBObject> importGuidInModelMap = new Dictionary<Guid, KBObject>();

				List<ExportItem> arrItems = (from item in items.OfType<ExportItem>()
											 where !(item is PromptExportItem) && !(item is ModuleReferenceExportItem)
											 select item).ToList();

				foreach (ExportItem item in arrItems)
				{
					KBObject kbo = BLServices.KnowledgeManager.TryGetObjectFromKB(Model, this, item, null);

					if (item.Guid != Guid.Empty)
						importGuidInModelMap.Add(item.Guid, kbo);

					// Items that are new, or whose name differs from their KB object, claim their
					// target name in xpzNsNames.
					if (kbo == null || !string.Equals(kbo.QualifiedName.ToString(), item.QualifiedName.ToString(), StringComparison.InvariantCultureIgnoreCase))
						xpzNsNames.Add(GetNamespaceNameKey(item.Type, item.QualifiedName.ToString()));
				}

				foreach (ExportItem item in arrItems)
				{
					KBObject kbo;
					if (importGuidInModelMap.TryGetValue(item.Guid, out kbo) && kbo != null)
					{
						//Resolves whether to ask given item type + name in given model has a different guid
						bool renamedObject = xpzNsNames.Contains(GetNamespaceNameKey(item.Type, kbo.QualifiedName.ToString()));
						if (renamedObject)
						{
							item.IsRenamed = true;
							renamed.Add(new ObjNamePair { Object = kbo, OldName = kbo.QualifiedName, NewName = item.QualifiedName, Item = item });
							//don't set the new name until the old one has been changed, otherwise
							//namespace collision
							SetNewTemporaryName(kbo, "R");
							try
							{
								//don't update references until we bring new ones.
								kbo.Save(new KBObjectSavePreferences { UpdateCrossReference = false, ForceSave = true });
							}
							catch (Exception ex)
							{
								ExceptionManager.LogException(Messages.FormatErrorPreparingRenameObject(kbo.Key, kbo.GetFullName()), ex);
							}
						}
					}
				}

				// Every affected object now holds a temporary name. Each gets its final name and,
				// if it uses modules, the module named in the new qualified name when the model
				// has it. The header is saved without a new version or cross-reference update.
				foreach (ObjNamePair nameChange in renamed)
				{
					nameChange.Object.Name = nameChange.NewName.ObjectName;
					if (ObjectModuleHelper.UsesModule(nameChange.Object))
					{
						Module module = nameChange.NewName.GetModule(nameChange.Object.Model);
						if (module != null)
							nameChange.Object.Module = module;
					}
					try
					{
						nameChange.Object.SaveHeader(new Udm.Framework.SavePreferences { CreateNewVersion = false, AllowUpdateHeader = true, UpdateCrossReference = false });
						nameChange.Item.InternalOutput.Add(new OutputError(CaldaTro.Common.Resources.Messages.FormatImportOverwriteObjectSameGuid(nameChange.NewName, nameChange.OldName), MessageLevel.Information));
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(Messages.FormatErrorPreparingRenameObject(nameChange.Object.GetFullName(), nameChange.NewName), ex);
					}
				}


				// Internal renames run after the object renames, and the transaction commits all
				// of these changes together.
				foreach (ExportItem item in arrItems.Where(item => item.HasInternalRenames()).ToList())
					item.PerformRenames();

				tran.Commit();
			}
		}
		#endregion PrepareForRenamedObjects

		/// <summary>
		/// Returns only ExportItems of the given type whose status is OK; other item kinds are
		/// never included.
		/// </summary>
		private static ICollection<ExportItem> FindAll(IEnumerable<IExportItem> items, Guid type)
		{
			return (from item in items.OfType<ExportItem>()
					where item.Type == type && item.Status.IsOK()
					select item).ToList();
		}

		/// <summary>
		/// Saves every ExportItem of one class that must be imported and stops at a cancel. Skipped
		/// items take the key of their existing model object.
		/// </summary>
		private bool ImportBy(IEnumerable<IExportItem> items, Guid cls, ref bool cancel)
		{
			bool success = true;
			foreach (ExportItem item in items.OfType<ExportItem>().Where(item => item.Type == cls))
			{
				if (MustImport(item))
				{
					success &= SaveItem(item, ref cancel);
					if (cancel) break;
				}
				else
				{
					//The object was not imported or failed to import but it exists in KB
					EntityKey key = Model.Objects.GetKey(item.Guid);
					if (key != null)
						item.Key = key;

					FireSkippedItemEvent(item);
				}
			}

			return success;
		}

		/// <summary>
		/// An ExportItem that declines is logged as unchanged with its reasons and is not marked
		/// Processed. EntityItems decide for themselves. Any other item kind is always imported.
		/// </summary>
		protected override bool MustImport(IExportItem item)
		{
			// Don't import the root module
			if (item.Type == KBObjectClasses.Module && item.Guid == m_Model.RootModule.Guid)
				return false;

			ExportItem exportItem = item as ExportItem;
			if (exportItem != null)
			{
				OutputMessages msgMustImport = new OutputMessages();
				if (!exportItem.MustImport(msgMustImport))
				{
					m_Output.AddLine(Messages.FormatImportingObject(item.GetFullName()) + Messages.Unchanged);
					if (msgMustImport.Count > 0)
						m_Output.AddAll(msgMustImport, false);

					return false;
				}
				exportItem.Processed = true;
			}
			else if (item is EntityItem)
			{
				return ((EntityItem)item).MustImport();
			}

			return true;
		}

		private bool SaveItem(IExportItem item, ref bool cancel)
		{
			return SaveItem(item, false, ref cancel);
		}

		protected override bool SaveItem(IExportItem item, bool supportPending, ref bool cancel)
		{
			if (IsConversion)
				m_Output.AddText(Messages.FormatConvertingObject(item.GetFullName(), string.Empty));
			else
				m_Output.AddText(Messages.FormatImportingObject(item.GetFullName()));

			return InternalSaveItem(item, supportPending, ref cancel);
		}

		/// <summary>
		/// Saves the item under a fresh model-object cache and builds finish-event args from the
		/// result. On failure with pending support, a transaction or table may be queued for a
		/// retry instead of failing. Returns false only for a real error; cancel is or-ed with the
		/// handlers' answer.
		/// </summary>
		protected override bool InternalSaveItem(IExportItem item, bool supportPending, ref bool cancel)
		{
			bool success = true;
			EntityStatusArgs args = null;

			try
			{
				using (var kmItemsCache = new ScopedModelObjectCache(new CacheOptions
				{
					ResetCache = true
				}))	// The cache is reset for each saved item.
				{
					item.Save();
					var export = item as ExportItem;
					if (export != null && export.MetadataOnly)
						m_Output.AddLine(Messages.MetadataSaved);
					else
						m_Output.AddLine(Messages.Successful);
				}

				if (item is EntityItem)
				{
					Udm.Framework.Entity ent = BLServices.KnowledgeManager.TryGetEntityFromKB(Model, this, item, new OutputMessages());
					if (ent != null)
					{
						args = new EntityStatusArgs(Model.KB, (EntityStatus)Enum.Parse(typeof(EntityStatus), item.Status.ToString()), ent, item.Output);
					}
					else
					{
						args = new EntityStatusArgs(Model.KB, (EntityStatus)Enum.Parse(typeof(EntityStatus), item.Status.ToString()), item.ObjectName, item.Type, item.Output);
					}
				}
				else
				{
					KBObject current = item.Object;
					if (current == null)
						args = new KBObjectStatusArgs(Model.KB, item.Status, item.DisplayName, item.Type, item.Output);
					else
					{
						args = new KBObjectStatusArgs(item.Status, current, item.Output);
					}
				}
			}
			catch (Exception ex)
			{
				bool realError = true;
				string normalizationMessage = null;
				// Pending support only applies to an item that is not itself normalization-only
				// data, so a retried clone cannot queue again.
				if (supportPending)
				{
					var expItem = item as ExportItem;
					if (expItem != null && !expItem.OnlyNormalizedData)
					{
						// A failed transaction is cloned with OnlyNormalizedData set and saved
						// that way. If that works, the original goes to RetryBeforeTables and is
						// reported as pending.
						if (item.Type == CaldaTro.Common.ObjClass.Transaction)
						{
							var exportItem = (ExportItem)item;
							IExportItem trnNormalizationData = exportItem.Clone();
							ExportItem trnNormalizationDataAsExportItem = (ExportItem)trnNormalizationData;
							trnNormalizationDataAsExportItem.OnlyNormalizedData = true;
							trnNormalizationData.PrepareImport(exportItem.Model, exportItem.BaseModel, exportItem.Import);
							try
							{
								trnNormalizationData.Save();
								RetryBeforeTables.Add(item);
								m_Output.AddLine(Messages.Pending);
								realError = false;
							}
							catch (Exception innerEx)
							{
								// A normalization-only failure with the same message as the full
								// save adds nothing, so only a different message is kept and
								// logged.
								if (innerEx.Message != ex.Message)
								{
									normalizationMessage = innerEx.Message;
									ExceptionManager.LogException("Error saving only transaction normalization data", innerEx);
								}
							}
						}
						else if (item.Type == CaldaTro.Common.ObjClass.Table)
						{
							// A table is queued only for a name or guid-name conflict; other table
							// failures are real errors.
							if (ex is EntityInvalidNameException || ex is GuidNameConflictException)
							{
								m_Output.AddLine(Messages.Pending);
								RetryAfterDelete.Add(item);
								realError = false;
							}
						}
					}
				}

				// The item is marked Error and the message list is built. A ValidationException
				// contributes its message plus its output, which is also echoed to the import
				// output. Any other exception contributes itself and each inner exception in turn.
				if (realError)
				{
					success = false;
					m_Output.AddLine(Messages.Failed);
					if (normalizationMessage != null)
						m_Output.AddErrorLine(normalizationMessage);
					m_Output.AddErrorLine(ex.Message);
					ExceptionManager.LogException("Error saving ExportItem", ex);

					item.Status = KBObjectStatus.Error;
					OutputMessages errors = new OutputMessages();
					Exception currException = ex;
					if (currException is ValidationException)
					{
						errors.Add(new OutputError(currException.Message));
						errors.AddRange(((ValidationException)currException).Output);
						m_Output.AddAll(((ValidationException)currException).Output, true);
					}
					else
						while (currException != null)
						{
							errors.Add(new OutputExceptionError(currException));
							currException = currException.InnerException;
						}

					if (item is EntityItem)
					{
						args = new EntityStatusArgs(Model.KB, item.Status, item.DisplayName, item.Type, errors);
					}
					else if (item.IsNull())
					{
						args = new KBObjectStatusArgs(Model.KB, item.Status, item.DisplayName, item.Type, errors);
					}
					else
					{
						args = new KBObjectStatusArgs(Model.KB, item.Status, item.DisplayName, item.Type, errors) { Object = item.Object };
					}
				}
			}
			// A queued pending item leaves args null, so no finish event is raised for it until
			// its retry.
			if (args != null)
				cancel |= !OnKBObjectFinish(args);

			return success;
		}

		private KMModel KMModel { get; set; }

		private void DeleteUnusedHeaders()
		{
			ICollection<KBObject> nulofiedObjs = new List<KBObject>();

			if (KMModel != null)
				nulofiedObjs = KMModel.UnusuedHeaders;
			try
			{
				KBObject.Delete(nulofiedObjs);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Conversion mode (the ConvertingFrom90 setting) skips delete and rename preparation, the
		/// table validity check and the table data copy, and changes the progress text.
		/// </summary>
		private bool IsConversion { get { return Options.Settings.GetPropertyValue<bool>("ConvertingFrom90"); } }

		public override bool IsChangeDefender { get { return Options.Settings.GetPropertyValue<bool>("ChangeDefender"); } }

		/// <summary>
		/// For each imported transaction still in the model, copies extra data from its item and
		/// from the table item of each level's associated table, matched by key. Tables without a
		/// transaction in the import are not touched here.
		/// </summary>
		public void ImportTransactionTableData(IEnumerable<IExportItem> items)
		{
			ICollection<ExportItem> trns = FindAll(items, CaldaTro.Common.ObjClass.Transaction);
			ICollection<ExportItem> tbls = FindAll(items, CaldaTro.Common.ObjClass.Table);

			if (trns.Count > 0 || tbls.Count > 0)
				m_Output.AddLine(Messages.ImportUpdatingTableInformation);

			Dictionary<EntityKey, TableExportItem> tableItems = new Dictionary<EntityKey, TableExportItem>();
			foreach (TableExportItem tab in tbls)
				tableItems[tab.Key] = tab;

			//Import the tables transactions data (but not the foreign keys).
			foreach (TransactionExportItem tri in trns)
			{
				Transaction tran = Transaction.Get(m_Model, tri.Key.Id);
				if (tran != null)
				{
					// The change flags are or-ed, so a change in the transaction or in any level's
					// table leads to exactly one save.
					bool trnDataChanged = tri.CopyExtraDataTo(tran);

					foreach (TransactionLevel lev in tran.Structure.GetLevels())
					{
						if (lev.AssociatedTable != null)
						{
							TableExportItem tab;
							if (tableItems.TryGetValue(lev.AssociatedTable.Key, out tab))
								trnDataChanged |= tab.CopyExtraDataTo(lev);
						}
					}

					//Save only if some transaction data has changed.
					if (trnDataChanged)
						SaveTransactionTableData(tran);
				}
			}
		}

		/// <summary>
		/// A normalization failure does not fail the import. Its messages go to the output and a
		/// finish event with OK status, so the import log records them.
		/// </summary>
		private void SaveTransactionTableData(Transaction transaction)
		{
			if (CalroRaServices.Normalization == null)
				return;

			try
			{
				CalroRaServices.Normalization.SaveTransactionTableData(transaction);
			}
			catch (Exception ex)
			{
				OutputMessages normalizationOutput = new OutputMessages();
				normalizationOutput.Add(new OutputExceptionError(ex));

				if (ex is IExceptionWithOutput)
					normalizationOutput.AddRange((ex as IExceptionWithOutput).Output);

				m_Output.AddAll(normalizationOutput, false);
				//Need to be saved in Log_import...
				OnKBObjectFinish(new KBObjectStatusArgs(KBObjectStatus.OK, transaction, normalizationOutput));
			}
		}

		private bool IsValidTable(TableExportItem item)
		{
			return IsConversion || item.AssociatedTable != null;
		}

		/// <summary>
		/// Types from the initial pass, groups and models never pass. In passes 0 to 5 a type
		/// passes if it is in that row of s_ArrOrder. In pass 6 it passes only if no earlier pass
		/// took it. For example, Transaction passes only in pass 2, while an unlisted type passes
		/// only in pass 6.
		/// </summary>
		private static bool FilterPass(int pass, Guid objType)
		{
			if (s_InitialPass.Contains(objType) || objType == CaldaTro.Common.ObjClass.Group || objType == EntityType.BuiltInType.Model)
				return false;

			if (pass == LAST_PASS)
				return Enumerable.Range(0, LAST_PASS).All(i => !FilterPass(i, objType));
			else
				return s_ArrOrder[pass].Any(cls => cls == objType);
		}

		/// <summary>
		/// Six rows, one per pass 0 to 5; pass 6 has no row, because FilterPass derives it from
		/// these.
		/// </summary>
		static readonly Guid[][] s_ArrOrder = new Guid[PASS_COUNT - 1][]{
			//ORDER OF PROPERTIES === PASS
			//Pass 0
			new Guid[]{KBObjectClasses.Module, CaldaTro.Common.ObjClass.Folder, CaldaTro.Common.ObjClass.GeneratorCategory, CaldaTro.Common.ObjClass.DataStoreCategory, CaldaTro.Common.ObjClass.Language},
			//Pass 1
			new Guid[]{CaldaTro.Common.ObjClass.ExternalObject},
			//Pass 2
			new Guid[]{CaldaTro.Common.ObjClass.Transaction},
			//Pass 3
			new Guid[]{CaldaTro.Common.ObjClass.Table},
			//Pass 4
			new Guid[]{CaldaTro.Common.ObjClass.Report, CaldaTro.Common.ObjClass.Procedure},
			//Pass 5
			new Guid[]{CaldaTro.Common.ObjClass.WebPanel, CaldaTro.Common.ObjClass.WorkPanel}
		};

		static readonly Guid[] s_InitialPass = new Guid[]{
			CaldaTro.Common.ObjClass.ThemeClass,
			CaldaTro.Common.ObjClass.ThemeColor,
			CaldaTro.Common.ObjClass.ThemeTransformation,
			CaldaTro.Common.ObjClass.Theme,
			CaldaTro.Common.ObjClass.Domain,
			CaldaTro.Common.ObjClass.Attribute,
			CaldaTro.Common.ObjClass.SDT
		};

		/// <summary>
		/// A backup is only made when the KB has a user. A failure is reported as an error line and
		/// leaves no backup version, so Restore does nothing.
		/// </summary>
		private void Backup(KBModel model)
		{
			m_Output.AddLine(Messages.CreatingBackup);

			if (model.KB.User != null)
			{
				try
				{
					m_BackupVersion = KBVersionHelper.FreezeModel(Messages.AutomaticBackupVersionName, Messages.AutomaticBackupVersionDescription, model.KBVersion, true);
				}
				catch (Exception ex)
				{
					Output.AddErrorLine(Messages.FormatFailCreatingBackup(ex.Message));
				}
			}
		}

		/// <summary>
		/// Reverts the model's version to the frozen backup, then clears it so a second call does
		/// nothing.
		/// </summary>
		private void Restore()
		{
			if (m_BackupVersion == null)
				return;

			m_Output.AddLine(Messages.RestoringBackup);
			KBVersionHelper.Revert(m_BackupVersion, m_Model.KBVersion);
			m_BackupVersion = null;
		}
		#region Events declare
		#region OnKBObjectFinish
		/// <summary>
		/// Stamps the KB and model dates of a successfully saved object, then raises both finish
		/// events in turn. Returns false as soon as a handler sets Cancel, which callers turn into
		/// a cancel or restore. The object event fires only for KBObjectStatusArgs.
		/// </summary>
		private bool OnKBObjectFinish(EntityStatusArgs args)
		{
			var kbObjectargs = args as KBObjectStatusArgs;
			if (kbObjectargs != null)
			{
				if (kbObjectargs.Status.IsOK() && kbObjectargs.Object != null)
				{
					DateTime now = DateTime.UtcNow;

					//KB Date
					kbObjectargs.Object.SaveVersionIndependentDate(310, 0, now);

					//Model Date
					kbObjectargs.Object.SaveModelEntityDate(300, 0, now);
				}
			}
			// Output is filtered to the configured level before any handler sees it.
			args.Output = args.Output.Filter(Options.OutputLevel);


			if (KBObjectFinish != null && kbObjectargs != null)
			{
				// The object itself is the sender here, while the composable-entity event gets
				// this import as sender.
				KBObjectFinish(kbObjectargs.Object, kbObjectargs);
				if (args.Cancel)
					return !args.Cancel;
			}
			if (KBComposableEntityFinish != null)
			{
				KBComposableEntityFinish(this, args);
				if (args.Cancel)
					return !args.Cancel;
			}

			return true;
		}

		[EventPublication("event://KnowledgeBase/KBObjectFinish")]
		public override event EventHandler<KBObjectStatusArgs> KBObjectFinish;
		[EventPublication("event://KnowledgeBase/KBComposableEntityFinish")]
		public override event EventHandler<EntityStatusArgs> KBComposableEntityFinish;
		#endregion OnKBObjectFinish
		/// <summary>
		/// Replaces the item list without copying it, unlike ExecuteImport, which copies into a
		/// list.
		/// </summary>
		protected override void SetItems(IEnumerable<IExportItem> items)
		{
			m_Items = items;
		}
		#endregion
	}
}
