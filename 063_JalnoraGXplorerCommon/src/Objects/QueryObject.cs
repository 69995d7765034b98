/*
 * Defines the knowledge-base object type for queries. It bundles structure, SQL-sentence, preview,
 * cache-info and documentation parts, each reached by indexing Parts with that part's GUID. Saving
 * stores the base object first and then the SQL-sentence and cache-info parts explicitly. A
 * pending reorganization is detected by comparing the last-modified table timestamps of the design
 * and target models. That check decides which model is used and blocks access to the default data
 * store. The class also appends its SQL to an XML file in the target's web folder and picks a data
 * store from the target model by DBMS code.
 */
using System;
using System.Text;
using CaldaTro.Common;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using System.IO;
using System.Xml;
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Helpers;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Entities;
using Jalnora.Udm.Framework;
using System.Runtime.InteropServices;
using CalroRaServices = CaldaTro.Common.Services.CalroRaServices;

namespace Jalnora.GXplorer.Common.Objects
{
    /// <summary>
    /// The Guid attribute holds the same value as my_guid_type, so GuidType() and
    /// typeof(QueryObject).GUID name the same object type.
    /// </summary>
    [ObjectPropertyDefinition("QueryObjectPropertiesObject", "Gxplorer_CommonDefinition.xml", DefinitionLoader = "CaldaTro.Resolvers.QueryObjectPropertiesObjectDefinitionLoader, CaldaTro.Resolvers")]
    [KBObjectDescriptor("b0ccce75-6300-4b5d-8afd-38b40de2e832", "Query", "Query", "Jalnora.GXplorer.Common.Resources.Images, QueryIcon", Description = "Query")]
    [Guid("926a06b9-3417-4ab4-9f8c-09c2f626bb1c")]
    [KBObjectComposition(true, typeof(QueryStructurePart), typeof(QuerySQLSentencePart), typeof(QueryPreViewPart), typeof(QueryCacheInfoPart), typeof(DocumentationPart))]
    public class QueryObject : KBObject
    {
        /// <summary>
        /// Sentence_OutputTypeId is the output key that
        /// IsQueryStructureModifiedAfter_QuerySentenceWasGenerated reads back through
        /// LoadVersionIndependentOutput.
        /// </summary>
        public static int Sentence_OutputTypeId = 5000;
        public static int CacheInfo_OutputTypeId = 5001;
        static readonly Encoding m_Encoding = new UTF8Encoding();

        /// <summary>
        /// These codes are compared with GxDataStore.Dbms in GetMoreRestrictiveDataStore, where
        /// both Oracle codes are handled the same way.
        /// </summary>
        private const short DbmsOracle = 7;
        private const short DbmsOracle9 = 5;
        private const short DbmsSqlServer = 9;

        public QueryObject(KBModel model)
            : base(model, typeof(QueryObject).GUID)
        { }

        public QueryStructurePart QueryStructurePart
        {
            get { return (QueryStructurePart)Parts[typeof(QueryStructurePart).GUID]; }
        }

        public DocumentationPart Documentation
        {
            get { return (DocumentationPart)Parts[PartType.Documentation]; }
        }

        public QueryPreViewPart QueryPreViewPart
        {
            get { return (QueryPreViewPart)Parts[typeof(QueryPreViewPart).GUID]; }
        }

        public QuerySQLSentencePart QuerySQLSentencePart
        {
            get { return (QuerySQLSentencePart)Parts[typeof(QuerySQLSentencePart).GUID]; }
        }

        public QueryCacheInfoPart QueryCacheInfoPart
        {
            get { return (QueryCacheInfoPart)Parts[typeof(QueryCacheInfoPart).GUID]; }
        }

        #region Public Methods (2) 
        /// <summary>
        /// With model M holding objects A and B, the result is "Model Name: M   | A | B", because
        /// each name adds " | name". An empty model gives "Model Name: M  ".
        /// </summary>
        public string GetCategoryList()
        {
            string sCategoryList = "";
            IKBModelObjects col = Model.Objects;
            foreach (Entity maps in col)
            {
                sCategoryList += (" | " + maps.Name);
            }
            return "Model Name: " + Model.Name + "  " + sCategoryList;
        }

