/*
 * Models queue messages and how they are selected. ItemData holds routing fields shared by filter
 * criteria and queued items. QueueFilter combines FilterItem criteria with AND or OR to decide
 * whether a QueueItem matches. QueueItem keeps its payload compressed through Compression and
 * caches a decompressed copy locally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Contracts
{
    [DataContract()]
    public class ItemData
    {
        [DataMember()]
        public string From { get; set; }

        [DataMember()]
        public string To { get; set; }

        [DataMember()]
        public string Key { get; set; }

        [DataMember()]
        public string Value { get; set; }

        [DataMember()]
        public string SessionId { get; set; }
    }

    [DataContract()]
    public class QueueFilter
    {
        public enum MatchType
        {
            AND,
            OR
        };

        /// <summary>
        /// Backing list for Filters. The DataContractSerializer does not run field initializers, so
        /// after deserialization this list holds whatever Filters received.
        /// </summary>
        public List<FilterItem> m_filters = new List<FilterItem>();

        [DataMember()]
        public MatchType BooleanOperation = MatchType.OR;

        /// <summary>
        /// Builds a single criterion; null or empty arguments leave their fields null, and the
        /// match methods treat a null field as a wildcard.
        /// </summary>
        public QueueFilter(string from, string to, string key, string value, string sessionId)
        {
            FilterItem item = new FilterItem();
            if (!string.IsNullOrEmpty(from)) item.From = from;
            if (!string.IsNullOrEmpty(to)) item.To = to;
            if (!string.IsNullOrEmpty(key)) item.Key = key;
            if (!string.IsNullOrEmpty(value)) item.Value = value;
            if (!string.IsNullOrEmpty(sessionId)) item.SessionId = sessionId;
            m_filters.Add(item);
        }

        public QueueFilter()
        {

        }

        public QueueFilter(FilterItem item)
        {
            m_filters.Add(item);
        }

        [DataMember()]
        public List<FilterItem> Filters
        {
            get
            {
                return m_filters;
            }
            set
            {
                m_filters = value;
            }
        }

        public void Add(FilterItem item)
        {
            m_filters.Add(item);
        }

        public bool Match(QueueItem item)
        {
            if (BooleanOperation == MatchType.OR)
            {
                return MatchOR(item);
            }
            else
            {
                return MatchAND(item);
            }
        }

        /// <summary>
        /// Every criterion must agree on each of its non-empty fields, and an empty filter list
        /// matches everything. With criteria {Key=a} and {From=x}, an item with Key b and From x
        /// fails on the first criterion.
        /// </summary>
        private bool MatchAND(QueueItem item)
        {
            foreach (FilterItem fitem in m_filters)
            {
                if (!string.IsNullOrEmpty(fitem.SessionId))
                {
                    if (item.SessionId != fitem.SessionId)
                        return false;
                }
                if (!string.IsNullOrEmpty(fitem.Key))
                {
                    if (item.Key != fitem.Key)
                        return false;
                }
                if (!string.IsNullOrEmpty(fitem.From))
                {
                    if (item.From != fitem.From)
                        return false;
                }
                if (!string.IsNullOrEmpty(fitem.To))
                {
                    if (item.To != fitem.To)
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Succeeds on the first criterion whose non-empty fields all agree, so the item above
        /// matches through {From=x}. A criterion with every field empty matches any item, and an
        /// empty list matches as well.
        /// </summary>
        private bool MatchOR(QueueItem item)
        {
            foreach (FilterItem fitem in m_filters)
            {
                if (!string.IsNullOrEmpty(fitem.SessionId))
                {
                    if (item.SessionId != fitem.SessionId)
                        continue;
                }
                if (!string.IsNullOrEmpty(fitem.Key))
                {
                    if (item.Key != fitem.Key)
                        continue;
                }
                if (!string.IsNullOrEmpty(fitem.From))
                {
                    if (item.From != fitem.From)
                        continue;
                }
                if (!string.IsNullOrEmpty(fitem.To))
                {
                    if (item.To != fitem.To)
                        continue;
                }
                return true;
            }
            return m_filters.Count == 0;
        }
    }

    [DataContract()]
    public class FilterItem : ItemData
    {
    }

    [DataContract()]
    public class QueueItem : ItemData
    {
        /// <summary>
        /// Decompressed payload; it is not a data member, so it is not serialized and is rebuilt
        /// from Data when needed.
        /// </summary>
        byte[] m_cache;

        [DataMember()]
        public byte[] Data { get; set; }

        public byte[] GetData()
        {
            // Decompresses only once and then reuses the result; returns null when Data is null.
            // Assigning Data directly after this leaves the cache holding the older payload.
            if(m_cache == null && Data != null)
            {
                m_cache = Compression.Decompress(Data);
            }
            return m_cache;
        }

        public void SetData(byte[] data)
        {
            m_cache = data;
            // Keeps the uncompressed array as the cache and stores the compressed form, with its
            // length prefix, in Data for transfer.
            Data = Compression.Compress(m_cache);
        }
    }
}
