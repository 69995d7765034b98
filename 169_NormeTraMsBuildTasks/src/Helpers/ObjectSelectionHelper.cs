/*
 * Narrows a list of local change histories to the entries named in a selection string, and turns a
 * history entry into the entity it refers to. GetSelectedObjects gets namespace/name pairs for the
 * selection from ObjectListHelper, then asks FindObject about each history and removes entries
 * with no match from the caller's list in place. Model histories are resolved through the
 * knowledge base; all other types are resolved through the versioned object store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Elderen.MsBuild.Tasks.Helper;

namespace NormeTra.MsBuild.Tasks.Helpers
{
    public static class ObjectSelectionHelper
    {
        public static void GetSelectedObjects(KBModel model, IList<KBObjectHistory> objects, string selectedObjects)
        {
            var keyVals = ObjectListHelper.GetObjectsName(model, selectedObjects).ToList();
            // Walks backwards so that RemoveAt(i) never shifts an index that is still to be
            // visited.
            for (int i = objects.Count - 1; i >= 0; i--)
            {
                var obj = FindObject(model, keyVals, objects[i]);
                if (obj == null)
                {
                    objects.RemoveAt(i);
                }
            }
        }

        public static Jalnora.Udm.Framework.Entity FindObject(KBModel model, IEnumerable<KeyValuePair<string, string>> list, Jalnora.Udm.Framework.EntityHistory history)
        {
            Jalnora.Udm.Framework.Entity kbObject = model.Objects.GetVersion(history.Key, history.Version);
            // For model entries, the versioned lookup result is replaced by a lookup through the
            // KB by key alone, without the version.
            if (history.Type == Jalnora.Udm.Framework.EntityType.BuiltInType.Model)
            {
                kbObject = model.KB.GetModel(history.Key);
            }
            if (kbObject != null)
            {
                // Both parts match case-insensitively: the key must equal the object's type
                // namespace, or "Models" for an entity that is not a KBObject, and the value must
                // equal the entity's name.
                if (list.Any(kv => string.Equals(kv.Key, kbObject is KBObject ? ((KBObject)kbObject).TypeDescriptor.Namespace : "Models", StringComparison.OrdinalIgnoreCase) && string.Equals(kv.Value, kbObject.Name, StringComparison.OrdinalIgnoreCase)))
                {
                    return kbObject;
                }
            }
            return null;
        }

        public static Jalnora.Udm.Framework.Entity GetModelOrKBObjectFromHistory(KBModel model, KBObjectHistory history)
        {
            // Models are fetched with their recorded version; every other type goes through
            // KBObject.GetFromEntityHistory.
            if (history.Type == Jalnora.Udm.Framework.EntityType.BuiltInType.Model)
            {
                return model.KB.GetModel(model, history.Key, history.Version);
            }
            else
            {
                return KBObject.GetFromEntityHistory(model, history);
            }
        }
    }
}
