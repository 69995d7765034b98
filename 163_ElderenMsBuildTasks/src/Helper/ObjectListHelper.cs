/*
 * Resolves object specifications into model objects or (namespace, name) pairs and writes entity
 * lists back out as GXL files. A specification is a ';'-separated list whose entries are
 * "Type:Name1,Name2", bare names, or "@file" references to a GXL file. GetObjects and
 * GetObjectsName share that grammar and drop duplicates across all entries. GetObjects delegates
 * "@" entries to GetGXLObjects, and GetObjectsName delegates them to GetGXLKeys. The readers are
 * iterator methods, so files are opened and lookups done only as the caller enumerates.
 * GetStringList builds a sorted "Type:Name;..." string using KBObjectComparer.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Udm.Framework;
using Jalnora.MsBuild.Common;

namespace Elderen.MsBuild.Tasks.Helper
{
    public static class ObjectListHelper
    {
        /// <summary>
        /// Each node is looked up by its object guid first; if that guid is empty, it falls back to
        /// type guid plus name, or to the name alone when the type guid is empty. Nodes that
        /// resolve to nothing are skipped without error.
        /// </summary>
        public static IEnumerable<KBObject> GetGXLObjects(KBModel model, string gxlFileName)
        {
            GxlDocumentHelper doc = new GxlDocumentHelper(gxlFileName);
            foreach (XmlNode objNode in doc.GetObjects())
            {
                KBObject obj = null;

                Guid objGuid = doc.GetObjectGuid(objNode);
                if (objGuid != Guid.Empty)
                {
                    obj = model.Objects.Get(objGuid);
                }
                else
                {
                    Guid typeGuid;
                    string name;
                    if (doc.GetObjectTypeName(objNode, out typeGuid, out name))
                    {
                        if (typeGuid != Guid.Empty)
                            obj = ObjectHelper.Get(model, typeGuid, name);
                        else
                            obj = ObjectHelper.Get(model, name);
                    }
                }
                if (obj != null)
                {
                    yield return obj;
                }
            }
        }

        /// <summary>
        /// Does not read the model; it pairs each node's name with the namespace of its type
        /// descriptor, or "Objects" when no descriptor matches. Nodes for which GetObjectTypeName
        /// returns false yield nothing.
        /// </summary>
        public static IEnumerable<KeyValuePair<string, string>> GetGXLKeys(KBModel model, string gxlFileName)
        {
            GxlDocumentHelper doc = new GxlDocumentHelper(gxlFileName);
            foreach (XmlNode objNode in doc.GetObjects())
            {
                Guid typeGuid;
                string name;
                if (doc.GetObjectTypeName(objNode, out typeGuid, out name))
                {
                    KBObjectDescriptor descriptor = KBObjectDescriptor.Get(typeGuid);
                    if (descriptor == null)
                    {
                        yield return new KeyValuePair<string, string>("Objects", name);
                    }
                    else
                    {
                        yield return new KeyValuePair<string, string>(descriptor.Namespace, name);
                    }
                }
            }
        }

        //Format -> ( Namespace:ObjectName | ObjectName | @PathToGXLFile )
        public static IEnumerable<KBObject> GetObjects(KBModel model, string objects)
        {
            // Keyed by EntityKey across every entry, so an object named both directly and inside a
            // GXL file is returned once, at its first occurrence.
            Dictionary<EntityKey, bool> gotObjects = new Dictionary<EntityKey, bool>();
            // Example: "Procedure:A,B;@list.gxl;C" gives three entries: a typed pair of names, a
            // GXL file, and an untyped name.
            string[] objList = objects.Split(new char[] { ';' });
            foreach (string objDescr in objList)
            {
                // Empty entries, such as the one after a trailing ';', are skipped.
                if (objDescr.Length == 0)
                    continue;
                if (objDescr[0] == '@')
                {
                    IEnumerable<KBObject> gxlObjects = GetGXLObjects(model, objDescr.Substring(1));
                    foreach (KBObject obj in gxlObjects)
                    {
                        if (!gotObjects.ContainsKey(obj.Key))
                        {
                            gotObjects[obj.Key] = true;
                            yield return obj;
                        }
                    }
                    continue;
                }
                string objectType = null;
                string objectList = objDescr;
                int idx = objDescr.IndexOf(':');
                // The check requires idx > 0, so an entry starting with ':' is not split and is
                // looked up whole, colon included, as a name.
                if (idx > 0)
                {
                    objectType = objDescr.Substring(0, idx);
                    objectList = objDescr.Substring(idx + 1);
                }
                // Declared outside the name loop: with an unknown type prefix, bo stays null or
                // keeps an object already in gotObjects, so that entry yields nothing new.
                KBObject bo = null;
                // Names are not trimmed, so "A, B" looks up " B" with its leading space.
                string[] objNamesArray = objectList.Split(new char[] { ',' });
                foreach (string objName in objNamesArray)
                {
                    if (objectType != null)
                    {
                        KBObjectDescriptor descriptor = KBObjectDescriptor.Get(objectType);
                        if (descriptor != null)
                        {
                            bo = ObjectHelper.Get(model, descriptor.Id, objName);
                        }
                    }
                    else
                    {
                        // Without a type prefix the lookup uses the name alone.
                        bo = ObjectHelper.Get(model, objName);
                    }
                    if (bo != null && !gotObjects.ContainsKey(bo.Key))
                    {
                        gotObjects[bo.Key] = true;
                        yield return bo;
                    }
                }
            }
        }

        /// <summary>
        /// Same grammar as GetObjects, but names are not resolved against the model. Each is paired
        /// with a namespace found through PackageManager for the type prefix, defaulting to
        /// "Objects". Duplicates are removed on the exact (namespace, name) pair.
        /// </summary>
        public static IEnumerable<KeyValuePair<string,string>> GetObjectsName(KBModel model, string objects)
        {
            Dictionary<KeyValuePair<string, string>, bool> gotObjects = new Dictionary<KeyValuePair<string, string>, bool>();
            string[] objList = objects.Split(new char[] { ';' });
            foreach (string objDescr in objList)
            {
                if (objDescr.Length == 0)
                    continue;
                if (objDescr[0] == '@')
                {
                    IEnumerable<KeyValuePair<string,string>> gxlObjects = GetGXLKeys(model, objDescr.Substring(1));
                    foreach (KeyValuePair<string,string> key in gxlObjects)
                    {
                        if (!gotObjects.ContainsKey(key))
                        {
                            gotObjects[key] = true;
                            yield return key;
                        }
                    }
                    continue;
                }
                string objectType = null;
                string objectList = objDescr;
                int idx = objDescr.IndexOf(':');
                if (idx > 0)
                {
                    objectType = objDescr.Substring(0, idx);
                    objectList = objDescr.Substring(idx + 1);
                }
                string[] objNamesArray = objectList.Split(new char[] { ',' });
                foreach (string objName in objNamesArray)
                {
                    string nspace = "Objects";
                    // The type part is never empty here because a split only happens for idx > 0,
                    // so this effectively only checks for null.
                    if (!string.IsNullOrEmpty(objectType))
                    {
                        KBComposableEntityDescriptor descriptor = PackageManager.Manager.GetKBComposableEntityDescriptor(objectType);
                        if (descriptor != null)
                        {
                            nspace = descriptor.Namespace;
                        }
                    }
                    KeyValuePair<string, string> key = new KeyValuePair<string, string>(nspace, objName);
                    if (!gotObjects.ContainsKey(key))
                    {
                        gotObjects[key] = true;
                        yield return key;
                    }
                }
            }
        }

        /// <summary>
        /// Adds every entity with an empty second argument and saves once at the end; the
        /// IExportItem overload below follows the same steps.
        /// </summary>
        public static void SerializeList(IEnumerable<Entity> list, string fileName)
        {
            GxlDocumentHelper doc = new GxlDocumentHelper(fileName, true);
            foreach (Entity entity in list)
            {
                doc.AddNode(entity, string.Empty);
            }
            doc.Save();
        }

        public static void SerializeList(IEnumerable<IExportItem> list, string fileName)
        {
            GxlDocumentHelper doc = new GxlDocumentHelper(fileName, true);
            foreach (IExportItem entity in list)
            {
                doc.AddNode(entity, string.Empty);
            }
            doc.Save();
        }

        /// <summary>
        /// Returns "" for a null or empty list. Otherwise it sorts the caller's list in place and
        /// joins "TypeName:ObjectName;" entries, removing the last ';'. Example: Procedure B and
        /// Procedure A give "Procedure:A;Procedure:B".
        /// </summary>
        public static string GetStringList(List<Entity> list)
        {
            string result = string.Empty;
            if (list == null || list.Count == 0)
            {
                return result;
            }
            // ordenamos para tener siempre el mismo orden
            IComparer<Entity> comparer = new KBObjectComparer();
            list.Sort(comparer);
            // concatenamos
            KBComposableEntityDescriptor descriptor;
            foreach (Entity entity in list)
            {
                descriptor = PackageManager.Manager.GetKBComposableEntityDescriptor(entity);
                result += string.Format("{0}:{1};", descriptor.Name, entity.Name);
            }
            // quitamos el ultimo separador
            return result.Substring(0, result.Length - 1);
        }
    }

    /// <summary>
    /// Orders entities by their descriptor's Name and then by entity Name, using String.CompareTo,
    /// which is culture-sensitive.
    /// </summary>
    class KBObjectComparer : IComparer<Entity>
    {
        public int Compare(Entity x, Entity y)
        {
            KBComposableEntityDescriptor descriptorX = PackageManager.Manager.GetKBComposableEntityDescriptor(x);
            KBComposableEntityDescriptor descriptorY = PackageManager.Manager.GetKBComposableEntityDescriptor(y);
            int nameCompare = descriptorX.Name.CompareTo(descriptorY.Name);
            if (nameCompare != 0)
            {
                return nameCompare;
            }
            return x.Name.CompareTo(y.Name);
        }
    }
}
