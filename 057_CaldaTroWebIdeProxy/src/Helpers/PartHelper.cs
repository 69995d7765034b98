/*
 * Finds typed parts of a wrapped KB object and lists the objects a part references. Each getter
 * scans obj.Parts for an exact runtime-type match and returns null when there is none.
 * GetSourceReferences turns a part's used-object references into SourceReference entries, tagged 0
 * for callable objects and 1 for attributes, each carrying a GxEntityKey.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.WebIdeProxy.Objects;
using CaldaTro.WebIdeProxy.Parts;
using CaldaTro.Common.Helpers;

namespace CaldaTro.WebIdeProxy.Helpers
{
    public class PartHelper
    {
        public static GxVariablesPart GetVariablesPart(GxKBObject obj)
        {
            return GetPart(obj, typeof(GxVariablesPart)) as GxVariablesPart;
        }

        public static SolnoNotylePart GetThemeStylePart(GxKBObject obj)
        {
            return GetPart(obj, typeof(SolnoNotylePart)) as SolnoNotylePart;
        }

        public static GxStructurePart GetTransactionStructurePart(GxKBObject obj)
        {
            return GetPart(obj, typeof(GxStructurePart)) as GxStructurePart;
        }

        public static GxEXOStructurePart GetExoStructurePart(GxKBObject obj)
        {
            return GetPart(obj, typeof(GxEXOStructurePart)) as GxEXOStructurePart;
        }

        public static GxSDTStructurePart GetSDTStructurePart(GxKBObject obj)
        {
            return GetPart(obj, typeof(GxSDTStructurePart)) as GxSDTStructurePart;
        }

        public static GxPatternPart GetPatternPart(GxKBObject obj)
        {
            return GetPart(obj, typeof(GxPatternPart)) as GxPatternPart;
        }

        public static bool IsPartDefault(GxKBObjectPart part)
        {
            // Delegates to KBObjectHelper.CheckDefault on the wrapped part.
            return KBObjectHelper.CheckDefault(part.InnerPart);
        }

        private static GxKBObjectPart GetPart(GxKBObject obj, Type type)
        {
            foreach (GxKBObjectPart p in obj.Parts)
            {
                // An exact type comparison, so a part of a subclass of the requested type does not
                // match; the first match wins.
                if (p.GetType() == type)
                {
                    return p;
                }
            }
            return null;
        }

        internal static List<SourceReference> GetSourceReferences(Jalnora.Architecture.Common.Objects.KBObjectPart part)
        {
            List<SourceReference> list = new List<SourceReference>();

            foreach (Jalnora.Udm.Framework.References.EntityReference reference in part.GetPartReferences())
            {
                // Only UsedObject links are kept; references of any other link type are skipped.
                if (reference.LinkType == Jalnora.Udm.Framework.References.LinkType.UsedObject)
                {
                    // Loaded by key from the part's own model.
                    KBObject justDevelopedObject = KBObject.Get(part.Model, reference.To);

                    // Callables are tested first, so an object that is both is tagged 0.
                    // Referenced objects of any other kind are left out of the list.
                    if (justDevelopedObject is CaldaTro.Common.Objects.ICallableObject)
                    {
                        list.Add(new SourceReference(0, justDevelopedObject.Name, new GxEntityKey(justDevelopedObject.Key)));
                    }
                    else if (justDevelopedObject is CaldaTro.Common.Objects.Attribute)
                    {
                        list.Add(new SourceReference(1, justDevelopedObject.Name, new GxEntityKey(justDevelopedObject.Key)));
                    }
                }
            }
            return list;
        }
        

    }

    public class SourceReference
    {
        /// <summary>
        /// Set to 0 for a callable object and 1 for an attribute when the entry is built by
        /// GetSourceReferences.
        /// </summary>
        private int m_type;
        private string m_name;
        private GxEntityKey m_key;

        internal SourceReference(int type, string name)
        {
            m_type = type;
            m_name = name;
            // With no key, KeyString falls back to the name.
            m_key = null;
        }

        internal SourceReference(int type, string name, GxEntityKey key)
        {
            m_type = type;
            m_name = name;
            m_key = key;
        }

        /// <summary>
        /// Leaves Type at 0 and Name and Key null.
        /// </summary>
        public SourceReference()
        {
        }

        public int Type
        {
            get { return m_type; }
            internal set { m_type = value; }
        }

        public string Name
        {
            get { return m_name; }
            internal set { m_name = value; }
        }

        public GxEntityKey Key
        {
            get { return m_key; }
            internal set { m_key = value; }
        }

        /// <summary>
        /// Returns the serialized key when there is one, otherwise the plain name, as for entries
        /// built with the two-argument constructor.
        /// </summary>
        public string KeyString
        {
            get
            {
                if (Key != null)
                    return Key.Serialize();
                else
                    return m_name;
            }
        }
    }
}
