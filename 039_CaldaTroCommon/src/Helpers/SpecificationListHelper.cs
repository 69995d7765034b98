/*
 * Decides whether knowledge-base objects need their specification regenerated, and which
 * generators apply to each object. The public IsSpecificationNeeded overloads first reject objects
 * with a generate exclusion. For each generator they then check that it can handle the object's
 * type and compare the object's timestamp with the stored specification output. When the object
 * itself is unchanged, they check its direct references, memoizing each verdict in a
 * ReferenceCheckCache. GetObjectGenerators seeds a per-key generator map from main objects and
 * smart-device connectivity, then walks callers breadth-first, narrowing the allowed generators at
 * each step. An instance keeps its caches across calls, so results reflect the model as first
 * read.
 */
#region References

using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using static CaldaTro.Common.Objects.Procedure;
using Jalnora.Udm.Framework;

#endregion

namespace CaldaTro.Common.Helpers
{
	public class SpecificationListHelper
	{
		/// <summary>
		/// Types whose callers keep the current node's full generator set during caller traversal,
		/// and which pass the caller filters even when not specifiable; also used to filter
		/// references in GetReferencesToSpecify.
		/// </summary>
		internal static readonly IEnumerable<Guid> TypeSharesGenerator = new HashSet<Guid>()
		{
			ObjClass.Attribute,
			ObjClass.DataSelector
		};

		private readonly KBModel m_TargetModel;
		private readonly ReferenceCheckCache m_VerifiedReferences;
		private readonly ReferenceKeyCache m_CachedReferences;
		private readonly ObjectInterfaceCache m_InterfaceCache;
		/// <summary>
		/// Built on the first GetObjectGenerators call and only ever added to afterwards; it maps
		/// each key to the generators found for it.
		/// </summary>
		private IDictionary<EntityKey, IEnumerable<int>> m_GeneratorsCache;

		private readonly StoredValuesCache m_StoredCache;
		/// <summary>
		/// Nullable so that the single-generator check runs once per instance.
		/// </summary>
		private bool? m_HasOneGeneratorOnly;
		private ICollection<int> m_EnvironmentGenerators;

		public SpecificationListHelper(KBModel targetModel)
		{
			if (targetModel == null)
			{
				throw new ArgumentNullException("targetModel");
			}
			m_TargetModel = targetModel;
			m_VerifiedReferences = new ReferenceCheckCache();
			m_InterfaceCache = new ObjectInterfaceCache();
			m_StoredCache = new StoredValuesCache(targetModel);
			m_CachedReferences = new ReferenceKeyCache(targetModel);
		}

		private KBModel TargetModel
		{
			get { return m_TargetModel; }
		}

		internal StoredValuesCache StoredCache
		{
			get { return m_StoredCache; }
		}

		internal ReferenceKeyCache ReferencesCache
		{
			get { return m_CachedReferences; }
		}

		public ICollection<int> EnvironmentGenerators
		{
			get
			{
				// GetModelGenerators returns a lazy query; ToList fixes the result at first
				// access.
				return m_EnvironmentGenerators ?? (m_EnvironmentGenerators = GetModelGenerators(m_TargetModel).ToList());
			}
		}

		private bool HasOneGeneratorOnly
		{
			get
			{
				if (!m_HasOneGeneratorOnly.HasValue)
				{
					// With exactly one generator, GetObjectGenerators returns it for every key and
					// skips the caller traversal.
					m_HasOneGeneratorOnly = EnvironmentGenerators != null && EnvironmentGenerators.Count == 1;
				}
				return m_HasOneGeneratorOnly.Value;
			}
		}

		[Obsolete]
		public bool IsSpecificationNeeded(EntityKey objKey, int generator)
		{
			// Objects whose type is not a KB object type return false before any model lookup; the
			// single generator is wrapped into a one-element sequence.
			return PackageManager.Manager.IsKBObject(objKey.Type) && IsSpecificationNeeded(objKey, Enumerable.Repeat(generator, 1));
		}

		/// <summary>
		/// Determines whether must generate specification for object by comparing specification timestamp with object timestamp, its location in model and references
		/// Unless exist Changes through these.
		/// </summary>
		/// <param name="obj">KBObject to analize</param>
		/// <param name="generator">Generator key</param>
		/// <returns>
		/// 	<c>true</c> if this instance [can generate specification] the specified obj; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSpecificationNeeded(KBObject obj, int generator)
		{
			if (KBObjectHelper.HasGenerateExclusion(obj.Model, obj.Key, m_StoredCache))
			{
				return false;
			}

			return InternalIsSpecificationNeeded(obj, generator);
		}

