/*
 * Performs three-way merges (a base plus left and right versions) and two-way merges of
 * knowledge-base objects, their parts, properties, categories, source lines and XML documents, and
 * merges whole models or versions. Object merges first try shortcuts where one side equals
 * another, then merge properties, the variables part, the other parts and the categories, stopping
 * as soon as the shared observer reports a conflict. Part merges go to a per-part-type helper
 * registry, with a built-in default helper that merges source text line by line and other parts as
 * XML. Model merges compute changed keys and renames, build merged objects lazily and export them
 * to a temporary XML file that is then imported into the target model. Conflicts the code cannot
 * solve are handed to an IMergeObserver, whose Conflicted and Canceled flags steer each caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Enumerable = System.Linq.Enumerable;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Events.Merge;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Generics;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Location;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Packages.Comparer.BL.Helpers;
using Jalnora.Packages.Comparer.BL.Model;
using Jalnora.Packages.Comparer.BL.Resources;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Helpers;
using Jalnora.Udm.Framework.Models;

namespace Jalnora.Packages.Comparer.BL.Services
{
	/// <summary>
	/// Holds two helper registries shared by every call on the instance; each access to them takes
	/// a lock on the dictionary itself, so registrations and lookups may run on different threads.
	/// </summary>
	public class MergeService : AbstractService, IMergeService
	{
		/// <summary>
		/// Maps a part type Guid to its merge helper; registering a Guid again replaces the earlier
		/// helper.
		/// </summary>
		private readonly IDictionary<Guid, IMergePartHelper> m_MergePartHelpers;
		private readonly IMergePartHelper m_DefaultPartHelper;
		/// <summary>
		/// Keys have the form "{object type Guid}::{property name}" and compare case-insensitively,
		/// so property names that differ only in case share one helper.
		/// </summary>
		private readonly IDictionary<string, IMergePropertyHelper> m_MergePropertyHelpers;

		public MergeService()
		{
			m_MergePartHelpers = new Dictionary<Guid, IMergePartHelper>();
			m_MergePropertyHelpers = new Dictionary<string, IMergePropertyHelper>(StringComparer.InvariantCultureIgnoreCase);
			// Must be created before the registrations below, because ThemeStylesPart is
			// registered with GetDefaultPartHelper(), which would otherwise return null and make
			// RegisterPartHelper throw ArgumentNullException.
			m_DefaultPartHelper = new DefaultPartHelper(this);

			RegisterPartHelper<WebFormPart>(new WebFormMergeHelper());
			RegisterPartHelper<ThemeStylesPart>(GetDefaultPartHelper());
			RegisterPartHelper<EventsPart>(new EventsMergeHelper());
		}

		public override Guid Id
		{
			get
			{
				return BLServicesGuid.SMergeService;
			}
		}

		protected override void OnUnload(EventArgs e)
		{
			// Only the part-helper registry is emptied here; property helpers stay registered.
			m_MergePartHelpers.Clear();
			base.OnUnload(e);
		}

		public KBObject MergeObjects(KBObject baseObj, KBObject leftObj, KBObject rightObj, KBModel targetModel)
		{
			return MergeObjects(baseObj, leftObj, rightObj, targetModel, null);
		}

		/// <summary>
		/// Returns a new object in targetModel holding the merge of left and right against base, or
		/// null when the observer ends up Conflicted. The finished event is raised only on the
		/// success path, not when null is returned.
		/// </summary>
		public KBObject MergeObjects(KBObject baseObj, KBObject leftObj, KBObject rightObj, KBModel targetModel, MergeObjectOptions options)
		{
			if (baseObj == null)
				throw new ArgumentNullException("baseObj");

			if (targetModel == null)
				throw new ArgumentNullException("targetModel");

			if (baseObj.Type != leftObj.Type)
				throw new GxException(Messages.InconsistentObjectTypes);

			if (baseObj.Type != rightObj.Type)
				throw new GxException(Messages.InconsistentObjectTypes);

			// Missing options and observer get defaults, and Conflicted is cleared so that a flag
			// left over from an earlier merge on a reused observer does not make this one return
			// null.
			if (options == null)
				options = new MergeObjectOptions();

			if (options.Observer == null)
				options.Observer = new MergeObserver();

			options.Observer.Conflicted = false;

			options.Observer.OnKBObjectMergeStarted(this, new KBObjectMergeStartedEventArgs(baseObj, leftObj, rightObj));

			// The result is a fresh instance of the left object's type in the target model, named
			// and identified after the base; only tables also take the left object's Id.
			KBObject mergedObj = leftObj.TypeDescriptor.CreateInstance(targetModel);
			if (leftObj.Type == ObjClass.Table)
				((IEntityInternals)mergedObj).SetId(leftObj.Id);
			mergedObj.Name = baseObj.Name;
			mergedObj.Guid = baseObj.Guid;

			// Each flag in AvoidComparison switches off one shortcut below: KeepLeft disables the
			// base-equals-left test, KeepRight the base-equals-right test, and MergeEqual the
			// left-equals-right test, forcing a full merge instead.
			bool mergeLeft = !((options.AvoidComparison & MergeObjectOptions.AvoidBehavior.KeepLeft) == MergeObjectOptions.AvoidBehavior.KeepLeft);
			bool mergeRight = !((options.AvoidComparison & MergeObjectOptions.AvoidBehavior.KeepRight) == MergeObjectOptions.AvoidBehavior.KeepRight);
			bool mergeEqual = !((options.AvoidComparison & MergeObjectOptions.AvoidBehavior.MergeEqual) == MergeObjectOptions.AvoidBehavior.MergeEqual);

			// Shortcuts in order: if left is unchanged from base, the right side wins; if right is
			// unchanged, left wins; if both made the same change, left is taken. For example
			// base=A, left=A, right=B yields a copy of B.
			if (mergeLeft && BLServices.Comparer.AreEqualInContent(baseObj, leftObj))
			{
				// CopyKBObject afterwards sets the Guid to the copied side's Guid, overriding the
				// base Guid assigned above.
				CopyKBObject(rightObj, mergedObj);
			}
			else if (mergeRight && BLServices.Comparer.AreEqualInContent(baseObj, rightObj))
			{
				CopyKBObject(leftObj, mergedObj);
			}
			else if (mergeEqual && BLServices.Comparer.AreEqualInContent(leftObj, rightObj))
			{
				CopyKBObject(leftObj, mergedObj);
			}
			else
			{
				// Full merge runs in a fixed order (properties, then variables, then the remaining
				// parts, then categories) and checks Conflicted after each step so that no later
				// step runs on a conflicted object.
				MergeProperties(baseObj.Type, baseObj, leftObj, rightObj, mergedObj, options.Observer, null);

				if (options.Observer.Conflicted)
					return null;

				// The variables part is merged ahead of the other parts, and the loop below skips
				// it so it is not merged twice.
				if (mergedObj.TypeDescriptor.Parts.Contains(PartType.Variables))
				{
					VariablesPart baseVariablesPart = baseObj.Parts.Get<VariablesPart>();
					VariablesPart leftVariablesPart = leftObj.Parts.Get<VariablesPart>();
					VariablesPart rightVariablesPart = rightObj.Parts.Get<VariablesPart>();
					MergeParts(baseVariablesPart, leftVariablesPart, rightVariablesPart, mergedObj, options);

					if (options.Observer.Conflicted)
						return null;
				}

				foreach (KBObjectPart basePart in baseObj.Parts)
				{
					// Virtual parts and parts the comparer says not to compare are skipped; the
					// left and right parts are looked up by the base part's type.
					if (!basePart.IsVirtualPart() && !(basePart is VariablesPart) && BLServices.Comparer.ShouldComparePart(baseObj.Type, basePart.Type))
					{
						KBObjectPart leftPart = leftObj.Parts[basePart.Type];
						KBObjectPart rightPart = rightObj.Parts[basePart.Type];
						MergeParts(basePart, leftPart, rightPart, mergedObj, options);

						if (options.Observer.Conflicted)
							return null;
					}
				}

				MergeCategories(baseObj, leftObj, rightObj, mergedObj);

				if (options.Observer.Conflicted)
					return null;

				// The merged object's cached XPath document is dropped so later readers rebuild it
				// from the merged content.
				XPathDocBuilder.RemoveFromCache(mergedObj);
			}

			options.Observer.OnKBObjectMergeFinished(this, new KBObjectMergeFinishedEventArgs(baseObj, leftObj, rightObj, mergedObj));
			return mergedObj;
		}

		public KBObject MergeObjects(KBObject leftObj, KBObject rightObj, KBModel targetModel, bool ignoreConflicts)
		{
			return MergeObjects(leftObj, rightObj, targetModel, ignoreConflicts, null);
		}

		/// <summary>
		/// Two-way merge with no base: equal objects are copied from left, otherwise the variables
		/// part and then every other non-virtual part is merged pairwise. The result takes the left
		/// object's name and Guid and is returned without checking Conflicted.
		/// </summary>
		public KBObject MergeObjects(KBObject leftObj, KBObject rightObj, KBModel targetModel, bool ignoreConflicts, IMergeObserver observer)
		{
			if (targetModel == null)
				throw new ArgumentNullException("targetModel");

			if (leftObj.Type != rightObj.Type)
				throw new GxException(Messages.InconsistentObjectTypes);

			// Without an explicit observer, ignoreConflicts picks an IgnoreConflictsObserver,
			// otherwise a plain MergeObserver.
			if (observer == null)
				observer = ignoreConflicts ? new IgnoreConflictsObserver() : (IMergeObserver)new MergeObserver();

			KBObject mergedObj = leftObj.TypeDescriptor.CreateInstance(targetModel);
			mergedObj.Name = leftObj.Name;
			mergedObj.Guid = leftObj.Guid;

			if (BLServices.Comparer.AreEqualInContent(leftObj, rightObj))
			{
				CopyKBObject(leftObj, mergedObj);
			}
			else
			{
				if (mergedObj.TypeDescriptor.Parts.Contains(PartType.Variables))
				{
					VariablesPart leftVariablesPart = leftObj.Parts.Get<VariablesPart>();
					VariablesPart rightVariablesPart = rightObj.Parts.Get<VariablesPart>();
					MergeParts(leftVariablesPart, rightVariablesPart, mergedObj, ignoreConflicts, observer);
				}

				// Unlike the three-way overload, parts are not filtered through ShouldComparePart
				// here.
				foreach (KBObjectPart leftPart in leftObj.Parts)
				{
					if (!leftPart.IsVirtualPart() && !(leftPart is VariablesPart))
					{
						KBObjectPart rightPart = rightObj.Parts[leftPart.Type];
						MergeParts(leftPart, rightPart, mergedObj, ignoreConflicts, observer);
					}
				}

				XPathDocBuilder.RemoveFromCache(mergedObj);
			}

			return mergedObj;
		}

		public void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj)
		{
			MergeParts(basePart, leftPart, rightPart, targetObj, null);
		}

		/// <summary>
		/// Merges one part into the part of the same type on targetObj. Parts that are virtual or
		/// excluded from comparison are left untouched without error, even when left or right is of
		/// a different type.
		/// </summary>
		public void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, MergeObjectOptions options)
		{
			if (basePart == null)
				throw new ArgumentNullException("basePart");

			if (targetObj == null)
				throw new ArgumentNullException("targetObj");

			if (basePart.IsVirtualPart() || !BLServices.Comparer.ShouldComparePart(basePart.KBObject.Type, basePart.Type))
				return;

			if (basePart.Type != leftPart.Type)
				throw new GxException(Messages.InconsistentPartTypes);

			if (basePart.Type != rightPart.Type)
				throw new GxException(Messages.InconsistentPartTypes);

			if (options == null)
				options = new MergeObjectOptions();

			if (options.Observer == null)
				options.Observer = new MergeObserver();

			// Same shortcut order as for whole objects, compared without the extra flag (false);
			// the target part is found by the left part's type, which the checks above keep equal
			// to the base type.
			if (BLServices.Comparer.AreEqualInContent(basePart, leftPart, false))
			{
				CopyKBObjectPart(rightPart, targetObj.Parts[leftPart.Type], options.Observer);
				return;
			}

			if (BLServices.Comparer.AreEqualInContent(basePart, rightPart, false))
			{
				CopyKBObjectPart(leftPart, targetObj.Parts[leftPart.Type], options.Observer);
				return;
			}

			if (BLServices.Comparer.AreEqualInContent(leftPart, rightPart, false))
			{
				CopyKBObjectPart(leftPart, targetObj.Parts[leftPart.Type], options.Observer);
				return;
			}

			Guid partGuid = leftPart.Type;
			try
			{
				// A helper exception is logged, marks the observer Conflicted and is rethrown to
				// the caller.
				IMergePartHelper partHelper = GetPartHelper(partGuid);
				if (partHelper != null)
				{
					partHelper.MergeParts(basePart, leftPart, rightPart, targetObj, options.Observer);
					return;
				}
			}
			catch (Exception ex)
			{
				ExceptionManager.LogException(ex);
				options.Observer.Conflicted = true;
				throw;
			}

			// Reached only when GetPartHelper returned null, which happens when the comparer
			// service owns a helper for this part type; the observer then decides the result.
			ResolvePartConflict(basePart, leftPart, rightPart, targetObj, options.Observer);
		}

		public bool MergeVersions(KBVersion frozenReference, KBVersion developmentTarget, KBVersion developmentSource, MergeVersionOptions options)
		{
			// An unfrozen reference is rejected only if it is visible; an unfrozen hidden version
			// passes this check.
			if (!frozenReference.IsFrozen && frozenReference.Visible)
				throw new ArgumentException("frozenReference must be a frozen version", "frozenReference");

			if (!developmentTarget.IsBranch)
				throw new ArgumentException("developmentTarget must be a development version", "developmentTarget");

			if (!developmentSource.IsBranch)
				throw new ArgumentException("developmentSource must be a development version", "developmentSource");

			if (developmentTarget == developmentSource)
				throw new InvalidOperationException("Source and Target cannot be same version");

			if (options == null)
				options = new MergeVersionOptions();

			OutputFilter output = new OutputFilter(options.OutputLevel);

			// A failed backup is only written to the output; the merge still goes ahead.
			if (options.CreateBackup)
			{
				try
				{
					output.AddText("Creating backup...");
					KBVersionHelper.BackupVersion(developmentTarget, Messages.AutomaticBackupVersionName, Messages.AutomaticBackupVersionDescription);
					output.AddLine("Success");
				}
				catch (Exception ex)
				{
					output.AddLine("Failed: " + ex.Message);
				}
			}

			KBModel refModel = frozenReference.ModelVersion;
			KBModel tgtModel = developmentTarget.ModelVersion;
			KBModel srcModel = developmentSource.ModelVersion;
			return MergeModels(refModel, tgtModel, srcModel, options);
		}

		public bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel)
		{
			return MergeModels(refModel, tgtModel, srcModel, null);
		}

		/// <summary>
		/// Exports the merge to a randomly named .xml file in the temp folder and imports it into
		/// tgtModel with full overwrite; returns false when the export step reports failure.
		/// </summary>
		public bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel, MergeModelOptions options)
		{
			if (options == null)
				options = new MergeModelOptions();

			string filename = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(Path.GetRandomFileName()) + ".xml");
			try
			{
				if (MergeModels(refModel, tgtModel, srcModel, options, filename))
				{
					ImportOptions importOptions = ImportOptions.FullOverwrite;
					// Model-level properties are imported only when MergeModelProperties is set,
					// matching whether the export included the model entity.
					importOptions.SetPropertyValue("ImportKBInformation", options.MergeModelProperties);
					importOptions.FailIfCantDelete = false;
					importOptions.OutputLevel = options.OutputLevel;
					importOptions.AllowMissingCategories = false;
					return BLServices.KnowledgeManager.ImportFile(filename, tgtModel, importOptions);
				}
			}
			finally
			{
				// The temporary file is removed on every exit path, including exceptions from
				// export or import.
				if (File.Exists(filename))
					File.Delete(filename);
			}

			return false;
		}

		/// <summary>
		/// Computes what changed from refModel to srcModel and to tgtModel, collects renames, and
		/// exports the merged objects plus delete actions into filename. Returns false if the merge
		/// is canceled.
		/// </summary>
		public bool MergeModels(KBModel refModel, KBModel tgtModel, KBModel srcModel, MergeModelOptions options, string filename)
		{
			if (options.Observer == null)
				options.Observer = new IgnoreConflictsObserver();

			// Keyed by entity key, holds the latest renamed entity seen for that key; source
			// changes are recorded first and target changes may then replace or cancel them.
			IDictionary<EntityKey, Entity> renames = new Dictionary<EntityKey, Entity>();
			KnowledgeBase refKb = refModel.KB;

			ICollection<KeyValuePair<EntityKey, NodeType>> nodeTypes = new LinkedArrayList<KeyValuePair<EntityKey, NodeType>>();

			if (options.ReferenceToSourceItems == null)
			{
				// Source-side statuses include new items; the target-side query below leaves New
				// out of its computed set.
				options.ReferenceToSourceItems = refKb.GetKeysStatusBetweenModels(refModel, srcModel, Jalnora.Udm.Architecture.Common.KeyStatus.RenamedInNewer | Jalnora.Udm.Architecture.Common.KeyStatus.Modified | Jalnora.Udm.Architecture.Common.KeyStatus.New);
			}

			foreach (KeyValuePair<EntityKey, NodeType> pair in options.ReferenceToSourceItems)
			{
				// Keys whose type has no KB object descriptor are kept as-is, whatever their
				// status, with no timestamp or rename handling.
				if (PackageManager.Manager.GetKBObjectDescriptor(pair.Key.Type) == null)
				{
					nodeTypes.Add(pair);
					continue;
				}

				if (pair.Value != NodeType.Deleted)
				{
					KBObject srcObj = srcModel.Objects.Get(pair.Key);

					// Objects older than SinceDate are skipped before being added to nodeTypes, so
					// they are neither exported nor merged; deleted keys never reach this check.
					if (srcObj.Timestamp < options.SinceDate)
						continue;

					switch (pair.Value)
					{
						case NodeType.None:
							continue;
						case NodeType.New:
							AddNamedObject(pair.Key, renames, srcObj);
							break;
						case NodeType.Modified:
							KBObjectNameKey nameKey = refModel.Objects.GetName(pair.Key);

							// A modified object counts as renamed when its name in the source
							// differs from its name in the reference model.
							if (nameKey.ObjectName != srcObj.Name)
								AddNamedObject(pair.Key, renames, srcObj);
							break;
					}
				}
				nodeTypes.Add(pair);
			}

			if (options.ReferenceToTargetItems == null)
			{
				options.ReferenceToTargetItems = refKb.GetKeysStatusBetweenModels(refModel, tgtModel, Jalnora.Udm.Architecture.Common.KeyStatus.RenamedInNewer | Jalnora.Udm.Architecture.Common.KeyStatus.Modified);
			}

			// The target loop only feeds the rename map; target-side changes are not added to
			// nodeTypes.
			foreach (KeyValuePair<EntityKey, NodeType> pair in options.ReferenceToTargetItems)
			{
				if (PackageManager.Manager.GetKBObjectDescriptor(pair.Key.Type) == null)
					continue;

				KBObject tgtObj = tgtModel.Objects.Get(pair.Key);

				if (pair.Value == NodeType.New)
				{
					AddNamedObject(pair.Key, renames, tgtObj);
					continue;
				}

				KBObjectNameKey nameKey = refModel.Objects.GetName(pair.Key);

				if (nameKey.ObjectName != tgtObj.Name)
					AddNamedObject(pair.Key, renames, tgtObj);
			}

			// Two projections of the rename map: the new name per key and the module key per key
			// (EntityKey.Empty for objects with global names or in the root module).
			IDictionary<EntityKey, string> entityRenames = renames.ToDictionary(pair => pair.Key, pair => pair.Value.Name);
			IDictionary<EntityKey, EntityKey> modules = renames.ToDictionary(pair => pair.Key, pair => GetModuleKey(pair.Value));
			KBModel fakeModel = CreateFakeModel(tgtModel, entityRenames, modules);
			IKmwAction dltAction = BLServices.KnowledgeManager.GetAction("Delete");
			// Delete actions are built only for keys marked Deleted and only when a "Delete"
			// action is available; otherwise the export carries no deletions.
			List<ExportAction> deletions = dltAction != null
				? nodeTypes.Where(pair => pair.Value == NodeType.Deleted).Select(pair => SetupDeleteAction(refModel, pair.Key, dltAction)).ToList()
				: new List<ExportAction>();

			try
			{
				ExportOptions exportOptions = ExportOptions.Default;
				exportOptions.References = DependenciesTypes.None;
				exportOptions.IncludeGeneXusMessages = true;
				exportOptions.OutputLevel = options.OutputLevel;

				IEnumerable<Entity> models = Enumerable.Empty<Entity>();
				if (options.MergeModelProperties)
				{
					// The model entity itself is exported only when model properties are being
					// merged.
					models = Enumerable.Repeat<Entity>(fakeModel, 1);
				}

				exportOptions.SerializationMode = Jalnora.Architecture.Common.Objects.SerializationMode.XmlExport | SerializationMode.IncludeNonExportable;

				// GetMergedObjects is an iterator, so merging happens while Export enumerates it;
				// a CancelOpenException it throws therefore surfaces here and turns into false.
				// ModelAsKBObjectHelper wrappers are unwrapped to their inner model before export.
				return BLServices.KnowledgeManager.Export(fakeModel, GetMergedObjects(refModel, srcModel, tgtModel, fakeModel, entityRenames, modules, nodeTypes, options).Select<KBObject, Entity>(
					toExport => toExport is ModelAsKBObjectHelper ? (Entity)((ModelAsKBObjectHelper)(object)toExport).InnerModel : toExport
				).Concat(models), deletions, filename, exportOptions);
			}
			catch (CancelOpenException)
			{
				return false;
			}
		}

		/// <summary>
		/// Returns EntityKey.Empty for non-objects, objects using global names and objects in the
		/// root module, otherwise the owning module's key.
		/// </summary>
		private static EntityKey GetModuleKey(Entity entity)
		{
			KBObject obj = entity as KBObject;
			if (obj == null || obj.UsesGlobalName() || obj.Module.IsRoot)
				return EntityKey.Empty;

			return obj.Module.Key;
		}

		/// <summary>
		/// Lazily yields the objects to export. A first pass yields objects whose outcome is clear
		/// and queues the rest; a second pass runs full three-way merges on the queued keys. Items
		/// are pulled one at a time by the caller.
		/// </summary>
		private IEnumerable<KBObject> GetMergedObjects(KBModel refModel, KBModel srcModel, KBModel tgtModel, KBModel fakeModel, IDictionary<EntityKey, string> renames, IDictionary<EntityKey, EntityKey> modules, IEnumerable<KeyValuePair<EntityKey, NodeType>> status, MergeModelOptions options)
		{
			List<KeyValuePair<EntityKey, NodeType>> toMergeItems = new List<KeyValuePair<EntityKey, NodeType>>();

			// Reference, source and target are each cloned with the same rename and module maps,
			// so objects from the three models are compared under the same names.
			KBModel fakeRefModel = CreateFakeModel(refModel, renames, modules);
			KBModel fakeSrcModel = CreateFakeModel(srcModel, renames, modules);
			KBModel fakeTgtModel = CreateFakeModel(tgtModel, renames, modules);
			KBModel mergeModel = fakeModel.Clone();
			IKBModelObjects objects = fakeModel.Objects;
			MergeModelObjects mergeObjectsFactory = new MergeModelObjects(fakeModel);
			// Both the merge model and fakeModel are switched to one MergeModelObjects instance,
			// and the original object collection is pointed at the merge model as its object
			// factory.
			mergeModel.Objects = mergeObjectsFactory;
			((IKBModelObjectsConfiguration)objects).SetObjectFactoryModel(mergeModel);
			fakeModel.Objects = mergeObjectsFactory;

			if (options.MergeModelProperties)
				MergeProperties(EntityType.BuiltInType.Model, fakeRefModel, fakeTgtModel, fakeSrcModel, fakeModel, options.Observer, new HashSet<string>(GetModelIgnoreProps()));

			foreach (KeyValuePair<EntityKey, NodeType> pair in status)
			{
				if (pair.Value == NodeType.Deleted)
					continue;

				KBObject refObj;
				KBObject srcObj;
				KBObject tgtObj;
				GetFakeObjects(fakeSrcModel, fakeTgtModel, fakeRefModel, srcModel, tgtModel, refModel, pair, options, out refObj, out srcObj, out tgtObj);
				// Missing in target: new in both source and reference means a source addition,
				// which is yielded and registered as merged; present in reference means the target
				// removed it, and nothing is yielded.
				if (tgtObj == null)
				{
					if (refObj == null)
					{
						options.Observer.OnAvoidedMerge(this, new KBObjectEventArgs(srcObj));
						yield return srcObj;
						mergeObjectsFactory.AddMergedObject(srcObj);
					}
					continue;
				}

				// Without a reference object an empty instance of the target's type stands in,
				// carrying the source name and Guid and the target's parent, so every comparison
				// below has a base.
				if (refObj == null)
				{
					refObj = tgtObj.TypeDescriptor.CreateInstance(fakeModel);
					refObj.Name = srcObj.Name;
					refObj.Guid = srcObj.Guid;
					refObj.ParentKey = tgtObj.ParentKey;
				}

				// ref==src means only the target changed, and src==tgt means both agree; in both
				// cases the object is yielded only when renamed, so the rename gets exported.
				// ref==tgt means only the source changed and the source object is yielded. For
				// example ref=A, tgt=A, src=B yields B.
				if (BLServices.Comparer.AreEqualInContent(refObj, srcObj))
				{
					options.Observer.OnAvoidedMerge(this, new KBObjectEventArgs(tgtObj));
					if (renames.ContainsKey(pair.Key))
						yield return tgtObj;
				}
				else if (BLServices.Comparer.AreEqualInContent(srcObj, tgtObj))
				{
					options.Observer.OnAvoidedMerge(this, new KBObjectEventArgs(srcObj));
					if (renames.ContainsKey(pair.Key))
						yield return srcObj;
				}
				else if(BLServices.Comparer.AreEqualInContent(refObj, tgtObj))
				{ 
					options.Observer.OnAvoidedMerge(this, new KBObjectEventArgs(srcObj));
					yield return srcObj;
				}
				else
				{
					toMergeItems.Add(pair);
				}
			}

			OutputFilter output = new OutputFilter(options.OutputLevel);
			foreach (KeyValuePair<EntityKey, NodeType> pair in toMergeItems)
			{
				KBObject refObj;
				KBObject srcObj;
				KBObject tgtObj;
				// Objects are fetched again for each queued key rather than kept from the first
				// pass.
				GetFakeObjects(fakeSrcModel, fakeTgtModel, fakeRefModel, srcModel, tgtModel, refModel, pair, options, out refObj, out srcObj, out tgtObj);
				if (refObj == null)
				{
					refObj = tgtObj.TypeDescriptor.CreateInstance(fakeModel);
					refObj.Name = srcObj.Name;
					refObj.Guid = srcObj.Guid;
					refObj.ParentKey = tgtObj.ParentKey;
				}

				KBObject mrgObj;

				try
				{
					// The target plays the left side and the source the right side of the
					// three-way merge.
					mrgObj = MergeObjects(refObj, tgtObj, srcObj, fakeModel, options);

					// Canceled wins over Conflicted; a conflict or an exception exports the source
					// object unchanged and records an error, while a clean merge records an
					// information message.
					if (options.Observer.Canceled)
					{
						mrgObj = null;
					}
					else if (options.Observer.Conflicted)
					{
						mrgObj = srcObj;
						AddOutput(Jalnora.Architecture.Common.Resources.Messages.FormatConflictInObjectMustBeSolvedManually(tgtObj.GetFullName()), tgtObj, srcObj, MessageLevel.Error, output);
					}
					else if (mrgObj != null)
					{
						AddOutput(Jalnora.Architecture.Common.Resources.Messages.FormatConflictInObjectResolvedWithMerge(tgtObj.GetFullName()), tgtObj, srcObj, MessageLevel.Information, output);
					}
				}
				catch
				{
					mrgObj = srcObj;
					AddOutput(Jalnora.Architecture.Common.Resources.Messages.FormatConflictInObjectMustBeSolvedManually(tgtObj.GetFullName()), tgtObj, srcObj, MessageLevel.Error, output);
				}

				// A null result here only comes from cancellation and aborts the whole export.
				if (mrgObj == null)
					throw new CancelOpenException();

				yield return mrgObj;
			}
		}

		/// <summary>
		/// Finds the reference, source and target versions of one key in the cloned models and pins
		/// each found object's SpecificVersion to the version id from the matching real model.
		/// </summary>
		private void GetFakeObjects(KBModel fakeSrcModel, KBModel fakeTgtModel, KBModel fakeRefModel, KBModel srcModel, KBModel tgtModel, KBModel refModel, KeyValuePair<EntityKey, NodeType> pair, MergeModelOptions options, out KBObject refObj, out KBObject srcObj, out KBObject tgtObj)
		{
			// Model keys are looked up among the supplied model maps by Id and wrapped as KB
			// objects instead of coming from the cloned models.
			if (pair.Key.Type == EntityType.BuiltInType.Model)
			{
				srcObj = options.ReferenceToSourceModels.First(modelPair => modelPair.Key == pair.Key.Id).Value.GetAs<KBObject>();
				((ModelAsKBObjectHelper)(object)srcObj).SetId(pair.Key.Id);
			}
			else
			{
				srcObj = fakeSrcModel.Objects.Get(pair.Key);
				((IEntityInternals)srcObj).SpecificVersion = srcModel.Objects.Get(pair.Key).VersionId;
			}

			// Tables are matched across models by the attribute keys of their primary key, not by
			// entity key; either side may come back null.
			if (srcObj.Type == ObjClass.Table)
			{
				var key = ((CaldaTro.Common.Objects.Table)(object)srcObj).TableStructure.PrimaryKey.Select(att => att.Attribute.Key).ToList();
				tgtObj = CaldaTro.Common.Objects.Table.GetWithKey(fakeTgtModel, key);
				refObj = CaldaTro.Common.Objects.Table.GetWithKey(fakeRefModel, key);

				if (tgtObj != null)
					((IEntityInternals)tgtObj).SpecificVersion = CaldaTro.Common.Objects.Table.GetWithKey(tgtModel, key).VersionId;

				if (refObj != null)
					((IEntityInternals)refObj).SpecificVersion = CaldaTro.Common.Objects.Table.GetWithKey(refModel, key).VersionId;
			}
			else if (srcObj.Type == EntityType.BuiltInType.Model)
			{
				// For a model key the reference comes from ReferenceToTargetModels and the target
				// from ReferenceModels, the latter only when the key is Modified.
				tgtObj = null;
				refObj = null;

				KeyValuePair<int, KBModel> model = options.ReferenceToTargetModels.FirstOrDefault(environment => environment.Key == pair.Key.Id);

				if (model.Value != null)
				{
					refObj = model.Value.GetAs<KBObject>();
					((ModelAsKBObjectHelper)(object)refObj).SetId(pair.Key.Id);
				}

				if (pair.Value == NodeType.Modified)
				{
					tgtObj = options.ReferenceModels.FirstOrDefault(environment => environment.Key == pair.Key.Id).Value.GetAs<KBObject>();
					((ModelAsKBObjectHelper)(object)tgtObj).SetId(pair.Key.Id);
				}
			}
			else
			{
				tgtObj = fakeTgtModel.Objects.Get(srcObj.Key);

				if (tgtObj != null)
					((IEntityInternals)tgtObj).SpecificVersion = tgtModel.Objects.Get(pair.Key).VersionId;

				refObj = pair.Value == NodeType.New ? null : fakeRefModel.Objects.Get(srcObj.Key);

				if (refObj != null)
					((IEntityInternals)refObj).SpecificVersion = refModel.Objects.Get(pair.Key).VersionId;
			}
		}

		/// <summary>
		/// Model property names excluded when model properties are merged.
		/// </summary>
		private static IEnumerable<string> GetModelIgnoreProps()
		{
			yield return "name";
			yield return "description";
			yield return "user";
			yield return "type";
			yield return "ATTNAME_LEN";
			yield return "OBJNAME_LEN";
			yield return "TBLNAME_LEN";
		}

		private static ExportAction SetupDeleteAction(KBModel model, EntityKey key, IKmwAction dltAction)
		{
			ExportAction action = dltAction.CreateAction();
			action["Type"] = key.Type;
			// Model keys take their Guid from the KB's model list, all other keys from the
			// reference model's objects.
			action["Guid"] = (key.Type != EntityType.BuiltInType.Model ? (Entity)model.Objects.Get(key) : model.KB.GetModel(key)).Guid;
			return action;
		}

		/// <summary>
		/// Records obj as the renamed entity for objKey, or drops the entry when obj has the same
		/// name as the one already recorded. For example source renames A to B and target renames A
		/// to C: the entry ends as the target object named C; if both rename A to B the entry is
		/// removed.
		/// </summary>
		private static void AddNamedObject(EntityKey objKey, IDictionary<EntityKey, Entity> namedEntities, KBObject obj)
		{
			Entity named;
			// A second SDT for the same key has its levels matched against the first one so that
			// renamed sub-levels are recorded too.
			if (objKey.Type == ObjClass.SDT && namedEntities.TryGetValue(objKey, out named))
			{
				SDT namedSdt = (SDT)named;
				SDT objSdt = (SDT)obj;

				SDTLevel namedRoot = namedSdt.SDTStructure.Root;
				SDTLevel objRoot = objSdt.SDTStructure.Root;
				FixNamedLevels(namedRoot, objRoot, namedEntities);
			}

			Entity dictEntity;
			if (namedEntities.TryGetValue(objKey, out dictEntity) && obj.Name == dictEntity.Name)
			{
				namedEntities.Remove(objKey);
			}
			else
			{
				namedEntities[objKey] = obj;
			}
		}

		/// <summary>
		/// Pairs sub-levels of oldLvl with those of newLvl, first by name and otherwise by
		/// identical child-name composition, records each pair in namedEntities and recurses into
		/// it. New levels left unpaired are recorded as themselves.
		/// </summary>
		private static void FixNamedLevels(IInternalStructureItem oldLvl, IInternalStructureItem newLvl, IDictionary<EntityKey, Entity> namedEntities)
		{
			//First we have to create search helpers to make the search faster and automatically accurate
			IDictionary<string, SDTLevel> levelsByName = new Dictionary<string, SDTLevel>();
			// Groups unmatched new levels by composition key; a queue keeps sibling order so that
			// several levels with the same composition are handed out first come, first served.
			IDictionary<string, Queue<SDTLevel>> levelsByComposition = new Dictionary<string, Queue<SDTLevel>>();

			foreach (IStructureItem newItem in newLvl.Items)
			{
				if (!(newItem is SDTLevel))
					continue;

				SDTLevel newSubLevel = (SDTLevel)newItem;
				// Dictionary.Add throws if two sibling levels share a name.
				levelsByName.Add(newItem.Name, newSubLevel);
				string key = GetCompositionKey(newSubLevel);
				Queue<SDTLevel> levelQueue;
				if (!levelsByComposition.TryGetValue(key, out levelQueue))
				{
					levelQueue = new Queue<SDTLevel>();
					levelsByComposition.Add(key, levelQueue);
				}

				levelQueue.Enqueue(newSubLevel);
			}

			// Only SDTLevel items take part; plain items at the same depth are ignored.
			foreach (IStructureItem oldItem in oldLvl.Items)
			{
				if (!(oldItem is SDTLevel))
					continue;

				SDTLevel oldSubLvl = (SDTLevel)oldItem;
				SDTLevel newSubLvl;
				if (levelsByName.TryGetValue(oldSubLvl.Name, out newSubLvl))
				{
					string compKey = GetCompositionKey(newSubLvl);
					Queue<SDTLevel> levelWithComposition = levelsByComposition[compKey];
					FixMatchedSubLevel(levelsByName, levelsByComposition, levelWithComposition, oldSubLvl, newSubLvl, compKey, namedEntities);
				}
				else
				{
					string compKey = GetCompositionKey(oldSubLvl);
					Queue<SDTLevel> levelWithComposition;
					if (levelsByComposition.TryGetValue(compKey, out levelWithComposition))
					{
						newSubLvl = levelWithComposition.Peek();
						FixMatchedSubLevel(levelsByName, levelsByComposition, levelWithComposition, oldSubLvl, newSubLvl, compKey, namedEntities);
					}
				}
			}

			// Whatever is still in the name map was never paired and is recorded under its own
			// key.
			foreach (SDTLevel left in levelsByName.Values)
			{
				namedEntities[left.ItemEntity.Key] = left.ItemEntity;
			}
		}

		/// <summary>
		/// Removes newSubLvl from both lookup maps so it cannot be paired twice, maps the old
		/// level's entity key to the new level's entity and recurses into the pair.
		/// </summary>
		private static void FixMatchedSubLevel(IDictionary<string, SDTLevel> newSubLevels, IDictionary<string, Queue<SDTLevel>> byComposition, Queue<SDTLevel> levelWithComposition, SDTLevel oldSubLvl, SDTLevel newSubLvl, string compKey, IDictionary<EntityKey, Entity> namedEntities)
		{
			// Rotates the queue once through its original length, putting back every entry except
			// newSubLvl, which drops that level while keeping the others in order.
			int queuedCount = levelWithComposition.Count;
			for (int i = 0; i < queuedCount; i++)
			{
				SDTLevel queued = levelWithComposition.Dequeue();
				if (!object.ReferenceEquals(queued, newSubLvl))
					levelWithComposition.Enqueue(queued);
			}
			if (levelWithComposition.Count == 0)
				byComposition.Remove(compKey);
			newSubLevels.Remove(newSubLvl.Name);
			namedEntities[oldSubLvl.ItemEntity.Key] = newSubLvl.ItemEntity;
			FixNamedLevels(oldSubLvl, newSubLvl, namedEntities);
		}

		/// <summary>
		/// Concatenates child names with "::" before each; a level with items Id and Name gives
		/// "::Id::Name", and an empty level gives an empty string.
		/// </summary>
		private static string GetCompositionKey(IInternalStructureItem level)
		{
			StringBuilder keyBuilder = new StringBuilder();
			foreach (IStructureItem item in level.Items)
			{
				keyBuilder.Append("::").Append(item.Name);
			}
			return keyBuilder.ToString();
		}

		public void MergeParts(KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, bool ignoreConflicts)
		{
			MergeParts(leftPart, rightPart, targetObj, ignoreConflicts, null);
		}

		/// <summary>
		/// Two-way part merge: equal parts copy left; otherwise the diff is accepted only if
		/// RemarkNodes clears it, and the left and right XML are then combined and imported into
		/// the target part.
		/// </summary>
		public void MergeParts(KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, bool ignoreConflicts, IMergeObserver observer)
		{
			if (targetObj == null)
				throw new ArgumentNullException("targetObj");

			if (leftPart.Type != rightPart.Type)
				throw new GxException(Messages.InconsistentPartTypes);

			if (observer == null)
				observer = ignoreConflicts ? (IMergeObserver)new IgnoreConflictsObserver() : new MergeObserver();

			KBObjectPart targetPart = targetObj.Parts[leftPart.Type];

			if (BLServices.Comparer.AreEqualInContent(leftPart, rightPart, false))
			{
				CopyKBObjectPart(leftPart, targetPart, observer);
				return;
			}

			DiffNodes diffResult;
			// The diff script is produced into diffResult and then edited in place by RemarkNodes
			// before being applied.
			BLServices.Comparer.CompareParts(leftPart, rightPart, new ComparePartOptions(false, true), out diffResult);

			if (RemarkNodes(diffResult, ignoreConflicts))
			{
				XPathDocument leftXmlDoc = XPathDocBuilder.BuildPart(leftPart, false);
				XPathDocument rightXmlDoc = XPathDocBuilder.BuildPart(rightPart, false);
				XPathDocument mergedDoc = XmlMergeHelper.ApplyChanges(leftXmlDoc, rightXmlDoc, diffResult);

				XPathNavigator partNav = mergedDoc.CreateNavigator();

				XPathDocBuilder.RemoveFromCache(targetPart);
				OutputMessages output = new OutputMessages();
				BLServices.KnowledgeManager.ImportInPart(partNav.ReadSubtree(), targetPart, output);

				// Import errors are raised as a GxException carrying the full output text.
				if (output.HasErrors)
					throw new GxException(output.FullText);
			}
			else
				ResolvePartConflict(null, leftPart, rightPart, targetObj, observer);
		}

		/// <summary>
		/// Lets the observer choose the content; unless it flags a conflict, the chosen e.Result
		/// part is copied into the target part of the left part's type.
		/// </summary>
		private void ResolvePartConflict(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer)
		{
			PartConflictFoundEventArgs e = new PartConflictFoundEventArgs(basePart, leftPart, rightPart);
			observer.OnPartConflictFound(this, e);
			if (!observer.Conflicted)
				CopyKBObjectPart(e.Result, targetObj.Parts[leftPart.Type], observer);
		}

		public IList<string> Merge(IList<string> baseLines, IList<string> leftLines, IList<string> rightLines)
		{
			return Merge(baseLines, leftLines, rightLines, null);
		}

		/// <summary>
		/// Merges lists of lines; returns the merged lines, the observer's result when
		/// SourceMergeHelper gives null, or null if the observer marks a conflict.
		/// </summary>
		public IList<string> Merge(IList<string> baseLines, IList<string> leftLines, IList<string> rightLines, IMergeObserver observer)
		{
			if (observer == null)
				observer = new MergeObserver();

			IList<string> result = SourceMergeHelper.MergeStringLists(baseLines, leftLines, rightLines);

			if (result != null)
				return result;

			SourceConflictFoundEventArgs e = new SourceConflictFoundEventArgs(baseLines, leftLines, rightLines);
			observer.OnSourceConflictFound(this, e);

			if (observer.Conflicted)
				return null;

			return e.Result;
		}

		public XPathDocument Merge(XPathDocument baseDoc, XPathDocument leftDoc, XPathDocument rightDoc)
		{
			return XmlMergeHelper.MergeXml(baseDoc, leftDoc, rightDoc);
		}

		public void RegisterPartHelper<TObjectPart>(IMergePartHelper partHelper) where TObjectPart : KBObjectPart
		{
			RegisterPartHelper(typeof(TObjectPart).GUID, partHelper);
		}

		public void RegisterPartHelper<TObjectPart>(MergePartHelper<TObjectPart> partHelper) where TObjectPart : KBObjectPart
		{
			RegisterPartHelper(typeof(TObjectPart).GUID, partHelper);
		}

		/// <summary>
		/// A null helper is rejected; an existing entry for the same Guid is overwritten.
		/// </summary>
		public void RegisterPartHelper(Guid partGuid, IMergePartHelper partHelper)
		{
			if (partHelper == null)
				throw new ArgumentNullException("partHelper");

			lock (m_MergePartHelpers)
			{
				m_MergePartHelpers[partGuid] = partHelper;
			}
		}

		public IMergePartHelper GetDefaultPartHelper()
		{
			return m_DefaultPartHelper;
		}

		/// <summary>
		/// An explicitly registered helper wins; otherwise the default helper is used unless the
		/// comparer is a ComparerService holding its own helper for this part type, in which case
		/// null is returned.
		/// </summary>
		public IMergePartHelper GetPartHelper(Guid partType)
		{
			IMergePartHelper partHelper;
			lock (m_MergePartHelpers)
			{
				m_MergePartHelpers.TryGetValue(partType, out partHelper);
			}

			if (partHelper == null)
			{
				ComparerService comparer = BLServices.Comparer as ComparerService;
				if (comparer == null || !comparer.HasPartHelper(partType))
					partHelper = m_DefaultPartHelper;
			}

			return partHelper;
		}

		/// <summary>
		/// Stores the helper under "{Guid}::{name}"; a null helper is stored too and behaves like
		/// no helper on lookup.
		/// </summary>
		public void RegisterPropertyHelper(Guid propObjType, string propName, IMergePropertyHelper propHelper)
		{
			lock (m_MergePropertyHelpers)
			{
				string searchKey = string.Concat(propObjType, "::", propName);
				m_MergePropertyHelpers[searchKey] = propHelper;
			}
		}

		private IMergePropertyHelper GetPropertyHelper(Guid propObjType, string propName)
		{
			IMergePropertyHelper helper;
			lock (m_MergePropertyHelpers)
			{
				m_MergePropertyHelpers.TryGetValue(string.Concat(propObjType, "::", propName), out helper);
			}

			return helper;
		}

		/// <summary>
		/// Three-way merge of property values, compared through their string form so values with
		/// equal serialization count as equal. Properties named in ignoreProps, or ones the
		/// serializer filter would not write, are skipped; only properties described on baseProp
		/// are visited.
		/// </summary>
		private void MergeProperties(Guid propObjType, PropertiesObject baseProp, PropertiesObject leftProp, PropertiesObject rightProp, PropertiesObject resultProp, IMergeObserver observer, ICollection<string> ignoreProps)
		{
			PropertySerializerFilter serFilter = new PropertySerializerFilter();
			foreach (PropertyManager.PropertySpecDescriptor propertyDescriptor in baseProp.GetPropertiesDescriptors())
			{
				if (ignoreProps != null && ignoreProps.Contains(propertyDescriptor.Name))
					continue;

				if (!serFilter.ShouldSerialize(propertyDescriptor, false))
					continue;

				// Both sides at default resets the result to default, whatever the base held.
				if (leftProp.IsPropertyDefault(propertyDescriptor.Name) && rightProp.IsPropertyDefault(propertyDescriptor.Name))
				{
					if (!resultProp.IsPropertyDefault(propertyDescriptor.Name))
						resultProp.ResetProperty(propertyDescriptor.Name);
					continue;
				}

				string rightStrValue = rightProp.ConvertPropertyValueToString<StringStorage>(propertyDescriptor.Name, rightProp[propertyDescriptor.Name]);
				// Base and left both at default means only the right side set the value, so the
				// right string is taken.
				if (baseProp.IsPropertyDefault(propertyDescriptor.Name) && leftProp.IsPropertyDefault(propertyDescriptor.Name))
				{
					resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, rightStrValue);
					continue;
				}

				string leftStrValue = leftProp.ConvertPropertyValueToString<StringStorage>(propertyDescriptor.Name, leftProp[propertyDescriptor.Name]);
				if (baseProp.IsPropertyDefault(propertyDescriptor.Name) && rightProp.IsPropertyDefault(propertyDescriptor.Name))
				{
					resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, leftStrValue);
					continue;
				}

				string baseStrValue = baseProp.ConvertPropertyValueToString<StringStorage>(propertyDescriptor.Name, baseProp[propertyDescriptor.Name]);

				// Left unchanged from base takes the right side, resetting when right is default;
				// for example base "10", left "10", right "20" yields "20".
				if (baseStrValue == leftStrValue)
				{
					if (rightProp.IsPropertyDefault(propertyDescriptor.Name))
					{
						if (!resultProp.IsPropertyDefault(propertyDescriptor.Name))
							resultProp.ResetProperty(propertyDescriptor.Name);
					}
					else
					{
						resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, rightStrValue);
					}
					continue;
				}

				if (baseStrValue == rightStrValue)
				{
					if (leftProp.IsPropertyDefault(propertyDescriptor.Name))
					{
						if (!resultProp.IsPropertyDefault(propertyDescriptor.Name))
							resultProp.ResetProperty(propertyDescriptor.Name);
					}
					else
					{
						resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, leftStrValue);
					}
					continue;
				}

				// Both sides made the same change.
				if (leftStrValue == rightStrValue)
				{
					resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, leftStrValue);
					continue;
				}

				IMergePropertyHelper propHelper = GetPropertyHelper(propObjType, propertyDescriptor.Name);
				// A registered property helper that reports success settles the property;
				// otherwise the observer is asked.
				if (propHelper != null && propHelper.TryMergeProperty(propertyDescriptor.Definition, baseProp, leftProp, rightProp, resultProp))
					continue;

				Property basePropValue = baseProp.GetProperty(propertyDescriptor.Name);
				Property leftPropValue = leftProp.GetProperty(propertyDescriptor.Name);
				Property rightPropValue = rightProp.GetProperty(propertyDescriptor.Name);
				PropertyConflictFoundEventArgs e = new PropertyConflictFoundEventArgs(basePropValue, leftPropValue, rightPropValue);
				observer.OnPropertyConflictFound(this, e);

				// A conflict stops the loop, leaving the remaining properties of the result
				// unmerged.
				if (observer.Conflicted)
					break;

				// The observer's chosen Property supplies its owning PropertiesObject, whose value
				// or default state is copied into the result by string.
				PropertiesObject propObj = (PropertiesObject)e.Result.Context.Instance;
				if (propObj.IsPropertyDefault(propertyDescriptor.Name))
				{
					if (!resultProp.IsPropertyDefault(propertyDescriptor.Name))
						resultProp.ResetProperty(propertyDescriptor.Name);
				}
				else
				{
					string mergedStrValue = propObj.ConvertPropertyValueToString<StringStorage>(propertyDescriptor.Name, propObj[propertyDescriptor.Name]);
					resultProp[propertyDescriptor.Name] = resultProp.ConvertPropertyValueFromString<StringStorage>(propertyDescriptor.Name, mergedStrValue);
				}
			}
		}

		/// <summary>
		/// Keeps a base category only if both sides still have it and adds every category either
		/// side added, matching by name. For example base {A,B}, left {A,C}, right {A,B,D} gives A,
		/// C and D.
		/// </summary>
		private static void MergeCategories(Entity baseObj, Entity leftObj, Entity rightObj, Entity resultObj)
		{
			IDictionary<string, Entity> baseCategories = GetCategories(baseObj);
			IDictionary<string, Entity> leftCategories = GetCategories(leftObj);
			IDictionary<string, Entity> rightCategories = GetCategories(rightObj);

			foreach (KeyValuePair<string, Entity> pair in baseCategories)
			{
				string key = pair.Key;

				if (leftCategories.ContainsKey(key) && rightCategories.ContainsKey(key))
					resultObj.AddCategory(pair.Value);

				leftCategories.Remove(key);
				rightCategories.Remove(key);
			}

			foreach (KeyValuePair<string, Entity> pair in leftCategories)
			{
				resultObj.AddCategory(pair.Value);
				rightCategories.Remove(pair.Key);
			}

			foreach (KeyValuePair<string, Entity> pair in rightCategories)
			{
				resultObj.AddCategory(pair.Value);
			}
		}

		private static IDictionary<string, Entity> GetCategories(Entity kbObject)
		{
			IDictionary<string, Entity> result = new Dictionary<string, Entity>();

			foreach (Entity category in kbObject.Categories)
			{
				// Categories with the same name collapse to the last one enumerated.
				result[category.Name] = category;
			}

			return result;
		}

		/// <summary>
		/// Copies the whole object through the knowledge manager, invalidates its cached XPath
		/// document and gives the destination the source's Guid.
		/// </summary>
		private static void CopyKBObject(KBObject source, KBObject destination)
		{
			BLServices.KnowledgeManager.CopyKBObject(source, destination);
			XPathDocBuilder.RemoveFromCache(destination);
			destination.Guid = source.Guid;
		}

		/// <summary>
		/// Copies a part by serializing it to XML text and importing that into the destination with
		/// full overwrite, skipping empty indices; copying a part onto itself does nothing, and
		/// import errors throw GxException.
		/// </summary>
		internal static void CopyKBObjectPart(KBObjectPart source, KBObjectPart destination, IMergeObserver observer)
		{
			if (object.ReferenceEquals(source, destination))
				return;

			StringBuilder text = new StringBuilder();
			using (TextWriter writer = new StringWriter(text))
			{
				source.Serialize(writer, SerializationMode.KnowledgeBase | SerializationMode.Documentation);
			}

			XPathDocBuilder.RemoveFromCache(destination);
			OutputMessages output = new OutputMessages();
			ImportOptions options = ImportOptions.FullOverwrite;
			options.TableStructure = ImportOptions.TableStructureOptions.SkipEmptyIndices;
			using (TextReader sr = new StringReader(text.ToString()))
			using (XmlReader reader = new XmlTextReader(sr))
			{
				BLServices.KnowledgeManager.ImportInPart(reader, destination, output, true, options);
			}

			if (output.HasErrors)
				throw new GxException(output.FullText);
		}

		/// <summary>
		/// Walks the diff tree in place: Deleted nodes become None, None nodes are checked
		/// recursively, and Modified nodes become None only when ignoring conflicts. Returns false
		/// on the first Modified node found without ignoreConflicts; nodes already changed stay
		/// changed.
		/// </summary>
		private static bool RemarkNodes(IEnumerable<DiffNode> script, bool ignoreConflicts)
		{
			foreach (DiffNode node in script)
			{
				switch (node.NodeType)
				{
					case NodeType.Deleted:
						node.NodeType = NodeType.None;
						continue;
					case NodeType.None:
						if (!RemarkNodes(node.Nodes, ignoreConflicts))
							return false;
						continue;
					case NodeType.Modified:
						if (ignoreConflicts)
						{
							node.NodeType = NodeType.None;
							// The nested result is ignored here because with ignoreConflicts set
							// no node can make it false.
							RemarkNodes(node.Nodes, ignoreConflicts);
							continue;
						}
						return false;
					default:
						continue;
				}
			}

			return true;
		}

		/// <summary>
		/// Fallback part helper: source parts are merged as lines of text plus their properties,
		/// every other part as a three-way XML merge; whatever cannot be merged goes to
		/// ResolvePartConflict.
		/// </summary>
		private class DefaultPartHelper : IMergePartHelper
		{
			private readonly MergeService m_Service;

			public DefaultPartHelper(MergeService service)
			{
				m_Service = service;
			}

			public void MergeParts(KBObjectPart basePart, KBObjectPart leftPart, KBObjectPart rightPart, KBObject targetObj, IMergeObserver observer)
			{
				KBObjectPart targetPart = targetObj.Parts[basePart.Type];

				if (basePart is ISource)
				{
					ISource baseSrc = (ISource)basePart;
					ISource leftSrc = (ISource)leftPart;
					ISource rightSrc = (ISource)rightPart;
					ISource targetSrc = (ISource)targetPart;

					// Both sides at default marks the target default; when the base and one side
					// are default, the other side's source is taken without a line merge.
					if (leftPart.IsDefault && rightPart.IsDefault)
					{
						targetPart.Default.SilentSetIsDefault(true);
					}
					else if (basePart.IsDefault && leftPart.IsDefault)
					{
						targetSrc.Source = rightSrc.Source;
					}
					else if (basePart.IsDefault && rightPart.IsDefault)
					{
						targetSrc.Source = leftSrc.Source;
					}
					else
					{
						IList<string> baseSource = SourceMergeHelper.GetLinesList(baseSrc.Source);
						IList<string> leftSource = SourceMergeHelper.GetLinesList(leftSrc.Source);
						IList<string> rightSource = SourceMergeHelper.GetLinesList(rightSrc.Source);
						// A null line merge ends in conflict resolution and returns early, so the
						// property merge below is skipped for that part.
						IList<string> mergedSource = m_Service.Merge(baseSource, leftSource, rightSource, observer);
						if (mergedSource != null)
							targetSrc.Source = SourceMergeHelper.GetSource(mergedSource);
						else
						{
							m_Service.ResolvePartConflict(basePart, leftPart, rightPart, targetObj, observer);
							return;
						}
					}

					// Part properties are merged after the source text, under the part's type
					// Guid.
					m_Service.MergeProperties(basePart.Type, basePart, leftPart, rightPart, targetPart, observer, null);
					XPathDocBuilder.RemoveFromCache(targetPart);
					return;
				}

				XPathDocument baseDoc = XPathDocBuilder.BuildPart(basePart, false);
				XPathDocument leftDoc = XPathDocBuilder.BuildPart(leftPart, false);
				XPathDocument rightDoc = XPathDocBuilder.BuildPart(rightPart, false);
				// A null XML merge result, or any failure while importing it, falls back to
				// conflict resolution instead of propagating.
				XPathDocument mergedDoc = XmlMergeHelper.MergeXml(baseDoc, leftDoc, rightDoc);

				if (mergedDoc != null)
				{
					try
					{
						XPathDocBuilder.RemoveFromCache(targetPart);
						OutputMessages importOutput = new OutputMessages();
						using (XmlReader mergedReader = mergedDoc.CreateNavigator().ReadSubtree())
							BLServices.KnowledgeManager.ImportInPart(mergedReader, targetPart, importOutput, true);

						if (importOutput.HasErrors)
							throw new GxException(importOutput.FullText);
					}
					catch (Exception ex)
					{
						ExceptionManager.LogException(ex);
						m_Service.ResolvePartConflict(basePart, leftPart, rightPart, targetObj, observer);
					}
				}
				else
				{
					m_Service.ResolvePartConflict(basePart, leftPart, rightPart, targetObj, observer);
				}
			}
		}

		/// <summary>
		/// Builds an output message pointing at both sides: the comparer position always, and also
		/// a position inside toOpen when its type has parts.
		/// </summary>
		private static void AddOutput(string message, KBObject toOpen, Entity toCompare, MessageLevel msgLevel, OutputFilter output)
		{
			OutputError outputMessage;
			ComparerSideKey toOpenKey = GetComparerKey(toOpen, true);
			ComparerSideKey toCompareKey = GetComparerKey(toCompare, false);
			IComparerPosition compPosition = new ComparerPosition(toOpenKey, toCompareKey);

			if (toOpen.TypeDescriptor.Parts.Count == 0)
				outputMessage = new OutputError(message, msgLevel, new IPosition[] { compPosition });
			else
				outputMessage = new OutputError(message, msgLevel, new IPosition[] { new KBObjectAnyPosition(toOpen), compPosition });

			output.Add(outputMessage);
		}

		private static ComparerSideKey GetComparerKey(Entity obj, bool versionSpecific)
		{
			// Only the opened side is version specific; the other side uses version 0.
			return new ComparerSideKey(obj.Key, versionSpecific ? obj.VersionId : 0);
		}

		/// <summary>
		/// Clones the model as a virtual model with a new Guid, resets its exportable properties
		/// and reloads them from the source model's XML, then passes the rename and module maps to
		/// RenamesModelObjects.Setup.
		/// </summary>
		private static KBModel CreateFakeModel(KBModel sourceModel, IDictionary<EntityKey, string> renames, IDictionary<EntityKey, EntityKey> modules)
		{
			KBModel model = sourceModel.Clone();
			model.IsVirtual = true;
			model.Guid = Guid.NewGuid();
			BLServices.KnowledgeManager.ResetExportablePropertiesOnly(model);
			model.DeserializeFromXml(sourceModel.SerializeToXml());
			RenamesModelObjects.Setup(model, renames, modules);
			return model;
		}
	}
}
