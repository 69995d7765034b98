/*
 * Works out which knowledge-base objects a build must specify and which main objects it must
 * generate. Do creates the specification helper and then fills ObjectsToSpecify, AllList and
 * MainObjects, either from the whole model or from the requested keys and what they reference.
 * Several filter methods have side effects: they add keys to AllList and MainObjects while
 * GetReferences drives the breadth-first walk in FlattenReferences. Cancel sets a flag that these
 * helpers poll. They stop early or throw OperationCanceledException, which GetReferences turns
 * into a null result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Build;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resources;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;

namespace CaldaTro.Common.Commands
{
	public class ObjectListCalcCommand : IObjectListCommand
	{
		private const bool ForceGeneratorCall = true;
		private readonly DevelopmentWorkingSet m_ModelSet;
		private readonly IList<EntityKey> m_ToBuildObjKeys;
		private readonly BuildOptions m_Options;
		/// <summary>
		/// Null is allowed; Do then writes no start message.
		/// </summary>
		private readonly BuildCommandFactory.CheckReorgNeeded m_CheckReorg;
		private readonly CallTreeType m_CallTreeType;
		private bool m_Cancel = false;

        #region work variables

        public List<Theme> SDThemes { get; set; }

		#endregion

		#region Constr
		internal ObjectListCalcCommand(DevelopmentWorkingSet modelSet, IList<EntityKey> toBuildObjKeys, BuildOptions options, BuildCommandFactory.CheckReorgNeeded checkReorg)
		{
			m_ModelSet = modelSet;
			m_ToBuildObjKeys = toBuildObjKeys;
			m_CheckReorg = checkReorg;
			m_Options = options;
			// Read once per command from the user setting, with 1 as the default. Only the default
			// enum value is treated specially, in FlattenReferences.
			m_CallTreeType = (CallTreeType)ConfigurationHelper.GetUserSetting("CallTreeForBuild", 1);
		}

        public BuildOptions BuildOptions
        {
			get { return m_Options; }
        }

        #endregion

        #region IObjectListCommand

        public ICollection<EntityKey> ObjectsToSpecify { get; private set; }
		public ICollection<EntityKey> AllList { get; private set; }
		public ICollection<EntityKey> MainObjects { get; private set; }
		public ICollection<EntityKey> SDMains
        {
            get
            {
				// Builds a new list on each read, so it reflects any later additions to
				// MainObjects.
				return MainObjects.Where(Helpers.KBObjectHelper.IsSDObject).ToList();
            }
        }
		public bool CallSpecifier { get; private set; }
		public bool CallGenerator
		{
			// Always true, because the backing constant is true.
			get { return ForceGeneratorCall; }
		} 
		#endregion

		public void Cancel()
		{
			m_Cancel = true;
		}

		/// <summary>
		/// A lazy iterator. Adding to AllList happens only while the caller enumerates it, so
		/// AllList must already exist. On cancel it stops quietly and leaves a partial result
		/// instead of throwing.
		/// </summary>
		private IEnumerable<EntityKey> GetSpecifyObjectList()
		{
			KBModel model = m_ModelSet.WorkingModel;

			foreach (Guid objectType in KBObjectHelper.SpecifiableTypes)
			{
				foreach (EntityKey key in model.Objects.GetKeys(objectType).ToList())
				{
					if (m_Cancel)
					{
						yield break;
					}

					AllList.Add(key);

					if (SpecHelper.IsSpecificationNeeded(key))
					{
						yield return key;
					}
				}
			}
		}

		/// <summary>
		/// A filter for GetReferences. Resources and shared-generator types are neither recorded
		/// nor specified. Every other visited key goes into AllList, and it goes into MainObjects
		/// if it is a main marked for generation.
		/// </summary>
		private bool CheckResourcesAndFilterSpecNeeded(EntityKey key)
		{
			if (m_Cancel)
			{
				throw new OperationCanceledException();
			}
			if (KBObjectHelper.IsResource(key) || SpecificationListHelper.TypeSharesGenerator.Contains(key.Type))
			{
				return false;
			}

			AllList.Add(key);

			if (!MainObjects.Contains(key) && IsMain(key) && SpecHelper != null && SpecHelper.StoredCache.GenerateObject(key))
			{
				MainObjects.Add(key);
			}

			return SpecHelper.IsSpecificationNeeded(key);
		}

		/// <summary>
		/// A key counts as generable only if some environment generator handles its type and the
		/// object has at least one generator of its own. As a side effect, it records callable
		/// mains.
		/// </summary>
		private bool CanGenerate(EntityKey key)
		{
			if (m_Cancel)
			{
				throw new OperationCanceledException();
			}
            IEnumerable<int> generators = SpecHelper.GetObjectGenerators(key);
			if (SpecHelper.EnvironmentGenerators.Any(gen => ModelDefinitionsHelper.CanGenerate(gen, key.Type)) && generators.Any())
			{
				if (!MainObjects.Contains(key) && IsMain(key))
				{
					MainObjects.Add(key);
				}

				return true;
			}

			return false;
		}

		private bool IsMain(EntityKey key)
		{
			return KBObjectHelper.IsCallable(key.Type) && SpecHelper.StoredCache.IsMain(key);
		}

		private bool IsGenerable(EntityKey key)
		{
			// CanGenerate runs before the exclusion check. A main is therefore added to
			// MainObjects even when it is excluded from generation. Shared-generator types pass
			// regardless.
			return (CanGenerate(key) && !KBObjectHelper.HasGenerateExclusion(m_ModelSet.WorkingModel, key, SpecHelper.StoredCache)) ||
					SpecificationListHelper.TypeSharesGenerator.Contains(key.Type); 
		}

		private bool UsedLanguageChanged()
		{
			KBModel model = m_ModelSet.WorkingModel;
			string translationType = model.GetPropertyValue<string>("TranslationType");
			// With run-time translation, any language object needing specification forces the
			// specifier. Cancelling breaks out of the loop, and the method then returns false.
			if (translationType == "RunTime")
			{
				foreach (EntityKey key in model.Objects.GetKeys(ObjClass.Language))
				{
					if (m_Cancel)
					{
						break;
					}
					if (SpecHelper.IsSpecificationNeeded(key))
					{
						return true;
					}
				}
			}
			else
			{
				LanguageReference languageRef = null;
				if (translationType == "Static")
				{
					languageRef = model.GetPropertyValue<LanguageReference>("idTRANSLATE_TO_LANGUAGE");
				}
				// The knowledge-base-level property is the fallback when translation is not static
				// or the model property is empty.
				if (languageRef == null)
				{
					languageRef = model.KB.Properties.GetPropertyValue<LanguageReference>("TranslateToLanguageId");
				}
				if (languageRef != null)
				{
					KBObject langObj = KBObject.Get(model, languageRef.ObjKey);
					if (langObj != null)
					{
						return SpecHelper.IsSpecificationNeeded(langObj.Key);
					}
				}
			}

			return false;
		}

		public bool Do()
		{
			if (m_CheckReorg != null && m_CheckReorg.ShowObjListCalcOutput)
			{
				CommonServices.Output.AddLine(Messages.MMObjectListCalc);
			}

			// Set before any branch, because every helper below reads SpecHelper.
			this.SpecHelper = new SpecificationListHelper(m_ModelSet.WorkingModel);
			try
			{
				// Assumed true. It is cleared only when a computed specify list turns out empty,
				// and then the language check may turn it on again.
				CallSpecifier = true;
				bool rebuild = (m_Options & BuildOptions.Rebuild) != 0;
				using (new ScopedModelObjectCache())
				{
					if (m_ToBuildObjKeys == null || m_ToBuildObjKeys.Count == 0)
					{
						if (rebuild)
						{
							// In a full rebuild, both lists are left null and only MainObjects is
							// filled.
							ObjectsToSpecify = null;
							this.AllList = null;
							LoadBuildAllMains();
						}
						else
						{
							this.AllList = new HashSet<EntityKey>();
							// The HashSet constructor enumerates GetSpecifyObjectList, which fills
							// AllList along the way.
							this.ObjectsToSpecify = new HashSet<EntityKey>(GetSpecifyObjectList());
							if (this.ObjectsToSpecify.Count == 0)
							{
								CallSpecifier = false;
							}
							LoadBuildAllMains();
						}
					}
					else
					{
						HashSet<EntityKey> rootBuildObjects = new HashSet<EntityKey>();
						foreach (EntityKey key in m_ToBuildObjKeys)
						{
							ITypeBuildConfiguration objTypeHelper = BuildConfiguration.GetBuildConfiguration(key.Type);
							foreach (EntityKey rootKey in objTypeHelper.ObjectsToBuild(key, m_ModelSet, m_Options))
							{
								rootBuildObjects.Add(rootKey);
							}
						}

						if ((m_Options & BuildOptions.BuildCalled) == 0)
						{
							this.AllList = new HashSet<EntityKey>(rootBuildObjects);
							// Both properties point to the same set, so anything later added to
							// ObjectsToSpecify also appears in AllList.
							this.ObjectsToSpecify = this.AllList;
							this.MainObjects = new HashSet<EntityKey>(SpecHelper.StoredCache.GetMains().Where(AllList.Contains));
						}
						else
						{
							MainObjects = new HashSet<EntityKey>();

							if (rebuild)
							{
								// In a rebuild, only keys that pass CanGenerate are kept.
								// CanGenerate also fills MainObjects.
								this.AllList = GetReferences(CanGenerate, rootBuildObjects);
								this.ObjectsToSpecify = this.AllList;
							}
							else
							{
								this.AllList = new HashSet<EntityKey>();
								this.ObjectsToSpecify = GetReferences(CheckResourcesAndFilterSpecNeeded, rootBuildObjects);
								// A null result means the walk was cancelled inside the filter.
								if (this.ObjectsToSpecify == null || this.ObjectsToSpecify.Count == 0)
								{
									CallSpecifier = false;
								}
							}
						}

						CheckOfflineSyncToSpecify();
					}

					if(!CallSpecifier)
						CallSpecifier = UsedLanguageChanged();
				}
			}
			catch (Exception ex)
			{
				if (!m_Cancel)
				{
					ExceptionManager.LogException(ex);
					CommonServices.Output.AddErrorLine(ex.ToString());
				}

				// The error is reported only when it was not caused by a cancel.
				return false;
			}

			return true;
		}

		private void CheckOfflineSyncToSpecify()
		{
			if (MainObjects == null)
			{
				return;
			}

			foreach (EntityKey sdMainKey in SDMains)
			{
				// For each offline smart-device main, the first offline database reachable from it
				// is re-specified if any reachable specifiable object changed after its earliest
				// generator spec time. For example, with spec times 5 and 3 the minimum is 3, and
				// an object stamped 4 triggers the add. If no generator has a spec time, the
				// database is always added.
				if (SpecHelper.StoredCache.SDConnectivity(sdMainKey) == "idOffline")
				{
					// The lambda only filters the output. Traversal still follows the call-tree
					// filter in FlattenReferences.
					EntityKey offlineDatabaseKey = GetReferences(key => key.Type == ObjClass.OfflineDatabase, new List<EntityKey> { sdMainKey }).FirstOrDefault();
					if (offlineDatabaseKey != null)
					{
						Objects.OfflineDatabase offDB = Objects.OfflineDatabase.Get(m_ModelSet.WorkingModel, offlineDatabaseKey.Id);
						if (offDB != null)
						{
							DateTime minSpecTime = DateTime.MinValue;
							foreach (int generator in SpecificationListHelper.SmartDevicesEnabledGenerators(m_ModelSet.WorkingModel))
							{
								DateTime generatorGenTime;
    							if(SpecificationListHelper.GetSpecTime(offDB, generator, out generatorGenTime))
								{
									if (minSpecTime == DateTime.MinValue || minSpecTime > generatorGenTime)
									{
										minSpecTime = generatorGenTime;
									}
								}
							}

							if (minSpecTime > DateTime.MinValue)
							{
								HashSet<EntityKey> allObjects = GetReferences(key => key.Type != ObjClass.OfflineDatabase && KBObjectHelper.IsSpecifiable(key.Type), new List<EntityKey> { sdMainKey });
								foreach(EntityKey key in allObjects)
								{
									KBObject obj = KBObject.Get(m_ModelSet.WorkingModel, key);
									if (obj != null)
									{
										if (obj.Timestamp > minSpecTime)
										{
											this.ObjectsToSpecify.Add(offDB.Key);
											break;
										}
									}
								}
							}
							else
							{
								this.ObjectsToSpecify.Add(offDB.Key);
							}
						}
					}
				}
			}

		}

		private void LoadBuildAllMains()
		{
            // A main qualifies only if it is callable and marked for generation in the stored
            // cache.
            MainObjects = new HashSet<EntityKey>(SpecHelper.StoredCache.GetMains().Where(delegate(EntityKey mainKey)
            {
                return KBObjectHelper.IsCallable(mainKey.Type) && SpecHelper.StoredCache.GenerateObject(mainKey);
            }));
        }

        /// <summary>
        /// Drives the lazy walk to completion. An OperationCanceledException thrown by either
        /// filter during the walk becomes a null return.
        /// </summary>
        private HashSet<EntityKey> GetReferences(Func<EntityKey, bool> returnFilter, IEnumerable<EntityKey> rootBuildObjects)
		{
			try
			{
				IEnumerable<EntityKey> callTree = FlattenReferences(rootBuildObjects);
				return new HashSet<EntityKey>(callTree.Where(refKey => returnFilter(refKey)));
			}
			catch (OperationCanceledException)
			{
				return null;
			}
		}

		private IEnumerable<EntityKey> FlattenReferences(IEnumerable<EntityKey> rootObjKeys)
		{
			KBModel model = m_ModelSet.WorkingModel;
			KBModel designModel = m_ModelSet.DesignModel;
            
			KBObjectReference startupRef = model.GetPropertyValue<KBObjectReference>("StartupObject");

            Func<EntityKey, bool> referenceFilter;
			// With the default call-tree type, the walk does not go into other mains, so only
			// non-main generable objects are followed. Any other type follows every generable
			// object, mains included.
			if (m_CallTreeType == default(CallTreeType))
			{
                referenceFilter = key => !IsMain(key) && IsGenerable(key);
            }
			else
			{
				//precarga las llamadas en cache
				SpecHelper.ReferencesCache.PreLoadReferences();

				referenceFilter = IsGenerable;
			}

			var visited = new HashSet<EntityKey>();
			// The seeds are the roots plus the specifiable targets of model-level references from
			// both the working and design models, with the startup object left out. The Queue
			// constructor evaluates this eagerly, and visited.Add removes duplicate seeds. Seeds
			// are never checked against referenceFilter.
			var pendingKeys = new Queue<EntityKey>(rootObjKeys.Concat(model.GetReferencesFrom(model).Concat(model.GetReferencesFrom(designModel)).Select((EntityReference r) => new { r, refTo = r.To }).Where(a => KBObjectHelper.IsSpecifiable(a.refTo.Type) && (startupRef == null || a.refTo != startupRef.EntityKey)).Select((a => a.refTo))).Where(rootKey => visited.Add(rootKey)));

			//DO NOT USE FOREACH, something strange happend with pendingKeys
			while(pendingKeys.Any())
			{
				EntityKey workingKey = pendingKeys.Dequeue();

				yield return workingKey;

				// A key is marked visited before it is filtered. A reference rejected once is
				// therefore never reconsidered through another path.
				IEnumerable<EntityKey> refToKeys = SpecHelper.ReferencesCache.GetReferencesFrom(workingKey)
					.Where((EntityKey refTo) => visited.Add(refTo))
					.Where((EntityKey refTo) => referenceFilter(refTo)); //Filtro de tipo de objeto

				foreach (EntityKey refTo in refToKeys)
				{
					pendingKeys.Enqueue(refTo);
				}
			}
		}

		public CommandKey Key
		{
			// Always returns the default key.
			get { return default(CommandKey); }
		}

		public bool Undo()
		{
			// Nothing is reverted; the call just reports success.
			return true;
		}

		public Helpers.SpecificationListHelper SpecHelper { get; private set; }
    }
}