		/// <summary>
		/// Determines whether the object must be specified by any of its generators.
		/// </summary>
		/// <param name="objKey">The objKey.</param>
		/// <returns>
		/// 	<c>true</c> if exists a generator where we must specify it; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSpecificationNeeded(EntityKey objKey)
		{
			// References are preloaded before GetObjectGenerators walks GetReferencesTo on the
			// same cache, and before the reference checks reuse it.
			m_CachedReferences.PreLoadReferences();
			return IsSpecificationNeeded(objKey, GetObjectGenerators(objKey));
		}

		/// <summary>
		/// Determines whether the specification must be generated or not. 
		/// </summary>
		/// <param name="objKey">The idKey.</param>
		/// <param name="generators">Generators key</param>
		/// <returns>
		/// 	<c>true</c> if this instance [can generate specification] the specified idKey; otherwise, <c>false</c>.
		/// </returns>
		public bool IsSpecificationNeeded(EntityKey objKey, IEnumerable<int> generators)
		{
			if (KBObjectHelper.HasGenerateExclusion(TargetModel, objKey, m_StoredCache))
			{
				return false;
			}
			KBObject obj = KBObject.Get(TargetModel, objKey);
			// A key missing from the model yields false; Any stops at the first generator that
			// needs a specification.
			return obj != null && generators.Any(gen => InternalIsSpecificationNeeded(obj, gen));
		}
		private bool InternalIsSpecificationNeeded(KBObject obj, int generator)
		{
			// Resources skip the type filter, so every generator is checked for them.
			if (!ModelDefinitionsHelper.CanGenerate(generator, obj.Type) && !KBObjectHelper.IsResource(obj))
			{
				return false;
			}
			// Each generator stores its specification output under its own output type id, which
			// is the key used for the timestamp lookup.
			int outputTypeId = KBObjectHelper.GetSpecifierOutputTypeId(generator);
			return IsSpecificationNeeded(TargetModel, obj, generator, outputTypeId, m_VerifiedReferences, m_CachedReferences, m_InterfaceCache, false);
		}

		public static bool IsSpecificationNeeded(KBModel model, KBObject obj, int generator, int outputTypeId)
		{
			// The static overload creates fresh caches, so nothing is memoized between calls.
			var verifiedReferences = new ReferenceCheckCache();
			var cachedReferences = new ReferenceKeyCache(model);
			ObjectInterfaceCache interfaceCache = new ObjectInterfaceCache();
			return
				!KBObjectHelper.HasGenerateExclusion(obj.Model, obj.Key) && 
				IsSpecificationNeeded(model, obj, generator, outputTypeId, verifiedReferences, cachedReferences, interfaceCache, false);
		}

		public bool IsSpecificationNeeded(KBModel model, KBObject obj, int generator, int outputTypeId, bool isCreationNeeded)
		{
			return 
				!KBObjectHelper.HasGenerateExclusion(obj.Model, obj.Key) && 
				IsSpecificationNeeded(model, obj, generator, outputTypeId, m_VerifiedReferences, m_CachedReferences, m_InterfaceCache, isCreationNeeded);
		}

		public bool IsSpecificationNeeded(KBObject obj, int generator, int outputTypeId,
			DateTime specTimestamp)
		{
			return
				!KBObjectHelper.HasGenerateExclusion(obj.Model, obj.Key) && 
				IsSpecificationNeeded(obj, generator, m_VerifiedReferences, m_CachedReferences, m_InterfaceCache,
				specTimestamp);
		}

		/// <summary>
		/// The bool reports whether a stored output exists for this generator; the content bytes
		/// are read and discarded.
		/// </summary>
		public static bool GetSpecTime(KBObject obj, int generator, out DateTime specTime)
		{
			int outputTypeId = KBObjectHelper.GetSpecifierOutputTypeId(generator);
			byte[] content;
			return obj.Model.LoadLastEntityOutput(obj.Key, outputTypeId, out specTime, out content);
		}

