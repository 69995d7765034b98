/*
 * Keeps, for each model of a knowledge base, a flag saying whether a query object's SQL sentence
 * must be recalculated, and persists those flags as UTF-8 XML. QueryCacheInfoPart holds a
 * dictionary of CacheInfoNode entries keyed by model name. Its property reads and writes the entry
 * of the current target model. Save serializes the dictionary into a version-independent output of
 * the owning object, and Load reads that output back through DeserializeData. A model with no
 * entry counts as pending, so an empty cache makes recalculation pending everywhere.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using System.Xml;
using System.IO;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Xml.Idm;
using System.Xml.XPath;
using System.Data;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Helpers.Kmw;
using Jalnora.Common.Helpers.Encodings;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Types;
using CaldaTro.Common.Entities;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Helpers;


namespace Jalnora.GXplorer.Common.Parts
{
    /// <summary>
    /// Per-model record holding the single pending flag; the parameterless constructor leaves it
    /// false.
    /// </summary>
    public class CacheInfoNode
    {
        private bool m_calculatesqlpending=false;
        public CacheInfoNode()
        {
            m_calculatesqlpending=false;
        }
        public CacheInfoNode(bool calculatesqlsentence)
        {
            m_calculatesqlpending=calculatesqlsentence;
        }

        public bool CalculateSQLSentencePending
        {
            get { return m_calculatesqlpending ; }
            set { m_calculatesqlpending = (value); }
        }

        /// <summary>
        /// Writes a nested CacheInfo element; bool.ToString yields "True" or "False", which
        /// DeserializeData accepts because it lowercases before comparing.
        /// </summary>
        internal void SerializeData(XmlTextWriter xtw)
        {
            xtw.WriteStartElement("CacheInfo");
            xtw.WriteElementString("CalculateSQLSentencePending", CalculateSQLSentencePending.ToString());
            xtw.WriteEndElement();
        }

        /// <summary>
        /// A null node or a missing CalculateSQLSentencePending child throws inside the try and is
        /// ignored, so the flag keeps its prior value, which is false for a freshly constructed
        /// node.
        /// </summary>
        internal void DeserializeData(XmlNode node)
        {
            try
            {
                XmlNode dataNode = node.SelectSingleNode("CalculateSQLSentencePending");
                this.CalculateSQLSentencePending = dataNode.InnerText.ToString().Trim().ToLower() == "true" ? true : false;
            }
            catch (Exception)
            {
            }
        }

    };

    [KBObjectPartDescriptor("CacheInfo", Visible = false)]
    [System.Runtime.InteropServices.Guid("6FE2C43A-88E7-4f03-B905-728F8991A18E")]
    public class QueryCacheInfoPart : VirtualKBObjectPart
    {
        #region Variables

        private static readonly Encoding m_Encoding = new UTF8Encoding();

        /// <summary>
        /// Keyed by model name; entries are added by the property setter, SetCalculateSQLSentence
        /// and DeserializeData.
        /// </summary>
        private IDictionary<string, CacheInfoNode> my_cache;

        #endregion


        public QueryCacheInfoPart(KBObject kbObject)
            : base(kbObject, typeof(QueryCacheInfoPart).GUID)
        {
            my_cache = new Dictionary<string, CacheInfoNode>();
        }

        public override string Name
        {
            get
            {
                return "CacheInfo";
            }
            set
            {
                // Cannot set the name.
            }
        }

        #region Properties
        
        [KmwElement()]
        public bool CalculateSQLSentencePending
        {
            // Pending unless the target model has an entry whose flag is false; for example with
            // cache {"A": false}, target "A" gives false but target "B" gives true.
            get
            {
                KBModel targetModel = this.KBObject.Model.KBVersion.GetEnvironment().TargetModel;
                return !my_cache.ContainsKey(targetModel.Name) || my_cache[targetModel.Name].CalculateSQLSentencePending;
            }
            // Setting true first marks every cached model pending and then sets or creates the
            // target model's entry; setting false only clears the target model's entry, leaving
            // other models untouched. Dirty is raised in both cases.
            set
            {
                this.Dirty = true;

                if (value)//si tengo que recalcular en general, pongo cache en true para todos los modelos
                {
                    List<string> modelkeys = new List<string>(my_cache.Keys);
                    CacheInfoNode node;
                    foreach(string key in modelkeys)
                    {
                        node=my_cache[key];
                        my_cache.Remove(key);
                        node.CalculateSQLSentencePending = true;
                        my_cache.Add(key, node);
                    }
                }
                {
                        //get target model
                        KBModel targetModel = this.KBObject.Model.Environment.TargetModel ?? this.KBObject.Model;
                        // The key here is the environment's target model or, when that is null,
                        // the object's own model; an existing entry is updated, otherwise a new
                        // one is added.
                        if (my_cache.ContainsKey(targetModel.Name))
                        {
                            CacheInfoNode node = my_cache[targetModel.Name];
                            my_cache.Remove(targetModel.Name);
                            node.CalculateSQLSentencePending = value;
                            my_cache.Add(targetModel.Name, node);
                        }
                        else
                        {
                            CacheInfoNode node = new CacheInfoNode();
                            node.CalculateSQLSentencePending = value;
                            my_cache.Add(targetModel.Name, node);
                        }
                }
            }

        }
        #endregion

        #region Serialization/deserialization
        /// <summary>
        /// Produces CacheInfo, then IsCollection set to true, then Models holding one Model element
        /// per entry with its Name and a nested CacheInfo written by CacheInfoNode.SerializeData.
        /// </summary>
        protected override byte[] SerializeData()
        {
            using (StringWriter sw = new StringWriter())
            {
                using (XmlTextWriter xtw = new XmlTextWriter(sw))
                {
                    xtw.WriteStartDocument();
                    xtw.WriteStartElement("CacheInfo");
                    xtw.WriteElementString("IsCollection", "true");
                    xtw.WriteStartElement("Models");
                    IEnumerator<KeyValuePair<string, CacheInfoNode>> enumerator = my_cache.GetEnumerator();
                    while (enumerator != null && enumerator.MoveNext())
                    {
                        KeyValuePair<string, CacheInfoNode> node = enumerator.Current;
                        xtw.WriteStartElement("Model");
                        xtw.WriteElementString("Name", node.Key);
                        node.Value.SerializeData(xtw);
                        xtw.WriteEndElement();
                    }

                    xtw.WriteEndElement();

                    xtw.WriteEndElement();
                    xtw.WriteEndDocument();
                    return m_Encoding.GetBytes(sw.ToString());
                }
            }
        }

        /// <summary>
        /// Clears the cache first, so null or empty data leaves it empty and every model reads as
        /// pending. Any exception while parsing is swallowed, keeping whatever entries were added
        /// before it.
        /// </summary>
        protected override void DeserializeData(byte[] data)
        {
            
            try
            {
                my_cache.Clear();
                if (data != null && data.Length > 0)
                {
                    using (StringReader sr = new StringReader(m_Encoding.GetString(data)))
                    {
                        using (XmlTextReader xtr = new XmlTextReader(sr))
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.LoadXml(m_Encoding.GetString(data));
                            XmlNode root = doc.SelectSingleNode("CacheInfo");
                            XmlNode iscollenode = root.SelectSingleNode("IsCollection");
                            // Payloads lacking IsCollection are not read per model; instead the
                            // setter marks all models pending, creating an entry for the target
                            // model and raising Dirty.
                            if (iscollenode != null)
                            {
                                //try to get the collection
                                root = root.SelectSingleNode("Models");
                                foreach (XmlNode modelnode in root.ChildNodes)
                                {
                                    string nodename = modelnode.SelectSingleNode("Name").InnerText.ToString();
                                    XmlNode cachenode = modelnode.SelectSingleNode("CacheInfo");
                                    CacheInfoNode node = new CacheInfoNode();
                                    node.DeserializeData(cachenode);
                                    // If a model name repeats, the later Model element replaces
                                    // the earlier one.
                                    if (my_cache.ContainsKey(nodename))
                                    {
                                        my_cache.Remove(nodename);
                                    }
                                    my_cache.Add(nodename, node);
                                }
                            }
                            else
                            {
                                this.CalculateSQLSentencePending = true;
                            }
                    
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Replaces the target model's entry with a new node, leaving other models' entries as they
        /// are; unlike the property setter it does not set Dirty.
        /// </summary>
        public void SetCalculateSQLSentence(bool calculatesentence)
        {
            KBModel _model = this.KBObject.Model.KBVersion.GetEnvironment().TargetModel;
            if (my_cache.ContainsKey(_model.Name))
            {
                my_cache.Remove(_model.Name);
            }
            my_cache.Add(_model.Name, new CacheInfoNode(calculatesentence));
        }
        /// <summary>
        /// After this call the getter returns true for every model until an entry is added again.
        /// </summary>
        public void DeleteSCacheInfoAllModels()
        {
            my_cache.Clear();
        }
        #endregion

        /// <summary>
        /// Stores the serialized cache as version-independent output of the owning object, stamped
        /// with the current UTC time.
        /// </summary>
        public override void Save()
        {
            byte[] data = this.SerializeData(); 
            this.KBObject.SaveVersionIndependentOutput(QueryObject.CacheInfo_OutputTypeId, 1, DateTime.UtcNow, data);
        }

        /// <summary>
        /// Reads the same output id and version Save writes; the returned timestamp is ignored.
        /// </summary>
        public void Load()
        {
            DateTime dt;
            byte[] data;            
            this.KBObject.LoadVersionIndependentOutput(QueryObject.CacheInfo_OutputTypeId, 1, out dt, out data);
            this.DeserializeData(data);
        }

    }

}
