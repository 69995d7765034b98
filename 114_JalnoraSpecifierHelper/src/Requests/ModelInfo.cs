/*
 * Answers queries about generators, object lists, model properties and offline synchronization for
 * models in Interop.KB. Generator queries read GxModel environments, either of the KB's target
 * model or of the model named by id. Object queries turn class and id pairs into keys with
 * Interop.GetObjectKey and map result keys back with GetPrologObjectKey. IsOffline builds on
 * i_objallgen_ex. CreateSynchronizerObject picks an offline database name and hands it to
 * WinteDaemon.CreateSynchronizer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Extensions;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using Jalnora.Udm.Framework;
using JalnoraAttribute = CaldaTro.Common.Objects.Attribute;
using JalnoraDomain = CaldaTro.Common.Objects.Domain;
using Jalnora.Architecture.Common.Types;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common.Helpers;

namespace Jalnora.Specifier.Helper.Requests
{
	public class ModelInfo
	{
		/// <summary>
		/// Generator number left out of the i_modgens list.
		/// </summary>
		private const int ExcludedGeneratorId = 26;

		/// <summary>
		/// Returns the description of the first target-model environment whose generator equals
		/// genId. When none matches, it falls back to the current environment's description.
		/// </summary>
		public static string i_genname(int genId)
		{
			KBModel model = Interop.KB.DesignModel.Environment.TargetModel;
			foreach (GxEnvironment gen in model.GetAs<GxModel>().Environments)
				if (gen.Generator == genId)
					return gen.Description;
			return model.GetAs<GxModel>().Environment.Description;
		}

		/// <summary>
		/// Distinct generator numbers in environment order, leaving out 26: environments with
		/// generators 15, 15, 26 and 12 give [15, 12].
		/// </summary>
		public static IEnumerable<int> i_modgens(int modelId)
		{
			IList<int> generators = new List<int>();
			foreach (GxEnvironment gen in Interop.KB.DesignModel.Environment.TargetModel.GetAs<GxModel>().Environments)
				if (!generators.Contains(gen.Generator) && gen.Generator != ExcludedGeneratorId)
					generators.Add(gen.Generator);

			return generators;
		}

        public static void i_objallgen(int modelId, int objClass, int objId, out IEnumerable<int> generators, out IEnumerable<KeyValuePair<int, int>> mains)
		{
            KBModel model = Interop.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId));
			EntityKey entityKey = Interop.GetObjectKey(objClass, objId);

			IList<EntityKey> objsKeys = new List<EntityKey>();
			// ToList runs the environment query before objsKeys is read, so the keys it adds are
			// present when mains is built from them.
			generators = model.GetAs<GxModel>().GetObjectEnviroments(entityKey, objsKeys).ToList();
			mains = objsKeys.Select(mainKey => Interop.GetPrologObjectKey(mainKey)).ToList();
		}

        public static void i_objallgen_ex(int modelId, int objClass, int objId, out IEnumerable<int> generators)
		{
            KBModel model = Interop.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId));
			EntityKey entityKey = Interop.GetObjectKey(objClass, objId);
            // Dimension models query environments directly with no key list; other models ask
            // SpecificationListHelper.
            if (model.Type == ModelType.Dimension)
            {
                generators = model.GetAs<GxModel>().GetObjectEnviroments(entityKey, null).ToList();
            }
            else
            {
                generators = new SpecificationListHelper(model).GetObjectGenerators(entityKey).ToList();
            }
		}

		/// <summary>
		/// Returns null when the class number is unknown to ObjClass; multi-object classes go
		/// through MultiObject.GetAll instead.
		/// </summary>
		public static IEnumerable<KBObject> GetAll(int modelId, int objClass)
		{
			if (MultiObject.IsMultiObject(objClass))
				return MultiObject.GetAll(modelId);

			Guid kbType;
			if (!ObjClass.TryFromShortObjClass(objClass, out kbType))
				return null;

            KBModel model = Interop.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId));
			return model.Objects.GetAll(kbType);
		}

		/// <summary>
		/// Returns false only when the model is missing. A property with a null value still returns
		/// true, with an empty string.
		/// </summary>
		public static bool GetPropValue(int modelId, string propName, out string value)
		{
			value = string.Empty;
			KBModel model = Interop.GetModel(modelId);
			if (model == null)
				return false;

			object valueObj = model.GetPropertyValue(propName);
			if (valueObj != null)
				value = valueObj.ToString();

			return true;
		}

		public static bool HasSyncByRow(int modelId)
		{
			KBModel model = Interop.GetModel(modelId);
			if (model == null)
				return false;

			// True only if at least one object has idDataSyncGranularity set to idByRow and the
			// model has at least one table.
			return model.Objects.GetByPropertyValue("idDataSyncGranularity", "idByRow").Any()
				&& Table.GetAll(model).Any();
		}

		public static bool HasTables(int modelId)
		{
			KBModel model = Interop.GetModel(modelId);
			if (model == null)
				return false;

			return Table.GetAll(model).Any();
		}

		/// <summary>
		/// Returns 1 when the named hidden feature flag is set, otherwise 0.
		/// </summary>
		public static int FeatureFlag(string sFlag)
		{
			return (HiddenFeatureFlag.GetFileFlag(sFlag)) ? 1 : 0;
		}

		public static int IsOffline(int modelId, int objClass, int objId)
		{
			IEnumerable<int> generators;
			i_objallgen_ex(modelId, objClass, objId, out generators);
			// Returns 1 if any generator reported for the object is a smart device generator,
			// otherwise 0.
			return generators.Any(gen => gen.IsSmartDeviceGenerator()) ? 1 : 0;
		}

		public static int CreateSynchronizerObject(int modelId, int objClass, int objId)
		{
            // Works in the design model of the given model's environment.
            KBModel model = Interop.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId)).Environment.DesignModel;

			EntityKey entityKey = Interop.GetObjectKey(objClass, objId);

			KBObject obj = KBObject.Get(model, entityKey);
			string offlineName = obj.Name + "OfflineDatabase";

			int i = 0;
			// Tries "<name>OfflineDatabase", then the same with 1, 2 and so on appended, in the
			// object's module. A free name gets a new OfflineDatabase parented to the object. A
			// name already held by an OfflineDatabase is reused by passing null. A name taken by
			// any other type moves on to the next suffix. For example, "CustomerOfflineDatabase"
			// held by another kind of object leads to "CustomerOfflineDatabase1".
			while (true)
			{
				string name = i == 0 ? offlineName : offlineName + i.ToString();
				QualifiedName qName = new QualifiedName(obj.Module, name);
				KBObject qObj = model.Objects.Get("Objects", qName);
				if (qObj == null)
				{
					CaldaTro.Common.Objects.OfflineDatabase offlineObj = (qObj == null) ? CaldaTro.Common.Objects.OfflineDatabase.Create(model) : qObj as CaldaTro.Common.Objects.OfflineDatabase;
					offlineObj.Parent = obj;
					offlineObj.Name = name;

					// The new object is passed unsaved together with its qualified name, and the
					// result is 1 or 0 from CreateSynchronizer.
					return WinteDaemon.CreateSynchronizer(modelId, entityKey, offlineObj, qName) ? 1 : 0;
				}
				if (qObj.Type == ObjClass.OfflineDatabase)
					return WinteDaemon.CreateSynchronizer(modelId, entityKey, null, qName) ? 1 : 0;
				i++;
			}
		}

		public static IEnumerable<int> i_sdgens(int modelId)
		{
            GxModel model = Interop.KB.GetModel(EntityKey.CreateKey<KBModel>(modelId)).GetAs<GxModel>();
			// A deferred query: the environments are filtered to enabled smart device generators
			// each time the result is enumerated.
			IEnumerable<int> gens = from g in model.Environments
									where g.Generator.IsSmartDeviceGenerator()
									where g.IsSDGeneratorEnabled()
									select g.Generator;
			return gens;
		}

	}
}
