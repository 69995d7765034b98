/*
 * Caches, per knowledge base, the SQL sentence, data store id, error text and DBMS code computed
 * for a query object, and stores them in the model as an XML entity. GetCache and EnsureValidCache
 * work as for the related attributes cache: one instance per KB guid, emptied when the model's
 * last modified table timestamp changes. GetSQLSentence keys each query by its Prolog structure
 * with the query's own name blanked, so queries with the same structure share an entry. A hit is
 * reused only while the data store it names still has the same DBMS and, for the two DBMS codes
 * held in the constants, the same date-as-character setting. Otherwise it is recomputed through
 * the query's SQL sentence part, stored and saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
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
using Jalnora.GXplorer.Common.Parts;

using System.IO;
using System.Xml;
using System.Runtime.InteropServices;

using CaldaTro.Common.Parts;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Parts.SDT;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;

namespace Jalnora.GXplorer.Common.Objects
{
    [Guid("165DF971-6949-44b1-B816-92D5CEF214FC")]
    [KBEntityDescriptor("GXplorer SQL sentences cache")]
    public class SQLSentencesCache : Entity
    {
        /// <summary>
        /// Only these two DBMS codes bring the DB2400_DATE_DATATYPE setting into cache validation
        /// and serialization.
        /// </summary>
        private const int DbmsAs400 = 4;
        private const int DbmsNativeAs400 = 9;

        private static readonly Encoding m_Encoding = new UTF8Encoding();

        // KB cache
        private static Dictionary<string, SQLSentencesCache> m_cache_dictionary = new Dictionary<string, SQLSentencesCache>();
        /// <summary>
        /// The key is the KB guid, so all models of one KB share one instance for the life of the
        /// process.
        /// </summary>
        public static SQLSentencesCache GetCache(KBModel model)
        {
            SQLSentencesCache cache = null;
            string kb_guid = model.KB.Guid.ToString();
            if (m_cache_dictionary.ContainsKey(kb_guid))
            {
                m_cache_dictionary.TryGetValue(kb_guid, out cache);
            }
            else
            {

                foreach (Entity entity in model.GetEntitiesByType(typeof(SQLSentencesCache).GUID))
                {
                    cache = new SQLSentencesCache(model);

                    // Necessay to force execution of SerializeData and DeserializeData.
                    Entity.LoadFrom<SQLSentencesCache>(cache, entity);
                    cache.EnsureDeserialization();

                    break;
                }
                if (cache == null)
                {
                    cache = new SQLSentencesCache(model);
                    cache.Name = "SQLSentencesCache";
                }

                m_cache_dictionary.Add(kb_guid, cache);
            }

            return cache;
        }

        /// <summary>
        /// Keyed by GetQueryKey's text; each item holds the outputs plus what is needed to
        /// revalidate them.
        /// </summary>
        private Dictionary<string, SQLSentenceCacheItem> m_dictionary;
        private DateTime m_timeStamp;

        #region Constructors
        private SQLSentencesCache(KBModel model)
            : base(model, typeof(SQLSentencesCache).GUID)
        {
           m_dictionary = new Dictionary<string, SQLSentenceCacheItem>();
           m_timeStamp = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(model);
        }
        #endregion

        #region QueryKey (from a Query Object).
        /// <summary>
        /// toPrologStructure takes a collection, so the query is wrapped in a one-item list. The
        /// first and last characters of the result are then cut. With length L, Substring(1) leaves
        /// L-1 characters and Substring(0, L-2) drops the last one, e.g. a 10-character text keeps
        /// its middle 8.
        /// </summary>
        private string GetQueryKey(QueryObject qry)
        {
            string queryStructure;
            List<QueryObject> colQuery = new List<QueryObject>();
            colQuery.Add(qry);
            queryStructure = QueryStructurePart.toPrologStructure(colQuery);
            queryStructure = queryStructure.Substring(1).Substring(0, queryStructure.Length - 2);
            // Blanking the name in the qrySet header makes the key depend on structure only, so
            // renamed copies hit the same entry.
            queryStructure = queryStructure.Replace("qrySet('" + qry.Name + "'", "qrySet(''");
            return queryStructure;
        }
        #endregion

        #region Cache managment: Clear and TimeStap validation
        /// <summary>
        /// Same rule as in the other cache: a changed timestamp or a forced clear empties the
        /// entries and saves them.
        /// </summary>
        private void EnsureValidCache(bool force)
        {
            DateTime current_time = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(Model as KBModel);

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
        /// Overload to avoid the use of the objects GeneratedQuery, Error, GXDataStore
        /// </summary>
        public void GetSQLSentence(QueryObject qry,
            out string sqlSentence, out int dataStoreId, out string error)
        {
            // Validating before the lookup keeps entries from before a model change from being
            // served.
            EnsureValidCache(false);

            string key = GetQueryKey(qry);
            sqlSentence = "";
            dataStoreId = 0;
            error = "";

            SQLSentenceCacheItem item;
            bool cache_ok = false;

            if (m_dictionary.ContainsKey(key))
            {
                m_dictionary.TryGetValue(key, out item);
                sqlSentence = item.sqlSentence;
                dataStoreId = item.dataStoreId;
                error = item.error;

                // The stored id is a data store category id, the same value stored on a miss, and
                // is resolved again against the query's KB.
                GxDataStore dataStore = DataStoreHelper.GetDataStore(qry.KB, dataStoreId);
                if (dataStore != null)
                {
                    // A missing data store or a changed DBMS code leaves cache_ok false and forces
                    // recomputation.
                    if (dataStore.Dbms == item.dbms)
                    {
                        //kb programm datestore date as char. Only when dbms is AS400 or Native AS400
                        if ((item.dbms == DbmsAs400) || (item.dbms == DbmsNativeAs400))
                        {
                            bool dateAsChard = DateAsCharProperty(dataStore);
                            // For the two listed codes, the entry holds only if the
                            // date-as-character setting still equals what was stored with it.
                            cache_ok = (dateAsChard == item.dateAsChar);
                        }
                        else
                        {
                            cache_ok = true;
                        }
                    }
                }
                if (!cache_ok)
                {
                    // The stale entry is removed first so the Add in the recompute branch cannot
                    // hit a duplicate key.
                    m_dictionary.Remove(key);
                }
            }

            if (!cache_ok)
            {
                GxDataStore dataStore;
                qry.QuerySQLSentencePart.CalculateSQLSentence(out sqlSentence, out dataStore, out error);

                // The category id, not the data store object, is returned and stored, so a later
                // hit can look the store up again.
                dataStoreId = dataStore.DataStoreCategory.Id;

                item = new SQLSentenceCacheItem();
                item.sqlSentence = sqlSentence;
                item.dataStoreId = dataStore.DataStoreCategory.Id;
                item.error = error;
                item.dbms = dataStore.Dbms;

                // For other DBMS codes dateAsChar stays false, which is also what DeserializeData
                // sets for them.
                if ((item.dbms == DbmsAs400) || (item.dbms == DbmsNativeAs400))
                {
                    item.dateAsChar = DateAsCharProperty(dataStore);
                }

                m_dictionary.Add(key, item);
                this.Dirty = true;
                // Every miss saves the whole entity.
                Save();
            }
        }

        /// <summary>
        /// Reads the data store's DB2400_DATE_DATATYPE property through its property extender and
        /// reports whether it equals "Character"; both listed codes use the same test and any other
        /// code gives false.
        /// </summary>
        private bool DateAsCharProperty(GxDataStore ds)
        {
            PropertyDescriptorCollection pd = ds.GetPropertiesExtender().GetProperties();
            switch (ds.Dbms)
            {
                case DbmsAs400:
                    return (((string)pd["DB2400_DATE_DATATYPE"].GetValue(ds)) == "Character");
                case DbmsNativeAs400:
                    return (((string)pd["DB2400_DATE_DATATYPE"].GetValue(ds)) == "Character");
                default:
                    return false;
            }
        }

        #region Serialize and deserialize entity

        /// <summary>
        /// One cached result; dateAsChar has meaning only for the two listed DBMS codes.
        /// </summary>
        private class SQLSentenceCacheItem
        {
            public string sqlSentence;
            public int dataStoreId;
            public string error;
            public int dbms;
            public bool dateAsChar;
        }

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

                    xtr.WriteStartElement("SQLSentencesCache");
                    // ToBinary keeps the DateTime Kind, so FromBinary in DeserializeData restores
                    // the same value.
                    xtr.WriteAttributeString("TimeStamp", m_timeStamp.ToBinary().ToString().Trim());

                    foreach (KeyValuePair<string, SQLSentenceCacheItem> sql_sentence in m_dictionary)
                    {
                        xtr.WriteStartElement("CacheItem");

                        xtr.WriteElementString("Query", sql_sentence.Key);
                        xtr.WriteElementString("SQLSentence", sql_sentence.Value.sqlSentence);
                        xtr.WriteElementString("DataStore", sql_sentence.Value.dataStoreId.ToString().Trim());
                        xtr.WriteElementString("Error", sql_sentence.Value.error);
                        xtr.WriteElementString("DBMS", sql_sentence.Value.dbms.ToString().Trim());

                        // DateAsChar is written only for the two listed codes, and DeserializeData
                        // reads it only for them, so both sides agree on which items carry it.
                        if ((sql_sentence.Value.dbms == DbmsAs400) || (sql_sentence.Value.dbms == DbmsNativeAs400))
                        {
                            // Boolean.ToString writes "True" or "False", which Convert.ToBoolean
                            // parses back.
                            xtr.WriteElementString("DateAsChar", sql_sentence.Value.dateAsChar.ToString());
                        }

                        xtr.WriteEndElement();
                    }
                    xtr.WriteEndElement();
                    xtr.WriteEndDocument();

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
                        doc.XmlResolver = null;
                        doc.LoadXml(m_Encoding.GetString(data));

                        XmlNode root = doc.SelectSingleNode("SQLSentencesCache");
                        long binaryDate;
                        // An unparsable stamp gives 0 and so DateTime.MinValue, which differs from
                        // the model timestamp and empties the cache on the next validation.
                        long.TryParse(root.Attributes.GetNamedItem("TimeStamp").Value, out binaryDate);
                        m_timeStamp = DateTime.FromBinary(binaryDate);

                        foreach (XmlNode child in root.ChildNodes)
                        {
                            string Query = child.SelectSingleNode("Query").InnerText.ToString();
                            SQLSentenceCacheItem item = new SQLSentenceCacheItem();
                            item.sqlSentence = child.SelectSingleNode("SQLSentence").InnerText.ToString();
                            // Convert.ToInt32 throws on non-numeric text, and a missing element
                            // makes SelectSingleNode return null, so either makes the load fail.
                            item.dataStoreId = Convert.ToInt32(child.SelectSingleNode("DataStore").InnerText.ToString());
                            item.error = child.SelectSingleNode("Error").InnerText.ToString();
                            item.dbms = Convert.ToInt32(child.SelectSingleNode("DBMS").InnerText.ToString());

                            if ((item.dbms == DbmsAs400) || (item.dbms == DbmsNativeAs400))
                            {
                                item.dateAsChar = Convert.ToBoolean(child.SelectSingleNode("DateAsChar").InnerText.ToString());
                            }
                            else
                            {
                                item.dateAsChar = false;
                            }

                            // A repeated Query key makes Add throw during the load.
                            m_dictionary.Add(Query, item);
                        }
                    }
                }
            }
        }
        #endregion

    }
}