		private static bool IsSpecificationNeeded(KBModel targetModel, KBObject obj, int generator, int outputTypeId,
			ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences, 
			ObjectInterfaceCache interfaceCache, bool isCreationNeeded)
		{
			// Components never need a specification of their own.
			if (obj.IsComponent)
			{
				return false;
			}

			DateTime specTimestamp;
			// The object may come from a different model than the one holding the specification
			// outputs.
			bool isSameModel = targetModel.Id == obj.Model.Id;

			// Reading the full output is needed only when creation matters and the object belongs
			// to the target model. Otherwise the stored date is enough. Either way the object's
			// own timestamp is compared with the stored one.
			if (isSameModel && isCreationNeeded)
			{
				byte[] plainBytes;
				if (!targetModel.LoadLastEntityOutput(obj.Key, outputTypeId, out specTimestamp, out plainBytes))
				{
					// No stored output means no specification yet, so one is needed; for example,
					// an object saved at 10:05 with a specification from 10:00 also returns true
					// below.
					return true;
				}
				if (obj.Timestamp > specTimestamp)
				{
					return true;
				}
			}
			else
			{
				if (!targetModel.LoadEntityDate(obj.Key, outputTypeId, 0, out specTimestamp))
				{
					return true;
				}
				if (obj.Timestamp > specTimestamp)
				{
					return true;
				}
			}

			// Prompts from another model are decided by their own timestamp only; their references
			// are not examined.
			if (!isSameModel && KBObjectHelper.IsPrompt(obj))
			{
				return false;
			}
			return IsSpecificationNeeded(obj, generator, verifiedReferences, cachedReferences, interfaceCache, specTimestamp);
		}

