using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using Jalnora.Architecture.Common.Packages;
using System.Collections.Generic;

namespace Jalnora.GXplorer.Common.Helpers
{
    /// <summary>
    /// Walks call-type references between KB objects in either direction; other link types and
    /// non-object entities are ignored.
    /// </summary>
    public class KBObjectReferencesHelper
    {
        /// <summary>
        /// Get all the references made to an object directly (references referenced calling objects i.e. A calls B - obj is B = [A])
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <returns>List of KBObjects</returns>
        public static ICollection<KBObject> GetDirectReferencesCallToObj(KBObject obj)
        {
            ICollection<KBObject> refCaller = new List<KBObject>();
            IEnumerable<EntityReference> entRefs = obj.GetReferencesTo();
            foreach (EntityReference entRef in entRefs)
            {
                if (entRef.LinkType == LinkType.Call)
                {
                    EntityKey ek = entRef.From;
                    if (PackageManager.Manager.IsKBObject(ek.Type))
                    {
                        // References to objects that can no longer be loaded are skipped.
                        KBObject callerObj = KBObject.Get(obj.Model, ek);
                        if (callerObj != null)
                        {
                            refCaller.Add(callerObj);
                        }
                    }
                }

            }
            return refCaller;
        }
        /// <summary>
        /// Get all the references re-call to an object recursively (references referenced calling objects i.e. A calls B, B calls C - obj is C = [A,B])
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <param name="references">Dictionary EntityKey KBObject</param>
        public static void GetAllReferencesCallToObj(KBObject obj, ref IDictionary<EntityKey, KBObject> references)
        {
            ICollection<KBObject> obs = GetDirectReferencesCallToObj(obj);
            
            foreach (KBObject ob in obs)
            {
                if (!references.ContainsKey(ob.Key))
                {
                    references.Add(ob.Key, ob);
                    GetAllReferencesCallToObj(ob, ref references);
                }
            }
        }
        /// <summary>
        /// Get all the references re-call to an object recursively (references referenced calling objects i.e. A calls B, B calls C - obj is C = [A,B])
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <returns>References</returns>
        public static ICollection<KBObject> GetAllReferencesCallToObj(KBObject obj)
        {
            IDictionary<EntityKey, KBObject> references = new Dictionary<EntityKey, KBObject>();
            // The start object is added first so a cycle back to it is not expanded again, then
            // removed so it never appears in the result.
            references.Add(obj.Key, obj);
            GetAllReferencesCallToObj(obj, ref references);
            references.Remove(obj.Key);
            return references.Values;
        }
        /// <summary>
        /// Get all the references made from an object directly (references object that the parameter object calls).
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <returns>List of KBObjects</returns>
        public static ICollection<KBObject> GetDirectReferencesObjCaller(KBObject obj)
        {
            IList<KBObject> refs = new List<KBObject>();
            IEnumerable<EntityReference> entRefs = obj.GetReferences();
            foreach (EntityReference entRef in entRefs)
            {
                if (entRef.LinkType == LinkType.Call)
                {
                    EntityKey ek = entRef.To;
                    if (PackageManager.Manager.IsKBObject(ek.Type))
                    {
                        KBObject callerObj = KBObject.Get(obj.Model, ek);
                        if (callerObj != null)
                        {
                            refs.Add(callerObj);
                        }
                    }
                }

            }
            return refs;
        }
        /// <summary>
        /// Get all the references made from an object recursively. (references object that the parameter object calls and so on).
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <param name="references">Dictionary EntityKey KBObject</param>
        public static void GetAllReferencesObjCaller(KBObject obj, ref IDictionary<EntityKey, KBObject> references)
        {
            ICollection<KBObject> obs = GetDirectReferencesObjCaller(obj);
            foreach (KBObject ob in obs)
            {
                if (!references.ContainsKey(ob.Key))
                {
                    references.Add(ob.Key, ob);
                    GetAllReferencesObjCaller(ob, ref references);
                }
            }
        }
        /// <summary>
        /// Get all the references made from an object recursively. (references object that the parameter object calls and so on).
        /// </summary>
        /// <param name="obj">KBObject</param>
        /// <returns>List of KBObjects</returns>
        public static ICollection<KBObject> GetAllReferencesObjCaller(KBObject obj)
        {
            IDictionary<EntityKey, KBObject> references = new Dictionary<EntityKey, KBObject>();
            // As in the callers case, the seed entry guards against cycles through obj and is
            // removed before returning.
            references.Add(obj.Key, obj);
            GetAllReferencesObjCaller(obj, ref references);
            references.Remove(obj.Key);
            return references.Values;
        }
    }
}
