/*
 * Adds shorthand overloads on IKBModelObjects. They split an EntityKey into type and id, build a
 * key from a Guid and an id, or fill a fixed argument (false for GetVersion, Guid.Empty for
 * GetRootCompoundKey). Each then forwards to the collection's own member.
 */
using System;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.Common.Objects
{
    public static class KBModelObjectsExtensions
    {
        /// <summary>
        /// For example, Get(KBObjectClasses.Folder, 5) is the same as Get(new
        /// EntityKey(KBObjectClasses.Folder, 5)).
        /// </summary>
        public static KBObject Get(this IKBModelObjects objects, Guid type, int id)
        {
            return objects.Get(new EntityKey(type, id));
        }

        public static KBObject GetVersion(this IKBModelObjects objects, EntityKey key, DateTime timestamp)
        {
            return objects.GetVersion(key, timestamp, false);
        }

        /// <summary>
        /// The object with the key, or null when there is none or it is not a T.
        /// </summary>
        public static T Get<T>(this IKBModelObjects objects, EntityKey key) where T : KBObject
        {
            return objects.Get(key) as T;
        }

        public static Entity GetEntity(this IKBModelObjects objects, EntityKey key)
        {
            return objects.GetEntity(key.Type, key.Id);
        }

        public static EntityKey GetRootCompoundKey(this IKBModelObjects objects, EntityKey key)
        {
            return objects.GetRootCompoundKey(key, Guid.Empty);
        }

        public static bool Exists(this IKBModelObjects objects, EntityKey key)
        {
            return objects.Exists(key.Type, key.Id);
        }
    }
}
