/*
 * Holds the process-wide list of loaded objects behind one shared instance. Lookups scan that list
 * in order and return the first match or null. Invalidate swaps in a fresh empty instance, so code
 * that kept the old reference still sees the old list.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Debugx.ObjectModel
{
    public class GXKnowledgeBase
    {
        private static GXKnowledgeBase m_instance;

        static GXKnowledgeBase()
        {
            m_instance = new GXKnowledgeBase();
        }

        private GXKnowledgeBase() {}

        public static GXKnowledgeBase Instance 
        {
            get { return m_instance; }
        }

       

        private List<GXObject> m_objects = new List<GXObject>();
        public List<GXObject> Objects
        {
            get { return m_objects; }
            set { m_objects = value; }
        }

        public GXObject GetObject(string objectName)
        {
            foreach (GXObject o in m_objects)
            {
                // The comparison ignores case by upper-casing both sides. Objects without a name
                // are skipped, but a null objectName throws.
                if (o.Name != null && o.Name.ToUpper() == objectName.ToUpper())
                    return o;
            }
            return null;
        }

        public GXObject GetObject(int objectNumber)
        {
            foreach (GXObject o in m_objects)
            {
                if (o.Number == objectNumber)
                    return o;
            }
            return null;
        }

        public GXAttribute GetAttributes(int attributeNumber)
        {
            // Searches the attribute table of each object in list order and returns the first one
            // that holds the number.
            foreach (GXObject o in m_objects)
            {
                if (o.Attributes.ContainsKey(attributeNumber))
                    return o.Attributes[attributeNumber];
            }
            return null;
        }

        public GXVariable GetVariable(string variableName, GXObject @object)
        {
            // The object must be in the list, matched by Equals, and must define the name;
            // otherwise the result is null.
            if (m_objects.Contains(@object) && m_objects[m_objects.IndexOf(@object)].Variables.ContainsKey(variableName))
                 return m_objects[m_objects.IndexOf(@object)].Variables[variableName];
            return null;
        }

        public static void Invalidate()
        {
            m_instance = new GXKnowledgeBase();
        }
    }
}
