/*
 * Receives changes exported from another Knowledge Base into the customer model in three stages,
 * running the file through a chain of inner imports. First it picks or creates a reference version
 * that mirrors the source version, and imports the file into that version. Then it merges the
 * previous reference model (or an empty one), the customer model and the new reference model into
 * a temporary XML file. Finally it imports that file into the customer model. The inner import in
 * m_Import is replaced at each stage, and its KBObjectFinish events are re-forwarded each time.
 * Import clears CustomerModel when it ends, so one instance serves a single run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Services;
using Jalnora.Packages.KnowledgeManager.Services.ExportItems;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Packages.KnowledgeManager.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services.KMW;
using Jalnora.Common;

namespace Jalnora.Packages.KnowledgeManager.ChangeDefender
{
	/// <summary>
	/// Most properties read from whichever inner import m_Import currently holds, so their values
	/// can change as Import swaps that import.
	/// </summary>
	internal class DefendChangesImport : KnowledgeManagerVirtualImport
	{
		#region Fields
		/// <summary>
		/// Not readonly because Import replaces it twice: once with an import into the reference
		/// model, then with an import of the merge file into the customer model.
		/// </summary>
		IKnowledgeManagerImport m_Import;
		private readonly OutputFilter m_Output;
		private readonly Guid m_SessionId;
		private readonly ImportOptions m_Options;
		private readonly IDictionary<string, object> m_Context;
		/// <summary>
		/// Set from the file's Build number. For example, Build 39799 gives true and 39800 gives
		/// false. When true, both later imports set LanguageTranslations to None.
		/// </summary>
		private readonly bool m_DontOverwriteLanguages;
		#endregion

		public override Guid SessionId
		{
			get { return m_SessionId; }
		}

		public IKnowledgeManagerImport ParentImport { get; internal set; }

		/// <summary>
		/// Throws ArgumentNullException only for a null sourceInfo. It marks the caller's settings
		/// with ChangeDefender and prepares a first inner import against the customer model, which
		/// supplies Filename, Items and the file and source info.
		/// </summary>
		public DefendChangesImport(KMFileInfo fileInfo, KMSourceInfo sourceInfo, KBModel model, ImportOptions options)
		{
			if (sourceInfo == null)
				throw new ArgumentNullException(nameof(sourceInfo));            
			CustomerModel = model;
			m_Options = options;
			options.Settings["ChangeDefender"] = true;
			m_Output = new OutputFilter(options.OutputLevel);
			m_Context = new Dictionary<string, object>();

			ImportOptions cOptions = ImportOptions.FullOverwrite;
			cOptions.Settings = options.Settings;
			// ReceiveChanges is false only while PrepareImport runs and is set back to true right
			// after.
			cOptions.Settings["ReceiveChanges"] = false;
			cOptions.Settings["ChangeDefender"] = true;

			m_Import = BLServices.KnowledgeManager.PrepareImport(fileInfo, sourceInfo, model, cOptions);
			m_Import.KBObjectFinish += OnKBObjectFinish;

			cOptions.Settings["ReceiveChanges"] = true;

			// Every instance reports an empty session id.
			m_SessionId = Guid.Empty;
			m_DontOverwriteLanguages = fileInfo.Build < 39800;
		}

		public override string Filename
		{
			get { return m_Import.Filename; }
		}

		public override KMFileInfo ImportFileInfo
		{
			get { return m_Import.ImportFileInfo; }
		}

		public override KMSourceInfo ImportSourceInfo
		{
			get { return m_Import.ImportSourceInfo; }
		}

		public override DateTime TimestampBeforeImport
		{
			get { return m_Import.TimestampBeforeImport; }
		}

		public override KBModel Model
		{
			get { return CustomerModel; }
		}
		/// <summary>
		/// Set to null in the finally block of Import, so Model returns null once Import has run.
		/// </summary>
		private KBModel CustomerModel { get; set; }

		public override IEnumerable<IExportItem> Items
		{
			get { return m_Import.Items; }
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

		public override bool IsChangeDefender
		{
			get { return m_Import.IsChangeDefender; }
		}

		public override DateTime LastImportDateTime
		{
			get { return m_Import.LastImportDateTime; }
		}

		public override event EventHandler<KBObjectStatusArgs> KBObjectFinish;

		/// <summary>
		/// Copying the handler to a local makes the null check and the call use the same delegate.
		/// </summary>
		private void OnKBObjectFinish(object sender, KBObjectStatusArgs e)
		{
			EventHandler<KBObjectStatusArgs> kBObjectFinish = KBObjectFinish;
			if (kBObjectFinish != null)
			{
				kBObjectFinish(sender, e);
			}
		}

		/// <summary>
		/// Passing null items makes the reference import take every item of the file, KB
		/// information included.
		/// </summary>
		public override bool Import()
		{
			return this.Import(null, null, null);
		}

		/// <summary>
		/// Returns false without changing anything when the file comes from this same trunk or the
		/// requested reference version is not related. Otherwise the result is that of the last
		/// step reached: the reference import, the merge, or the import of the merge file.
		/// Exceptions propagate after cleanup.
		/// </summary>
		public override bool Import(IEnumerable<IExportItem> items, IEnumerable<ExportAction> actions, IEnumerable<IdentityMapItem> idMap)
		{
			bool importOK = false;
			KBModel repModel = null;
			KBModel refModel = null;
			bool versionCreated = false;
			try
			{
				KBVersion trunk = KBVersion.GetTrunk(CustomerModel.KB);
				// A matching trunk guid means the file was exported from this KB.
				if (trunk.Guid == ImportSourceInfo.Trunk.Guid)
				{
					Output.AddErrorLine("Current KB can't receive changes from itself");
					return false;
				}

				KMVersionInfo customerVersion = ImportSourceInfo.Trunk;

				Guid referenceVersionGuid = ((PropertiesObject)Options.Settings).GetPropertyValue<Guid>("ReferenceVersion");
				KBVersion repVersion = null;
				KBVersion refVersion = null;

				// The ReferenceVersion setting names the related version whose content the
				// incoming changes replace.
				if (referenceVersionGuid != Guid.Empty)
				{
					KBVersion linkedVersion = null;

					// The loop stops at the first guid match. linkedVersion holds the last related
					// version from the source KB seen before that point, and it is used only in
					// the error message.
					foreach (KBVersion version in CustomerModel.KBVersion.ModelVersion.RelatedVersions)
					{
						if (version.Guid == referenceVersionGuid)
						{
							repVersion = version;
							break;
						}
						if (version.OriginalKBGuid == ImportSourceInfo.KBGuid)
							linkedVersion = version;
					}

					if (repVersion == null)
					{
						// The error falls back to the guid text when no ReferenceVersionName is
						// set.
						string referenceVersionName = ((PropertiesObject)Options.Settings).GetPropertyValue<string>("ReferenceVersionName");
						if (string.IsNullOrEmpty(referenceVersionName))
							referenceVersionName = referenceVersionGuid.ToString();

						if (linkedVersion != null)
							Output.AddErrorLine(string.Format("The import file contains changes to version '{0}' of Knowledge Base '{1}' but the current version is linked to '{2}'.", referenceVersionName, ImportSourceInfo.Trunk.Name, linkedVersion.Name));
						else
							Output.AddErrorLine(string.Format("The import file contains changes to version '{0}' of Knowledge Base '{1}' but the current version is not linked to that Knowledge Base.", referenceVersionName, ImportSourceInfo.Trunk.Name));
						return false;
					}
				}
				else
				{
					// Without an explicit reference, the first related version that originated in
					// the source KB decides the case, and the loop breaks on it either way.
					foreach (KBVersion version in CustomerModel.KBVersion.ModelVersion.RelatedVersions)
					{
						if (version.OriginalKBGuid != ImportSourceInfo.KBGuid)
						{
							// its for a different KB... we can't use it as a reference.
							continue;
						}
						// If that related version already has the source version's guid, it is
						// reused as the reference. Otherwise it becomes repVersion, which the
						// success path unlinks and replaces.
						if (version.Guid == ImportSourceInfo.SourceVersion.Guid)
						{
							refVersion = version;
							break;
						}
						repVersion = version;
						break;
					}
				}

				if (repVersion != null)
				{
					repModel = repVersion.ModelVersion;
				}

				KMVersionInfo sourceVersion = ImportSourceInfo.SourceVersion;
				if (refVersion == null)
				{
					// A version with the source guid anywhere in the KB is reused even if it is
					// not related. Only when none exists is a new one created.
					refVersion = KBVersion.Get(CustomerModel.KB, sourceVersion.Guid);
					if (refVersion == null)
					{
						// Picks a free name by adding a counter suffix. For a customer version
						// "Main" and source "V1", it tries "Main: V1", then "Main: V1(2)", then
						// "Main: V1(3)". The first suffix is (2) because i is incremented before
						// use.
						string baseName = customerVersion.Name + ": " + sourceVersion.Name;
						string name = baseName;
						int i = 1;
						while (KBVersion.Get(CustomerModel.KB, name) != null)
						{
							i++;
							name = baseName + "(" + i + ")";
						}

						// The new version starts from the previous reference model, or the
						// customer model when there is none. versionCreated lets the finally block
						// delete it if the run fails.
						refVersion = KBVersionHelper.CreateVersionBasedOnModel(name, sourceVersion.Name, sourceVersion.Guid, CustomerModel.KB, repModel ?? CustomerModel);
						refVersion.IsFromChDefender = true;
						refVersion.OriginalKBGuid = ImportSourceInfo.KBGuid;
						refVersion.Save();
						versionCreated = true;
					}
				}

				refModel = refVersion.ModelVersion;

				// The parameterless Import passes null to import every item of the file, KB
				// information included.
				bool importKBInfo = items == null || items.Any(item => item is VersionItem);

				ImportOptions importOptions = ImportOptions.FullOverwrite;
				importOptions.SetPropertyValue("ImportKBInformation", importKBInfo);
				if (m_DontOverwriteLanguages)
					importOptions.LanguageTranslations = ImportOptions.LanguageTranslationOptions.None;
				importOptions.Settings = Options.Settings;
				importOptions.Settings["ReceiveChanges"] = false;

				// Unsubscribing first stops the replaced import from still raising events through
				// this object.
				m_Import.KBObjectFinish -= OnKBObjectFinish;
				m_Import = BLServices.KnowledgeManager.PrepareImport(ImportFileInfo, ImportSourceInfo, refModel, importOptions);
				m_Import.KBObjectFinish += OnKBObjectFinish;

				importOptions.Settings["ReceiveChanges"] = true;

				// The file is imported into the reference model, not the customer model.
				importOK = m_Import.Import(items, actions, idMap);

				if (!importOK)
					return importOK;

				// The backup runs only after the reference import succeeded and before the
				// customer model is touched.
				Backup();

				// Without a previous reference model, a model whose objects collection finds and
				// lists nothing is passed instead.
				KBModel emptyModel = repModel ?? new KBModel(CustomerModel.KB, "EmptyModel") { Objects = new EmptyModelObjects() };

				// The random name keeps concurrent runs from sharing the merge file.
				string fileName = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".xml");
				try
				{
					importOK = BLServices.Merge.MergeModels(emptyModel, CustomerModel, refModel, new MergeModelOptions(), fileName);

					if (!importOK)
						return importOK;

					// When the merge writes no file, the successful merge result is returned
					// without a further import.
					if (File.Exists(fileName))
					{
						ImportOptions mergeImportOptions = ImportOptions.FullOverwrite;
						if (m_DontOverwriteLanguages)
							mergeImportOptions.LanguageTranslations = ImportOptions.LanguageTranslationOptions.None;
						// Deletions in the merge file that cannot be carried out do not fail the
						// import.
						mergeImportOptions.FailIfCantDelete = false;
						m_Import.KBObjectFinish -= OnKBObjectFinish;
						m_Import = BLServices.KnowledgeManager.PrepareImport(fileName, CustomerModel, mergeImportOptions);
						m_Import.KBObjectFinish += OnKBObjectFinish;
						importOK = m_Import.Import();
					}
					return importOK;
				}
				finally
				{
					// The temporary merge file is removed on success, failure and exception alike.
					if (File.Exists(fileName))
						File.Delete(fileName);
				}
			}
			catch
			{
				// Marks the run as failed so the finally block removes a version created here,
				// then rethrows the original exception.
				importOK = false;
				throw;
			}
			finally
			{
				// On success the customer version is linked to the new reference version in place
				// of the replaced one. On failure only a version created by this call is removed.
				// The early returns before refModel is set leave nothing to undo.
				if (importOK)
				{
					if (repModel != null)
						KBVersionHelper.RemoveRelatedVersion(CustomerModel.KBVersion, repModel.KBVersion);

					KBVersionHelper.AddRelatedVersion(CustomerModel.KBVersion, refModel.KBVersion);
				}
				else if (refModel != null)
				{
					if (versionCreated)
						KBVersionHelper.RemoveVersion(refModel.KBVersion);
				}

				CustomerModel = null;
			}
		}

		/// <summary>
		/// Skips silently when AutomaticBackup is off. Prints the progress line before checking for
		/// a KB user, so without a user the message appears but no version is frozen. A failed
		/// backup is reported to the common output and the import continues.
		/// </summary>
		private void Backup()
		{
			if (!Options.AutomaticBackup)
				return;

			Output.AddLine(Messages.CreatingBackup);

			if (Model.KB.User == null)
				return;

			try
			{
				KBVersionHelper.FreezeModel(Messages.AutomaticBackupVersionName, Messages.AutomaticBackupVersionDescription, CustomerModel.KBVersion, true);
			}
			catch (Exception ex)
			{
				CommonServices.Output.AddErrorLine(Messages.FormatFailCreatingBackup(ex.Message));

			}
		}

		/// <summary>
		/// Every lookup returns null, false or an empty sequence, and name resolution reports
		/// NoMatch, so the model behaves as one holding no objects.
		/// </summary>
		private class EmptyModelObjects : IKBModelObjects
		{
			IEnumerator<KBObject> IEnumerable<KBObject>.GetEnumerator()
			{
				yield break;
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				yield break;
			}

			KBObject IKBModelObjects.Get(EntityKey key)
			{
				return null;
			}

			KBObject IKBModelObjects.Get(Guid type, QualifiedName name)
			{
				return null;
			}

			KBObject IKBModelObjects.Get(string objNamespace, QualifiedName name)
			{
				return null;
			}

			KBObject IKBModelObjects.Get(Guid guid)
			{
				return null;
			}

			IEnumerable<KBObject> IKBModelObjects.GetAll()
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetAll(Guid type)
			{
				yield break;
			}

			bool IKBModelObjects.ResolveName(Module fromModule, Guid? type, string name, out ResolveResult result)
			{
				result = ResolveResult.NoMatch(type, name);
				return false;
			}

			bool IKBModelObjects.ResolveByTypeName(Module fromModule, IEnumerable<Guid> types, string name, out ResolveResult result)
			{
				result = ResolveResult.NoMatch(null, name);
				return false;
			}

			bool IKBModelObjects.ResolveName(Module fromModule, Guid? type, string name, out ResolveKeyResult result)
			{
				result = ResolveKeyResult.NoMatch(type, name);
				return false;
			}

			IEnumerable<KBObject> IKBModelObjects.GetByName(string @namespace, Guid? type, string name)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetByPartialName(Guid type, string partialName)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetByPartialName(IEnumerable<string> namespaces, string partialName)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetByPropertyValue(string propName, object propValue)
			{
				yield break;
			}

			bool IKBModelObjects.Exists(Guid type, int id)
			{
				return false;
			}

			bool IKBModelObjects.Exists(Guid type, QualifiedName name)
			{
				return false;
			}

			EntityKey IKBModelObjects.GetKey(Guid type, QualifiedName name)
			{
				return null;
			}

			EntityKey IKBModelObjects.GetKey(string objNamespace, QualifiedName name)
			{
				return null;
			}

			EntityKey IKBModelObjects.GetKey(Guid guid)
			{
				return null;
			}

			EntityKey IKBModelObjects.GetNextKey(EntityKey fromKey)
			{
				return null;
			}

			EntityKey IKBModelObjects.GetCompoundKey(EntityKey key)
			{
				return null;
			}

			EntityKey IKBModelObjects.GetRootCompoundKey(EntityKey key, Guid ofType)
			{
				return null;
			}

			KBObjectNameKey IKBModelObjects.GetName(EntityKey key)
			{
				return null;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeys()
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeys(Guid type)
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeysByName(string @namespace, Guid? type, string name)
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeys(DateTime fromTimestamp)
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeys(DateTime fromTimestamp, int count)
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeysDescending(DateTime fromTimestamp)
			{
				yield break;
			}

			IEnumerable<EntityKey> IKBModelObjects.GetKeysDescending(DateTime fromTimestamp, int count)
			{
				yield break;
			}

			/// <summary>
			/// Public rather than an explicit interface member, but like the rest it finds nothing.
			/// </summary>
			public EntityKey GetParentKey(EntityKey childKey)
			{
				return null;
			}

			IEnumerable<KBObject> IKBModelObjects.GetChildren(IKBObject parent)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetChildren(IKBObject parent, Guid type)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetAllChildren(IKBObject parent)
			{
				yield break;
			}

			bool IKBModelObjects.HasChildren(IKBObject parent)
			{
				return false;
			}

			KBObject IKBModelObjects.GetVersion(EntityKey key, int version)
			{
				return null;
			}

			KBObject IKBModelObjects.GetVersion(EntityKey key, DateTime timestamp, bool evenIfDeleted)
			{
				return null;
			}

			IEnumerable<KBObject> IKBModelObjects.GetVersions(EntityKey key)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetVersionsDesc(EntityKey key)
			{
				yield break;
			}

			Entity IKBModelObjects.GetEntity(Guid type, int id)
			{
				return null;
			}

			Entity IKBModelObjects.GetEntity(Guid guid)
			{
				return null;
			}

			IEnumerable<Entity> IKBModelObjects.GetEntities(Guid type, string name)
			{
				yield break;
			}

			IEnumerable<Entity> IKBModelObjects.GetAllEntities(Guid type)
			{
				yield break;
			}

			IEnumerable<KBObject> IKBModelObjects.GetByComposition(Guid type, Guid keysType, IEnumerable<int> keys)
			{
				yield break;
			}

			bool IKBModelObjects.GetPropertyValue<T>(EntityKey key, string propName, out T value)
			{
				// The out value is the type's default and the method reports that no value was
				// found.
				value = default(T);
				return false;
			}
		}

		/// <summary>
		/// Revisions cannot be created through this import; the method always throws.
		/// </summary>
		public override KBVersionRevision CreateRevision(string revisionName, string comments, Guid sender, string username)
		{
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Delegates to the current inner import, so the handler changes as Import replaces
		/// m_Import.
		/// </summary>
		public override bool HandleException(Exception ex)
		{
			return m_Import.HandleException(ex);
		}
	}
}
