/*
 * Maps knowledge-base object types, identified by GUID, to wiki prefixes and back. The first read
 * of KnownTypes, or a call to IsCreatable, builds a cache from the package manager's descriptors.
 * The cache keeps only enabled types whose parts include the documentation part. Lookups by
 * object, GUID or prefix read that cache and fall back in different ways: to the default
 * WikiPageKBObject descriptor, to the attribute on the object's class, or to the raw GUID text.
 * The creatable list is filled only inside LoadTypes, so it stays empty until the cache has been
 * built.
 */
using System;
using System.Collections.Generic;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Wiki
{
    using Language = CaldaTro.Common.Objects.Language;
    public class KBObjectTypeMapper
    {
        /// <summary>
        /// Null until the first LoadTypes call; keys are descriptor Ids, which GetWikiType matches
        /// against obj.Type.
        /// </summary>
        private static Dictionary<Guid, KBObjectDescriptor> m_knownTypes;

        public static System.Collections.IComparer Comparer
        {
            get { return m_comparer; }
        }

        private static KBObjectTypeMapper.DescriptorComparer m_comparer = new KBObjectTypeMapper.DescriptorComparer();

        public class DescriptorComparer : System.Collections.IComparer
        {
            /// <summary>
            /// Orders by Prefix using string.CompareTo, which is culture-sensitive. Both arguments
            /// must be KBObjectDescriptor instances, because any other type turns into null through
            /// the `as` cast.
            /// </summary>
            public int Compare(object x, object y)
            {
                return (x as KBObjectDescriptor).Prefix.CompareTo((y as KBObjectDescriptor).Prefix);
            }

        }

        public static KBObjectDescriptor[] Descriptors
        {
            // Builds a new array on every read, in dictionary enumeration order rather than sorted
            // order; callers can sort it with Comparer.
            get
            {
                KBObjectDescriptor[] descriptors = new KBObjectDescriptor[KnownTypes.Count];
                KnownTypes.Values.CopyTo(descriptors, 0);
                return descriptors;
            }
        }

        /// <summary>
        /// Resolved from the package manager during static initialization, so the first use of this
        /// class already needs that manager to answer.
        /// </summary>
        private static KBObjectDescriptor m_desfaultDescriptor = GetDescriptor(typeof(WikiPageKBObject));

        public static KBObjectDescriptor DefaultDescriptor
        {
            get { return m_desfaultDescriptor; }
        }

        public static string GetWikiType(KBObject obj)
        {
            // Known types return the cached prefix. Any other type falls back to the descriptor
            // attribute on its runtime class, and then to its GUID string.
            Guid type = obj.Type;
            if (KnownTypes.ContainsKey(type))
            {
                return KnownTypes[type].Prefix;
            }

            return GetDescriptorPrefix(obj);
        }

        private static Dictionary<Guid, KBObjectDescriptor> KnownTypes
        {
            get
            {
                if (m_knownTypes == null)
                {
                    LoadTypes();
                }
                return m_knownTypes;
            }
        }

        private static void LoadTypes()
        {
            // The field is assigned before the loop, so KnownTypes and IsCreatable treat the cache
            // as built from here on and never call LoadTypes again.
            m_knownTypes = new Dictionary<Guid, KBObjectDescriptor>();

            // Add only KBObjects that are composed with Documentation Part
            Guid documentationPartGuid = typeof(DocumentationPart).GUID;
            foreach (KBObjectDescriptor kboDescriptor in PackageManager.Manager.GetKBObjectDescriptors())
            {
                if (!Enabled(kboDescriptor.Id))
                    continue;
                // If a descriptor Id appears twice, the first one collected is kept.
                if (m_knownTypes.ContainsKey(kboDescriptor.Id))
                    continue;

                foreach (Guid partId in kboDescriptor.Parts)
                {
                    // One matching part is enough; the break stops scanning that descriptor's
                    // parts.
                    if (partId == documentationPartGuid )
                    {
                        m_knownTypes[kboDescriptor.Id] = kboDescriptor;
                        break;
                    }
                }
            }

            // These entries are added on every load, after the known types are collected;
            // IsCreatable triggers the load when KnownTypes has not been read yet.
            m_creatableObjects.Add(typeof(Image).GUID);
            m_creatableObjects.Add(typeof(WikiFileKBObject).GUID);
        }

        private static bool Enabled(Guid guid)
        {
            // Exactly these three types are left out of the cache, whatever parts they have.
            if (guid == typeof(Report).GUID ||
                guid == typeof(Language).GUID ||
                guid == typeof(TransactionStyle).GUID
                )
                return false;
            else
                return true;
        }

        private static List<Guid> m_creatableObjects = new List<Guid>();
        public static bool IsCreatable(Guid guid)
        {
            // Loads here because the creatable list is only filled by LoadTypes. Afterwards only
            // the Image and WikiFileKBObject GUIDs count as creatable.
            if (m_knownTypes == null)
                LoadTypes();
            return m_creatableObjects.Contains(guid);
        }

        public static bool IsImage(string type)
        {
            // The input must be GUID text: new Guid throws FormatException for other strings and
            // ArgumentNullException for null. The same holds for IsFile and IsWikiType.
            Guid typeGuid = new Guid(type);
            if (typeGuid == typeof(Image).GUID)
            {
                return true;
            }

            return false;
        }

        public static bool IsFile(string type)
        {
            Guid typeGuid = new Guid(type);
            if (typeGuid == typeof(WikiFileKBObject).GUID)
            {
                return true;
            }

            return false;
        }

        public static bool IsWikiType(string type)
        {
            Guid typeGuid = new Guid(type);
            // Pages, files and categories count as wiki types.
            if ((typeGuid == typeof(WikiPageKBObject).GUID) ||
                (typeGuid == typeof(WikiFileKBObject).GUID) ||
                (typeGuid == typeof(KBCategory).GUID))
            {
                return true;
            }

            return false;
        }

        public static KBObjectDescriptor GetDescriptorFromPrefix(string prefix)
        {
            // The match ignores case because both sides are lower-cased; for example "FILE"
            // matches the prefix "File". It scans a fresh copy of the cache and returns the first
            // match, or null.
            prefix = prefix.ToLower();

            foreach (KBObjectDescriptor desc in Descriptors)
            {
                if (desc.Prefix.ToLower() == prefix)
                    return desc;
            }

            return null;
        }

        private static KBObjectDescriptor GetDescriptor(Type type)
        {
            return GetDescriptor(type.GUID);
        }

        private static KBObjectDescriptor GetDescriptor(Guid guid)
        {
            return PackageManager.Manager.GetKBObjectDescriptor(guid);
        }

        public static string GetPrefixFromGuid(Guid guid)
        {
            if (KnownTypes.ContainsKey(guid))
                return KnownTypes[guid].Prefix;
            // Unknown GUIDs get the default page prefix here, whereas GetWikiType falls back to
            // the object's own attribute or GUID.
            return m_desfaultDescriptor.Prefix;
        }

        private static string GetDescriptorPrefix(KBObject obj)
        {
            // The attribute collection's type indexer gives the attribute of that type, or null
            // when the class has none.
            KBObjectDescriptor descriptor = System.ComponentModel.TypeDescriptor.GetAttributes(obj.GetType())[typeof(KBObjectDescriptor)] as KBObjectDescriptor;
            
            if (descriptor != null)
            {
                return descriptor.Prefix;
            }

            return obj.Type.ToString();
        }
    }
}
