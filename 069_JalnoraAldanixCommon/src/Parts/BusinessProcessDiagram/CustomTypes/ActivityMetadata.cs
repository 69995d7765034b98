/*
 * Stores named text values in a dictionary whose names ignore case, and is turned to and from text
 * by ActivityMetadataConverter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [Jalnora.Common.Properties.CustomPropertyFeel]
    [TypeConverter(typeof(ActivityMetadataConverter))]
    [Serializable]
    public class ActivityMetadata
    {
        private Dictionary<string, string> m_MetadataIndex;

        public ActivityMetadata()
        {
            m_MetadataIndex = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public int Count
        {
            get
            {
                return m_MetadataIndex.Count;
            }
        }

        public IEnumerable<KeyValuePair<string, string>> GetMetadataList()
        {
            return m_MetadataIndex;
        }

        public void Clear()
        {
            // Swaps in a new dictionary, so a sequence returned earlier by GetMetadataList keeps
            // the old entries.
            m_MetadataIndex = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        }

        public void Add(string name, string value)
        {
            // Adding a name already present, in any case, replaces its value instead of throwing.
            m_MetadataIndex[name] = value;
        }

        public string GetValue(string name)
        {
            // A missing name throws KeyNotFoundException.
            return m_MetadataIndex[name];
        }
    }
}