		private static bool IsSpecificationNeeded(KBObject obj, int generator, ReferenceCheckCache verifiedReferences,
			ReferenceKeyCache cachedReferences, ObjectInterfaceCache interfaceCache, DateTime specTimestamp)
		{
			// Two passes are used: the first takes only memoized verdicts for this spec timestamp,
			// so a cached true returns without any model access; unknown references are deferred
			// to the second pass, which computes them.
			IEnumerable<EntityKey> referencesFrom = cachedReferences.GetReferencesFrom(obj.Key);
			IList<EntityKey> unverifiableReferences = new List<EntityKey>();
			foreach (EntityKey reference in referencesFrom)
			{
				// Callable references that this generator cannot produce do not affect this
				// object's specification.
				if (KBObjectHelper.IsCallable(reference.Type) && !ModelDefinitionsHelper.CanGenerate(generator, reference.Type))
					continue;

				bool result;
				if (!verifiedReferences.ContainsResult(reference, specTimestamp, out result))
				{
					unverifiableReferences.Add(reference);
					continue;
				}
				if (result)
					return true;
			}
			foreach (EntityKey reference in unverifiableReferences)
			{
				bool triggersSpecification = ReferenceTriggersSpecification(obj.Model, reference, specTimestamp, 
										verifiedReferences, cachedReferences, interfaceCache);
				// Each verdict is stored before the early return, so other objects with the same
				// spec timestamp reuse it.
				verifiedReferences.AddResult(reference, triggersSpecification, specTimestamp);
				if (triggersSpecification)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Smart-device generators count only when enabled; Distinct removes generators shared by
		/// several environments.
		/// </summary>
		internal static IEnumerable<int> GetModelGenerators(KBModel model)
		{
			EnvironmentsPart part = model.Parts.Get<EnvironmentsPart>();
			return part.Environments
				.Where(gen => !GeneratorHelper.IsSmartDeviceGenerator(gen.Generator) || GeneratorHelper.IsSDGeneratorEnabled(gen))
				.Select(gen => gen.Generator).Distinct();
		}

		/// <summary>
		/// Sds the enabled generators.
		/// </summary>
		/// <param name="target">The target.</param>
		/// <returns></returns>
		public static IEnumerable<int> SmartDevicesEnabledGenerators(KBModel target)
		{
			GxModel model = target.GetAs<GxModel>();
			// Without an environment for that generator id the result is empty; otherwise only
			// enabled smart-device generators are returned.
			if (model.GetEnvironment(26) != null)
			{
				return model.Environments
					.Where(env => GeneratorHelper.IsSmartDeviceGenerator(env.Generator))
					.Where(env => GeneratorHelper.IsSDGeneratorEnabled(env))
					.Select(env => env.Generator);
			}
			return Enumerable.Empty<int>();
		}

		/// <summary>
		/// Finds every generator that must specify the key: the cached entry when present,
		/// otherwise a breadth-first walk up through callers. Type-specific extra generators are
		/// appended on each call.
		/// </summary>
		public IEnumerable<int> GetObjectGenerators(EntityKey objKey)
		{
			if (HasOneGeneratorOnly)
			{
				return EnvironmentGenerators;
			}
			// The default generator comes from the model's current environment and serves main
			// objects without AppGenerator, leaf callers, and the final fallback.
			int defaultGen = TargetModel.GetAs<GxModel>().Environment.Generator;
			var defaultGenList = new List<int>() { defaultGen };
			if (m_GeneratorsCache == null)
			{
				IList<int> sdOfflineGenerators = null;
				m_GeneratorsCache = new Dictionary<EntityKey, IEnumerable<int>>();
				// Non-SD main objects use the generator of the environment named in their
				// AppGenerator property, or the default when none is stored.
				foreach (EntityKey mainKey in m_StoredCache.GetMains())
				{
					if (!KBObjectHelper.IsSDObject(mainKey))
					{
						var envPart = TargetModel.Parts.Get<EnvironmentsPart>();
						EnvironmentCategoryReference envCat;
						TargetModel.InternalObjectProperties.GetStoredObjectValue(mainKey, "AppGenerator", out envCat);
						m_GeneratorsCache[mainKey] = envCat == null ? defaultGenList : new List<int>() { envPart.GetEnvironment(envCat.Identifier).Generator };
					}
				}
				// sdOfflineGenerators is passed by ref so that enabled SD generators are computed
				// at most once per seeding.
				IEnumerable<int> onlineDevicesGenerators = GetSDGeneratorsForConnectivity(TargetModel, "idOnline", defaultGenList, ref sdOfflineGenerators);
				IEnumerable<int> offlineDevicesGenerators = GetSDGeneratorsForConnectivity(TargetModel, "idOffline", defaultGenList, ref sdOfflineGenerators);
				// Offline procedures and data providers exposed as a service also need the default
				// generator.
				IEnumerable<int> allSDGenerators = offlineDevicesGenerators.Concat(defaultGenList);

				// Online SD objects and non-main objects map to the default list; a key also
				// listed as offline is overwritten by the next loop.
				foreach(EntityKey key in m_StoredCache.GetWithSDConnectivity("idOnline"))
				{
					if(KBObjectHelper.IsSDObject(key) || !m_StoredCache.IsMain(key))
					{
						m_GeneratorsCache[key] = onlineDevicesGenerators;
					}
				}

				foreach(EntityKey key in m_StoredCache.GetWithSDConnectivity("idOffline"))
				{
					if (key.Type == ObjClass.Procedure ||
						key.Type == ObjClass.DataProvider)
					{
						m_GeneratorsCache[key] = m_StoredCache.ExposeAsService(key) ? allSDGenerators : offlineDevicesGenerators;
					}
					else
					{
						m_GeneratorsCache[key] = offlineDevicesGenerators;
					}
				}

			}
			IEnumerable<int> result;
			if (!m_GeneratorsCache.TryGetValue(objKey, out result))
			{
				//This list may has no generators.
				IList<int> generators = new List<int>();
				// This is the ceiling for the result; once that many generators are found, the
				// walk stops early.
				IList<int> maxObjectGens = EnvironmentGenerators.Where(gen => ModelDefinitionsHelper.CanGenerate(gen, objKey.Type)).ToList();

				// traversalQueue holds the generators still allowed on the path to each node;
				// visitedNode holds only the nodes currently queued, so a node can be queued again
				// after its allowed set grows.
				Dictionary<EntityKey, IList<int>> traversalQueue = new Dictionary<EntityKey, IList<int>>();
				traversalQueue.Add(objKey, maxObjectGens);
				HashSet<EntityKey> visitedNode = new HashSet<EntityKey>() { objKey };

				Queue<EntityKey> q = new Queue<EntityKey>(visitedNode);
				while (q.Any())
				{
					EntityKey currentKey = q.Dequeue();
					visitedNode.Remove(currentKey);
					IList<int> maxCurrentGens = traversalQueue[currentKey];

					IEnumerable<int> currentGens;
					// Keys with a known entry end their branch: only their generators within the
					// allowed set are taken, and their callers are not walked.
					if (m_GeneratorsCache.TryGetValue(currentKey, out currentGens))
					{
						foreach (int currentGen in currentGens.Where(maxCurrentGens.Contains))
						{
							AddGenerator(generators, currentGen, objKey.Type);
						}
					}
					else
					{
						AddGeneratorsForCaller(objKey, currentKey, maxCurrentGens, generators, defaultGen, TargetModel, m_StoredCache);

						bool hasCallers = false;
						foreach (EntityKey callerKey in m_CachedReferences.GetReferencesTo(currentKey))
						{
							if (!KBObjectHelper.IsSpecifiable(callerKey.Type) && !TypeSharesGenerator.Contains(callerKey.Type))
								continue;

							// Narrowing example: with {A, B} allowed and a caller type that only A
							// can generate, the caller gets {A}; a same-type or
							// TypeSharesGenerator caller keeps {A, B}.
							IList<int> currGen = TypeSharesGenerator.Contains(callerKey.Type) || callerKey.Type == currentKey.Type
													 ? maxCurrentGens
													 : maxCurrentGens.Where(gen => ModelDefinitionsHelper.CanGenerate(gen, callerKey.Type)).
														   ToList();
							if (!currGen.Any())
								continue;

							hasCallers = true;

							IList<int> maxCallerGens;
							// A caller is processed when it is new or when it would gain
							// generators it has not been tracked with.
							if (!traversalQueue.TryGetValue(callerKey, out maxCallerGens) ||
								currGen.Any(gen => !maxCallerGens.Contains(gen)))
							{
								//If all the current generators are already added, no need to put the caller node.
								if (!currGen.All(generators.Contains))
								{
									// maxCallerGens is null only when the lookup above failed,
									// meaning this caller is new.
									if (maxCallerGens == null)
									{
										traversalQueue.Add(callerKey, currGen);
									}
									else
									{
										foreach (int id in currGen)
										{
											if (!maxCallerGens.Contains(id))
											{
												maxCallerGens.Add(id);
											}
										}
									}
									if (visitedNode.Add(callerKey))
									{
										q.Enqueue(callerKey);
									}
								}
							}
						}
						// A node without any caller that passed the filters is a leaf.
						if (!hasCallers)
						{
							//Leaf nodes use main's Generator. But can't use the default, because may be view and don't share de same gen with the main object.
							AddGenerator(generators, defaultGen, objKey.Type);
						}
					}
					// The loop stops once the result is as large as the ceiling computed for the
					// object's type.
					if (generators.Count == maxObjectGens.Count)
					{
						//If all generators was checked, we can stop the traversal.
						break;
					}
				}
				// When the walk finds nothing, the default generator is used, even if it failed
				// the type checks.
				if (generators.Count == 0)
				{
					generators.Add(defaultGen);
				}
				// Only the traversal result is cached; the additions below are applied again on
				// each call.
				m_GeneratorsCache.Add(objKey, generators);
				result = generators;
			}
			
			// Concat does not deduplicate, so the default generator can appear twice when it is
			// already present.
			if (objKey.Type == ObjClass.Transaction && AnySDGenerator(result))
			{
				result = result.Concat(defaultGenList);
			}
			else if (objKey.Type == ObjClass.Procedure && m_StoredCache.ExposeAsClientScript(objKey))
			{
				result = result.Concat(Enumerable.Repeat(29, 1));
			}
			else if (objKey.Type == ObjClass.OfflineDatabase)
			{
				result = result.Concat(SmartDevicesEnabledGenerators(m_TargetModel));
			}
			return result;
		}

		public static bool AnySDGenerator(IEnumerable<int> gens)
		{
			return gens.Any(GeneratorHelper.IsSmartDeviceGenerator);
		}

		/// <summary>
		/// Online connectivity maps to the default list; offline maps to the enabled SD generators,
		/// loaded once into the ref list; any other value throws.
		/// </summary>
		internal static IEnumerable<int> GetSDGeneratorsForConnectivity(KBModel target, string connectivity, IEnumerable<int> defaultGenList, ref IList<int> sdOfflineGenerators)
		{
			switch (connectivity)
			{
				case "idOnline":
					return defaultGenList;
				case "idOffline":
					if (sdOfflineGenerators == null)
						sdOfflineGenerators = SmartDevicesEnabledGenerators(target).ToList();
					return sdOfflineGenerators;
				default:
					throw new ArgumentOutOfRangeException("connectivity");
			}
		}

		/// <summary>
		/// Adds the default generator only when the path still allows it and it is not yet in the
		/// result. Procedures and data providers add it when exposed as a service; offline
		/// databases always add it.
		/// </summary>
		internal static void AddGeneratorsForCaller(EntityKey objKey, EntityKey currentKey, ICollection<int> maxCurrentGens, 
			ICollection<int> generators, int defaultGen, KBModel targetModel, StoredValuesCache storedCache)
		{
			if (!maxCurrentGens.Contains(defaultGen) || generators.Contains(defaultGen))
			{
				return;
			}

			if (currentKey.Type == ObjClass.DataProvider || currentKey.Type == ObjClass.Procedure)
			{
				string callerConnectivity = GetConnectivitySupport(currentKey, targetModel, storedCache);
				// An online procedure or data provider under an SD default adds nothing here, and
				// the walk continues normally.
				if (callerConnectivity == "idOnline" &&
					GeneratorHelper.IsSmartDeviceGenerator(defaultGen))
				{
					//Inherit connectivity from other sub-type, no SD's need to be added. Continue normally with the traversal.
					//This happend for datapovider referenced from SCs and transactions.
					return;
				}

				if (GetExposeAsService(currentKey, targetModel, storedCache))
				{
					AddGenerator(generators, defaultGen, objKey.Type);
				}
			}
			else if (currentKey.Type == ObjClass.OfflineDatabase)
			{
				AddGenerator(generators, defaultGen, objKey.Type);
			}
		}

		private static bool GetExposeAsService(EntityKey key, KBModel targetModel, StoredValuesCache storedCache)
		{
			// Without a stored-values cache, the model property is read, and false is returned
			// when it is missing.
			if (storedCache != null)
			{
				return storedCache.ExposeAsService(key);
			}

			bool exposeAsService;
			if (targetModel.InternalObjectProperties.GetStoredObjectValue(key, "idISPRCWEBSERVICE", out exposeAsService))
			{
				return exposeAsService;
			}
			return false;
		}

		private static string GetConnectivitySupport(EntityKey key, KBModel targetModel, StoredValuesCache storedCache)
		{

			// Without a stored-values cache, the model property is read, and "idInherit" is
			// returned when it is missing.
			if (storedCache != null)
			{
				return storedCache.SDConnectivity(key);
			}

			string connectivity;
			if (!targetModel.InternalObjectProperties.GetStoredObjectValue(key, "idConnectivitySupport", out connectivity))
			{
				return "idInherit";
			}

			return connectivity;
		}

		internal static void AddGenerator(ICollection<int> generators, int gen, Guid objType)
		{
			// Keeps the collection free of duplicates and of generators that cannot handle the
			// object's type.
			if (!generators.Contains(gen) && ModelDefinitionsHelper.CanGenerate(gen, objType))
			{
				generators.Add(gen);
			}
		}

		/// <summary>
		/// Themes and types without a descriptor never trigger regeneration. Attributes, domains
		/// and objects with a call interface use dedicated change checks. Any other reference
		/// triggers when it is missing from the model or newer than the specification.
		/// </summary>
		private static bool ReferenceTriggersSpecification(KBModel objModel, EntityKey refKey, DateTime specTimestamp,
									ReferenceCheckCache verifiedReferences, ReferenceKeyCache cachedReferences, ObjectInterfaceCache interfaceCache)
		{
			if (refKey.Type == ObjClass.Theme)
				return false;

			KBObjectDescriptor descriptor = PackageManager.Manager.GetKBObjectDescriptor(refKey.Type);
			if (descriptor == null)
				return false;

			if (refKey.Type == ObjClass.Attribute || refKey.Type == ObjClass.Domain)
			{
				return KBObjectHelper.ChangedAttDomainReference(objModel, refKey, specTimestamp, verifiedReferences, cachedReferences);
			}

			if (KBObjectHelper.HasCallInterface(refKey))
			{
				return KBObjectHelper.ChangedObjectInterface(objModel, refKey, specTimestamp, verifiedReferences, cachedReferences, interfaceCache);
			}

			Entity refObj = objModel.Objects.Get(refKey);
			return refObj == null || refObj.Timestamp > specTimestamp;
		}

		public static void GetReferencesToSpecify(KBModel targetModel, int generator, IList<KBObject> kbObjects, IList<EntityKey> keys)
		{
			// Each call creates a fresh helper, so no caches are shared between calls. Keys not
			// already in the list are appended in the order they are found.
			SpecificationListHelper helper = new SpecificationListHelper(targetModel);
			foreach (EntityKey key in KBObject.GetReferences(refKey => helper.IsSpecificationNeeded(refKey, generator), refTo => KBObjectHelper.IsSpecifiable(refTo.Type) || TypeSharesGenerator.Contains(refTo.Type), targetModel, kbObjects.Select(obj => obj.Key), 1))
			{
				if (!keys.Contains(key))
					keys.Add(key);
			}
		}

		public static bool AnySDWithOfflineConnectivity(KBModel model)
		{
			// True when at least one object stores "idOffline" as its connectivity support.
			return model.Objects.GetByPropertyValue("idConnectivitySupport", "idOffline").Any();
		}
	}
}