        static Guid my_guid_type = new Guid("926a06b9-3417-4ab4-9f8c-09c2f626bb1c");
        public static Guid GuidType(){
            return my_guid_type;
        }

        /// <summary>
        /// Any difference counts, an earlier or a later design timestamp alike, and the DateTime
        /// comparison is exact down to the tick.
        /// </summary>
        public bool reorgPending()
        {
            KBModel designModel = Model.Environment.DesignModel;
            KBModel targetModel = Model.Environment.TargetModel;

            DateTime designModifiedTableTimestamp = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(designModel);
            DateTime targetModifiedTableTimestamp = CalroRaServices.ModelInformation.GetLastModifiedTableTimestamp(targetModel);

            if (designModifiedTableTimestamp != targetModifiedTableTimestamp)
            {
                return true;
            }
            return false;
        }
        #endregion Public Methods 

        /// <summary>
        /// When a reorganization is pending the design model is returned, because the target's
        /// tables then lag behind the design.
        /// </summary>
        internal KBModel chooseModel(KBModel designModel, KBModel targetModel)
        {
            if (reorgPending())
            {
                return designModel;
            }
            return targetModel;
        }

        public void UpdateXmlInfoQueries()
        {
            // The path is built with backslash separators from the KB location, the target model's
            // path and web\GXplorerQueries.xml.
            string filePath = KB.Location + "\\" + this.Model.Environment.TargetModel.TargetPath + "\\web\\GXplorerQueries.xml";

            // A missing file is first seeded with empty Queries, GroupView and FolderView
            // sections, so the Load below has a root to parse.
            if (!File.Exists(filePath))
            {
                string xmlRoot = "<?xml version=" + '"' + "1.0" + '"' +
                " encoding=" + '"' + "utf-8" + '"' + "?>";
                xmlRoot += "<GXplorer>";
                xmlRoot += "<Queries>";
                xmlRoot += "</Queries>";
                xmlRoot += "<GroupView>";
                xmlRoot += "</GroupView>";
                xmlRoot += "<FolderView>";
                xmlRoot += "</FolderView>";
                xmlRoot += "</GXplorer>";
                File.WriteAllText(filePath, xmlRoot);
            }

            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch external DTDs or entities referenced by the
            // file.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(filePath);

            XmlNode QueriesNode = xmlDoc.SelectSingleNode("GXplorer/Queries");
            // If the file has no GXplorer/Queries node, nothing is appended or saved.
            if (QueriesNode != null)
            {
                // Create a new node.
                XmlElement newElem = xmlDoc.CreateElement("Query");

                // Every call adds a new Query element, so calling twice for the same name leaves
                // two entries.
                XmlAttribute attrib = xmlDoc.CreateAttribute("name");
                attrib.Value = this.Name;
                newElem.Attributes.Append(attrib);

                // Create and set the value of a child node.
                XmlCDataSection node = xmlDoc.CreateCDataSection(QuerySQLSentencePart.GetSQLSentence);

                newElem.AppendChild(node);
                // Add the node to the document.
                QueriesNode.AppendChild(newElem);

                xmlDoc.Save(filePath);
            }
        }

        #region Static Methods (2) 

        /// <summary>
        /// Both lookups throw a plain Exception with the localized QueryNotExist text when nothing
        /// is found or the object found is not a QueryObject.
        /// </summary>
        new public static QueryObject Get(KBModel model, EntityKey querykey)
        {
            QueryObject queryObj = KBObject.Get(model, querykey) as QueryObject;
            if (queryObj == null)
                throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.QueryNotExist);
            return queryObj;
        }

