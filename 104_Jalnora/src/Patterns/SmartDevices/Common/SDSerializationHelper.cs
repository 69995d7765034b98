/*
 * Pattern serialization helper built around a shared output-data dictionary. A "KBModel" entry,
 * when it holds a KBModel, replaces the instance's own model. "TargetPlatform" supplies a platform
 * string. A "References" HashSet<EntityKey> is filled with the keys referenced by pattern elements
 * and actions. GetPropertiesObjects yields the instance's properties object, then the offline
 * database object its Synchronizer property points to, when that resolves.
 */
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using System;
using System.Collections.Generic;

namespace Jalnora.Patterns.SmartDevices.Common
{
    public class SDSerializationHelper : PatternCustomSerializationWithTranslation
    {
        public const string OFFLINE_DATABASE = "Synchronizer";
        protected IDictionary<string, object> m_OutputData;
        /// <summary>
        /// The base constructor receives the model before m_OutputData is assigned, so it reads the
        /// raw argument. A null dictionary is replaced by an empty one: the target platform is then
        /// null and no references are collected.
        /// </summary>
        public SDSerializationHelper(PatternInstance instance, IDictionary<string, object> outputData)
            : base(_GeModel(instance, outputData))
        {
            m_OutputData = outputData ?? new Dictionary<string, object>();
        }

        /// <summary>
        /// Lazy iterator: the Synchronizer lookup and model resolution run only if the caller
        /// enumerates past the first item.
        /// </summary>
        public override IEnumerable<PropertiesObject> GetPropertiesObjects(PatternBase instance)
        {
            PropertiesObject propObj = GetPropertiesObject(instance);
            yield return propObj;

            KBObjectReference refOfflineDB = propObj.GetPropertyValue<KBObjectReference>(OFFLINE_DATABASE);
            if (refOfflineDB != null)
            {
                KBObject offlineDB = refOfflineDB.GetKBObject(instance.Model);
                if (offlineDB != null)
                {
                    yield return offlineDB;
                }
            }
        }

        /// <summary>
        /// A missing entry or a non-string value both give null.
        /// </summary>
        protected string GetTargetPlatform()
        {
            object val;
            if (m_OutputData.TryGetValue("TargetPlatform", out val))
            {
                if (val is String)
                {
                    return (string)val;
                }
            }
            return null;
        }

        /// <summary>
        /// Does nothing when "References" is absent or not a HashSet&lt;EntityKey&gt;. The filter
        /// goes straight through to PropertyReferences.GetReferences, and only each reference's
        /// target key is kept.
        /// </summary>
        protected void AddElementReferences(PatternInstanceElement element, Func<PropDefinition, bool> filter = null)
        {
            object val;
            if (m_OutputData.TryGetValue("References", out val))
            {
                HashSet<EntityKey> references = val as HashSet<EntityKey>;
                if (references != null)
                {
                    foreach (var r in PropertyReferences.GetReferences(element.Instance.Model, element.Instance.Key, element.Attributes, null, filter))
                    {
                        if (!references.Contains(r.To))
                        {
                            references.Add(r.To);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gathers the keys every action reports into the same shared set; duplicates collapse in
        /// the set.
        /// </summary>
        protected void AddActionsReferences(IList<IAction> actionList)
        {
            object val;
            if (m_OutputData.TryGetValue("References", out val))
            {
                HashSet<EntityKey> references = val as HashSet<EntityKey>;
                if (references != null)
                {
                    foreach (var action in actionList)
                    {
                        foreach (EntityKey key in action.GetReferences())
                        {
                            if (!references.Contains(key))
                            {
                                references.Add(key);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prefers a KBModel stored under "KBModel"; a missing entry, null dictionary or value of
        /// another type falls back to the instance's model.
        /// </summary>
        private static KBModel _GeModel(PatternBase instance, IDictionary<string, object> outputData)
        {
            object model;
            if (outputData != null && outputData.TryGetValue("KBModel", out model) && model is KBModel)
            {
                return model as KBModel;
            }
            return instance.Model;
        }

        protected KBModel GetModel(PatternBase instance)
        {
            return _GeModel(instance, m_OutputData);
        }

        protected KBModel GetModel(PatternInstanceElement elem)
        {
            return _GeModel(elem.Instance, m_OutputData);
        }
    }
}
