/*
 * Caches, per knowledge base, the related attribute ids that the specifier service returns for a
 * set of attribute ids, and stores them in the model as an XML entity. GetCache hands out one
 * instance per KB guid from a static dictionary, loading the first stored entity of this type or
 * creating an empty one. GetRelated checks the cache against the model's last modified table
 * timestamp and builds an order-independent key from the input ids. On a miss it asks the service,
 * strips the brackets from the answer, stores it and saves. It then turns each parsable id into an
 * Attribute from the design model. SerializeData and DeserializeData write and read the timestamp
 * plus every key/value pair as XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Idm;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Structure;
using Jalnora.GXplorer.Common.Services;
using Jalnora.GXplorer.Common.Helpers;

using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

using CaldaTro.Common.Parts;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;

using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.GXplorer.Common.Objects
{
    /// <summary>
    /// The type GUID doubles as the entity type passed to the base constructor and as the type
    /// searched for in GetCache.
    /// </summary>
    [Guid("D640A31B-213B-407c-9875-6CB44F801E4D")]
    [KBEntityDescriptor("GXplorer related attributes cache")]
    public class RelatedAttributesCache : Entity
    {
        private static readonly Encoding m_Encoding = new UTF8Encoding();

        // KB cache
        private static Dictionary<string, RelatedAttributesCache> m_cache_dictionary = new Dictionary<string, RelatedAttributesCache>();
        /// <summary>
        /// The key is the KB guid, not the model, so every model of one KB receives the same
        /// instance for the life of the process.
        /// </summary>
        public static RelatedAttributesCache GetCache(KBModel model)
        {
            RelatedAttributesCache cache = null;
            string kb_guid = model.KB.Guid.ToString();
            if (m_cache_dictionary.ContainsKey(kb_guid))
            {
                m_cache_dictionary.TryGetValue(kb_guid, out cache);
            }
            else
            {

                // Only the first stored entity of this type is loaded; the break ends the loop
                // after it.
                foreach (Entity entity in model.GetEntitiesByType(typeof(RelatedAttributesCache).GUID))
                {
                    cache = new RelatedAttributesCache(model);

                    // Necessay to force execution of SerializeData and DeserializeData.
                    Entity.LoadFrom<RelatedAttributesCache>(cache, entity);
                    cache.EnsureDeserialization();

                    break;
                }
                // A new empty cache is not saved here; it is first written when a later step marks
                // it dirty and calls Save.
                if (cache == null)
                {
                    cache = new RelatedAttributesCache(model);
                    cache.Name = "RelatedAttributesCache";
                }

                m_cache_dictionary.Add(kb_guid, cache);
            }

            return cache;
        }

        /// <summary>
        /// Maps a sorted, deduplicated id key to the service's comma-separated answer with its
        /// outer brackets removed.
        /// </summary>
        private Dictionary<string, string> m_dictionary;
        /// <summary>
        /// The model's last modified table timestamp at the moment the entries were valid; any
        /// difference empties the cache.
        /// </summary>
        private DateTime m_timeStamp;

        #region Constructors
        private RelatedAttributesCache(KBModel model)
            : base(model, typeof(RelatedAttributesCache).GUID)
        {
           m_dictionary = new Dictionary<string, string>();
           // Stamping with the current timestamp means the first EnsureValidCache on a new cache
           // finds no difference and keeps it.
           m_timeStamp = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(model);
        }
        #endregion

        #region Sort and remove duplicates functions
        /// <summary>
        /// Nulls sort before any attribute; two nulls are equal; otherwise attributes order by Id.
        /// </summary>
        private int CompareById(Attribute x, Attribute y)
        {
            if (x == null)
            {
                if (y == null)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                if (y == null)
                {
                    return 1;
                }
                else
                {
                    return x.Id.CompareTo(y.Id);
                }
            }
        }

        /// <summary>
        /// Sorting puts equal ids side by side, and walking back from the second-to-last index
        /// removes later copies without shifting unvisited items. Example: ids 7, 3, 7 sort to 3,
        /// 7, 7; at i = 1 the pair matches and index 2 is removed, leaving 3, 7. The list is
        /// changed in place.
        /// </summary>
        private void SortAndRemoveDuplicates(ref List<Attribute> lstAtts)
        {
            lstAtts.Sort(CompareById);
            int c = lstAtts.Count;
            for (int i = c - 2; i >= 0; i--)
            {
                if (lstAtts[i].Id == lstAtts[i + 1].Id)
                {
                    lstAtts.RemoveAt(i + 1);
                }
            }
        }
        #endregion

        #region Cache key (attribute ids from the starting list, comma separated values).
        /// <summary>
        /// The same set of ids in any order and with repeats gives the same key, e.g. 12, 5, 12 and
        /// 5, 12 both give the ids 5 then 12.
        /// </summary>
        private string GetAttributesKey(List<Attribute> lstAtts)
        {
            // This sorts and deduplicates the caller's list object itself, so GetRelated sees it
            // reordered afterwards.
            SortAndRemoveDuplicates(ref lstAtts);

            string key = "";
            foreach(Attribute att in lstAtts)
            {
                GenericHelper.addToCommaSeparatedList(ref key, att.Id.ToString().Trim());
            }
            return key;
        }
        #endregion

        #region Cache managment: Clear and TimeStap validation
        private void EnsureValidCache(bool force)
        {
            DateTime current_time = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(Model as KBModel);

            // A changed model timestamp or a forced clear drops all entries; Dirty plus Save
            // writes the emptied cache and its new stamp.
            if ((m_timeStamp != current_time) || force)
            {
                m_dictionary.Clear();
                m_timeStamp = current_time;
                this.Dirty = true;
                Save();
            }
        }
        /// <summary>
        /// Public method to clear the cache.
        /// </summary>
        public void ClearCache()
        {
            EnsureValidCache(true);
        }
        #endregion

        /// <summary>
        /// Retrieves the related attributes
        /// </summary>
        public List<Attribute> GetRelated(List<Attribute> lstAtts)
        {
            List<Attribute> returnValue = new List<Attribute>();

            // Empty input returns an empty list without touching the cache, the model timestamp or
            // the service.
            if (lstAtts.Count > 0)
            {
                EnsureValidCache(false);

                string strKey = GetAttributesKey(lstAtts);
                string strGXQLResult;

                // Because the key step sorted the list in place, this is the attribute with the
                // smallest id; only its model environment is used.
                Attribute attBase = lstAtts[0];
                KBModel designModel = attBase.Model.Environment.DesignModel;

                if (m_dictionary.ContainsKey(strKey))
                {
                    m_dictionary.TryGetValue(strKey, out strGXQLResult);
                }
                else
                {
                    KBModel targetModel = attBase.Model.Environment.TargetModel;
                    // The service receives the key wrapped in brackets and answers in the same
                    // form, so the brackets are stripped before storing.
                    string sList = "[" + strKey + "]";
                    GXplorerBLServices.SpecifierService.GetRelatedAttributes(targetModel, designModel,
                        sList, out strGXQLResult);

                    if (strGXQLResult.StartsWith("["))
                    {
                        strGXQLResult = strGXQLResult.Substring(1);
                    }
                    if (strGXQLResult.EndsWith("]"))
                    {
                        strGXQLResult = strGXQLResult.Substring(0, strGXQLResult.Length - 1);
                    }
                    strGXQLResult = strGXQLResult.Trim();
                    // Every miss adds an entry and saves the whole entity at once.
                    m_dictionary.Add(strKey, strGXQLResult);
                    this.Dirty = true;
                    Save();
                }
                
                // Pieces that fail int.TryParse, such as the single empty piece from an empty
                // answer, are skipped; surrounding spaces are allowed by TryParse.
                string[] strGXQLArray = strGXQLResult.Split(',');
                foreach (string str in strGXQLArray)
                {
                    try
                    {
                        int intAttId;
                        bool parseSuccess = int.TryParse(str, out intAttId);
                        if (parseSuccess)
                        {
                            // The ids are resolved in the design model, although the service was
                            // queried with the target model as well.
                            Attribute attRelated = CaldaTro.Common.Objects.Attribute.Get(designModel, intAttId);
                            returnValue.Add(attRelated);
                        }
                    }
                    catch (Exception) { }
                }
            }

            return returnValue;
        }
        #region Serialize and deserialize entity

        // The JSON algorithm is one line per item.
        // That could be used, but it's better to use an XML storage (better parsing/error management).
        protected override byte[] SerializeData()
        {
            byte[] data;
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter xtr = new XmlTextWriter(sw))
                {
                    xtr.WriteStartDocument();

                    xtr.WriteStartElement("RelatedAttributesCache");
                    // ToBinary keeps the DateTime Kind, so DeserializeData can rebuild the exact
                    // value with FromBinary.
                    xtr.WriteAttributeString("TimeStamp", m_timeStamp.ToBinary().ToString().Trim());

                    foreach (KeyValuePair<string, string> relatedAtts in m_dictionary)
                    {
                        xtr.WriteStartElement("CacheItem");

                        xtr.WriteElementString("Atts", relatedAtts.Key);
                        xtr.WriteElementString("RelatedAtts", relatedAtts.Value);

                        xtr.WriteEndElement();
                    }
                    xtr.WriteEndElement();
                    xtr.WriteEndDocument();

                    // The XML text is encoded as UTF-8 bytes, the same encoding DeserializeData
                    // uses to decode it.
                    data = m_Encoding.GetBytes(sw.ToString());
                }
            }
            return data;
        }

        protected override void DeserializeData(byte[] data)
        {
            // Clearing first makes a load replace the current entries instead of merging with
            // them.
            m_dictionary.Clear();
            // Check if information was stored before first. 
            if ((data != null) && (data.Length > 0))
            {
                using (StringReader sr = new StringReader(m_Encoding.GetString(data)))
                {
                    using (XmlTextReader xr = new XmlTextReader(sr))
                    {
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, loading does not fetch any external resource the XML
                        // refers to.
                        doc.XmlResolver = null;
                        doc.LoadXml(m_Encoding.GetString(data));

                        XmlNode root = doc.SelectSingleNode("RelatedAttributesCache");
                        long binaryDate;
                        // If the stamp does not parse, binaryDate stays 0 and FromBinary gives
                        // DateTime.MinValue, which will differ from the model timestamp, so the
                        // next validation clears the loaded entries.
                        long.TryParse(root.Attributes.GetNamedItem("TimeStamp").Value, out binaryDate);
                        m_timeStamp = DateTime.FromBinary(binaryDate);

                        foreach (XmlNode child in root.ChildNodes)
                        {
                            string Atts = child.SelectSingleNode("Atts").InnerText.ToString();
                            string RelatedAtts = child.SelectSingleNode("RelatedAtts").InnerText.ToString();

                            // A repeated Atts key makes Add throw, and a child without Atts or
                            // RelatedAtts makes SelectSingleNode return null, so the load fails in
                            // either case.
                            m_dictionary.Add(Atts, RelatedAtts);
                        }
                    }
                }
            }
        }
        #endregion
    }
}