        public static QueryObject Get(KBModel model, string queryname)
        {
            QueryObject objQuery = KBObject.Get(model, GuidType(), queryname) as QueryObject;
            if (objQuery == null)
                throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.QueryNotExist);
            return objQuery;
        }
        #endregion Static Methods 

        /// <summary>
        /// The order of the checks matters: a missing target model fails before the reorg check,
        /// which would otherwise dereference that model.
        /// </summary>
        internal GxDataStore GetDefaultDataStore()
        {
            if (this.Model.KBVersion.GetEnvironment().TargetModel == null)
            {
                throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.WorkingModelNotExist);
            }
            if (reorgPending())
            {
                throw new Exception(Jalnora.GXplorer.Common.Resources.Messages.ReorgPending);
            }
            return DataStoreHelper.GetDefaultDataStore(KB);
        }

        /// <summary>
        /// Both Save overloads keep this order: the base object first, then the two parts that
        /// SaveVirtualParts stores separately.
        /// </summary>
        public override void Save()
        {
            base.Save();
            SaveVirtualParts();
        }

        public void SaveVirtualParts()
        {
            QuerySQLSentencePart.Save();
            QueryCacheInfoPart.Save();
        }

        /// <summary>
        /// This loads the same two parts that SaveVirtualParts saves, in the same order.
        /// </summary>
        public void LoadVirtualParts()
        {
            QuerySQLSentencePart.Load();
            QueryCacheInfoPart.Load();
        }

        public override void Save(KBObjectSavePreferences preferences)
        {
            base.Save(preferences);
            SaveVirtualParts();
        }

        /// <summary>
        /// Drops sub-second precision, and the result has Kind Unspecified. For example,
        /// 10:00:05.900 and 10:00:05.100 both become 10:00:05.
        /// </summary>
        private DateTime CreateDateTimeWithOutMillisecond(DateTime d)
        {
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        /// <summary>
        /// Returns false when no stored sentence exists. Otherwise it is true only if the structure
        /// timestamp, truncated to seconds, is strictly later. A structure at 12:00:07.3 and a
        /// sentence at 12:00:07.9 give false; a structure at 12:00:08 gives true.
        /// </summary>
        internal bool IsQueryStructureModifiedAfter_QuerySentenceWasGenerated()
        {
            byte[] sentenceBytes;
            DateTime querySentenceDate;
            LoadVersionIndependentOutput(Sentence_OutputTypeId, 1, out querySentenceDate, out sentenceBytes);
            if (sentenceBytes == null)
                return false;
            DateTime queryStructureTimestamp = this.QueryStructurePart.Timestamp;
            return CreateDateTimeWithOutMillisecond(queryStructureTimestamp) > CreateDateTimeWithOutMillisecond(querySentenceDate);
        }

        /// <summary>
        /// Returns null for an empty collection. The first store is the initial pick, and later
        /// stores of any other DBMS never replace it. The result is the last SQL Server store if
        /// there is one, otherwise the last Oracle store after the first. For [other, Oracle,
        /// SqlServer, Oracle9] the result is SqlServer.
        /// </summary>
        public GxDataStore GetMoreRestrictiveDataStore()
        {
            var dataStores = (this.Model.Environment.TargetModel.Parts[typeof(DataStoresPart).GUID] as DataStoresPart).DataStores;
            GxDataStore dataStoreSelected = null;
            foreach (GxDataStore dataStore in dataStores)
            {
                if (dataStoreSelected == null)
                {
                    dataStoreSelected = dataStore;
                }
                else
                {
                    // An Oracle store replaces the current pick unless that pick is already SQL
                    // Server.
                    if (dataStore.Dbms == DbmsOracle || dataStore.Dbms == DbmsOracle9) //Chequeo para BLOB y CLOB
                    {
                        if (dataStoreSelected.Dbms != DbmsSqlServer)
                        {
                            dataStoreSelected = dataStore;
                        }
                    }
                    // A SQL Server store always replaces the pick, so the last one wins.
                    if (dataStore.Dbms == DbmsSqlServer) //Chequeo para needsLob
                    {
                        dataStoreSelected = dataStore;
                    }
                }
            }
            return dataStoreSelected;
        }
    }
}
