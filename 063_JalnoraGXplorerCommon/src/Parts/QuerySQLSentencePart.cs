/*
 * Keeps a per-model cache of the SQL statement generated for a query object and produces missing
 * or stale statements in batches through the specifier service. Two dictionaries keyed by model
 * name hold the results: one is saved with the object, and one is kept only in memory and is
 * filled even while the query has a reorganization pending. GetSQLSentences checks each query's
 * cache and sends the stale ones through CalculateAndUpdateSQLSentences, which calls
 * CalculateSQLSentences. It then reports errors to the output and reads each answer back for the
 * target model. Save and Load write and read the saved dictionary as UTF-8 XML in a
 * version-independent output slot.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using System.Runtime.InteropServices;
using System.Xml;
using Jalnora.Udm.Framework;
using System.IO;
using Jalnora.GXplorer.Common.Services;
using Jalnora.GXplorer.Common.Helpers;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Resources;
using Jalnora.Architecture.Common.Location;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.GXplorer.Common.Parts
{
    /// <summary>
    /// The constructor reads this GUID back through typeof(QuerySQLSentencePart).GUID and passes it
    /// to the base class as the part's type id.
    /// </summary>
    [Guid("24F60A53-4735-4f95-B03B-B8862C6BD27C")]
    [ 
        KBObjectPartDescriptor("QuerySQLSentence", "Jalnora.GXplorer.Common.Resources.Images, QueryIcon",
                                Description = "SQL statement")
    ]    
    public class QuerySQLSentencePart : KBObjectPart
    {
        #region Variables        

        //El sqlsentence de cada modelo se guarda en esta coleccion
        //Para calcular el sqlsentence de un modelo, se busca en la coleccion, si hay un sqlsentence, se recupera y no se tiene que calcular
        IDictionary<string, QuerySQLSentenceNode> mysentences;

        //El sqlsentence de cada modelo se guarda tambien en esta coleccion, aunque el modelo tenga reorganizacion pendiente
        IDictionary<string, QuerySQLSentenceNode> mysentencesinmemory;

        /// <summary>
        /// The same encoder turns the XML into bytes in SerializeData and turns the bytes back into
        /// text in DeserializeData, so stored bytes round-trip only if both sides keep this
        /// encoding.
        /// </summary>
        private static readonly Encoding m_Encoding = new UTF8Encoding();
        #endregion

        #region Constructor
        public QuerySQLSentencePart(KBObject kbObject)
            : base(typeof(QuerySQLSentencePart).GUID, kbObject)
        {
            // Both caches start empty, so the first NeedToCalculateSQLSentence call for any model
            // returns true until a sentence has been calculated or loaded.
            mysentences = new Dictionary<string, QuerySQLSentenceNode>();
            mysentencesinmemory = new Dictionary<string, QuerySQLSentenceNode>();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The name is constant and assignments are ignored.
        /// </summary>
        public override string Name
        {
            get
            {                
                return "SQLSentence";                
            }
            set { }
        }

        /// <summary>
        /// It gives you the datastore corresponding to the predetermined one or a generated one, if there are some.
        /// </summary>
        public GxDataStore DataStore
        {
            // Uses the datastore recorded with the cached sentence for the current target model.
            // If no sentence is cached for that model, it uses the knowledge base's default
            // datastore.
            get
            {
                KBModel targetModel = KBObject.Model.KBVersion.GetEnvironment().TargetModel;
                if (mysentences.ContainsKey(targetModel.Name))
                {
                    // The datastore is looked up again by category id rather than returning the
                    // cached object, so the current definition is returned. If that category no
                    // longer exists, an exception is thrown instead of falling back to the
                    // default.
                    GxDataStore tmp = DataStoreHelper.GetDataStore(KBObject.KB, mysentences[targetModel.Name].DataStore.DataStoreCategory.Id);
                    if (tmp == null)
                    {
                        throw new Exception(Messages.DataSourceNotExist);
                    }
                    return tmp;
                }                
                else
                {
                    return DataStoreHelper.GetDefaultDataStore(KBObject.KB);
                }
            }
        }


        #endregion

        #region Methods
        /// <summary>
        /// Only the saved dictionary is serialized. Entries that exist only in mysentencesinmemory,
        /// such as those calculated during a pending reorganization, are not saved.
        /// </summary>
        public override void Save()
        {
            byte[] data = SerializeData();
            KBObject.SaveVersionIndependentOutput(QueryObject.Sentence_OutputTypeId, 1, DateTime.UtcNow, data);
        }
        /// <summary>
        /// Reads the same output type and slot 1 that Save writes, then replaces the saved
        /// dictionary through DeserializeData.
        /// </summary>
        public void Load()
        {
            byte[] data;
            DateTime datetime;
            KBObject.LoadVersionIndependentOutput(QueryObject.Sentence_OutputTypeId, 1, out datetime, out data);
            DeserializeData(data);
        }
        /// <summary>
        /// Produces the layout SQLSentence &gt; IsCollection = true, then Models &gt; Model per
        /// cache entry, each holding a Name element followed by whatever the node itself writes.
        /// </summary>
        protected override byte[] SerializeData()
        {                      
            using (StringWriter writer = new StringWriter())
            {                
                using (XmlTextWriter w = new XmlTextWriter(writer))
                {
                    w.WriteStartDocument();
                    w.WriteStartElement("SQLSentence");
                    // DeserializeData reads the Models list only when this marker element is
                    // present, so it must stay in the output.
                    w.WriteElementString("IsCollection", "true");

                    w.WriteStartElement("Models");
                    foreach (KeyValuePair<string, QuerySQLSentenceNode> kp in mysentences)
                    {
                        w.WriteStartElement("Model");
                        w.WriteElementString("Name", kp.Key);
                        kp.Value.SerializeData(w);                     
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();



                    w.WriteEndElement();
                    w.WriteEndDocument();
                }
                // The string is taken after the XmlTextWriter's using block has ended, so the
                // writer has been closed and the document is complete before it is encoded.
                return m_Encoding.GetBytes(writer.ToString());
            }           
        }       

        /// <summary>
        /// A null or empty payload leaves the current dictionary as it is. Any non-empty payload
        /// first clears it, so the loaded entries replace everything previously cached.
        /// </summary>
        protected override void DeserializeData(byte[] data)
        {            
            if (data != null && data.Length > 0)
            {
                mysentences.Clear();
                using (StringReader sreader = new StringReader(m_Encoding.GetString(data)))
                {
                    using (XmlTextReader reader = new XmlTextReader(sreader))
                    {                       
                        XmlDocument doc = new XmlDocument();                        
                        // With no resolver, the document is parsed without fetching any external
                        // resources it refers to.
                        doc.XmlResolver = null;
                        doc.LoadXml(m_Encoding.GetString(data));
                        XmlNode rootNode = doc.SelectSingleNode("SQLSentence");

                        // A payload without the IsCollection marker adds no entries, so after the
                        // earlier Clear the saved cache stays empty.
                        if (rootNode.SelectSingleNode("IsCollection") != null)
                        {                           
                            rootNode = rootNode.SelectSingleNode("Models");
                            string name;
                            XmlNode node;
                            QuerySQLSentenceNode sqlsentencenode;

                            foreach (XmlNode modelnode in rootNode.ChildNodes)
                            {
                                name = modelnode.SelectSingleNode("Name").InnerText.ToString();
                                // Model elements without an SQLSentenceNode child are skipped.
                                node = modelnode.SelectSingleNode("SQLSentenceNode");
                                if (node != null)
                                {
                                    sqlsentencenode = new QuerySQLSentenceNode(this);
                                    sqlsentencenode.DeserializeData(name,node);
                                    // When a model name repeats, the later element removes the
                                    // earlier entry. If the later node has no datastore, the name
                                    // ends up with no entry at all, because nodes without a
                                    // datastore are never added.
                                    if (mysentences.ContainsKey(name))
                                            mysentences.Remove(name);
                                    if (sqlsentencenode.DataStore != null)
                                        mysentences.Add(name, sqlsentencenode);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validates the query structure first, so a structure error reaches the catch block
        /// instead of the specifier service. The method then runs the batch path with a one-element
        /// list and returns the first result.
        /// </summary>
        public string GetSQLSentence
        {           
            get
            {
                try
                {                    
                    //Validar parte query structure
                    (KBObject as QueryObject).QueryStructurePart.Validate();
                    
                    List<QueryObject> queries = new List<QueryObject>();
                    queries.Add((KBObject as QueryObject));
                    
                    List<string> sqlsentences = GetSQLSentences(queries);
                    
                    return sqlsentences[0];
                }
                catch (Exception e)
                {
                    //Para que muestre los errores en el codeexplorer
                    Jalnora.Common.Diagnostics.OutputError err = new Jalnora.Common.Diagnostics.OutputError(
                        e.Message,
                        new KBObjectPosition((KBObject as QueryObject).QueryStructurePart)                        
                        );
                    // Any failure is shown in the output, positioned at the structure part, and
                    // the property returns an empty string instead of throwing.
                    CommonServices.Output.Add(err);
                    CommonServices.Output.Show();
                    return "";
                }
            }
        }

        

        /// <summary>
        /// No calcula la sentencia si ya estaba calculada con cache q es valida 
        /// </summary>
        /// <param name="queries"></param>
        /// <returns>Se obtienen sqlsentences tales que se pueden alinear uno a uno por posicion con el parametro queries</returns>
        public static List<string> GetSQLSentences(List<QueryObject> queries)
        {
            List<QueryObject> queriesToCalculate = new List<QueryObject>();
            bool QueryStructureWasModified;

            //Buscar en cache
            foreach (QueryObject query in queries)
            {
                // NeedToCalculateSQLSentence resets the out flag on every call, so a value from
                // one query never carries over to the next.
                if (query.QuerySQLSentencePart.NeedToCalculateSQLSentence(out QueryStructureWasModified))
                {
                    // NeedToCalculateSQLSentence already returns true whenever a reorganization is
                    // pending. This branch narrows that case: such a query is recalculated only if
                    // its in-memory entry is missing or the pending flag is set.
                    if (query.reorgPending())
                    {
                        if (query.QuerySQLSentencePart.NeedToCalculateSQLSentenceWithReorgPending())
                        {
                            queriesToCalculate.Add(query);                            
                        }
                    }
                    else
                        queriesToCalculate.Add(query);

                    // The flag is true only when every earlier cache check passed and the
                    // structure changed afterwards. In that case the saved sentences for all
                    // models and the cache info are cleared, and the update step then re-adds the
                    // target model's entry.
                    if (QueryStructureWasModified)
                    {
                        query.QuerySQLSentencePart.DeleteSQLSentenceAllModels();
                        query.QueryCacheInfoPart.DeleteSCacheInfoAllModels();
                    }
                }

            }

            //Calcular las que no se encontraron

            List<string> lsql;
            List<string> lerr;
            List<GxDataStore> ldata;
            IDictionary<QueryObject, string> initialsentences = new System.Collections.Generic.Dictionary<QueryObject, string>();
            KBModel targetModel;
          

            // With an empty list, the calculation returns three empty lists and the update loop
            // below does nothing.
            CalculateAndUpdateSQLSentences(queriesToCalculate, out lsql, out ldata, out lerr);

            // The output pane is shown whenever any query was requested, even if nothing needed
            // recalculating.
            if (queries.Count > 0)
                CommonServices.Output.Show();

            //Actualizar las que se calcularon
            int i = 0;            
            string strprefix;
            string newsentence;

            // lsql and lerr are read by position, matching the order of queriesToCalculate that
            // was sent to the calculation.
            foreach (QueryObject modifiedquery in queriesToCalculate)
            {
                newsentence = lsql[i];
                initialsentences.Add(modifiedquery, newsentence);

                    // Only a non-blank sentence clears the pending flag and marks the part dirty.
                    // A blank result leaves the flag set, so the query is recalculated next time.
                    if (newsentence != null && newsentence.Trim() != "")
                    {
                        modifiedquery.QueryCacheInfoPart.CalculateSQLSentencePending = false;
                        modifiedquery.QuerySQLSentencePart.Dirty = true;
                    }

                    if (lerr[i] != "")
                    {
                        strprefix = "";
                        // The query name is added only in batches, so the message can be matched
                        // to its query. For example, with two queries an error "x" on Q1 is shown
                        // as "Q1: x".
                        if (queriesToCalculate.Count > 1)
                        {
                            strprefix = modifiedquery.Name + ": ";
                        }
                        else
                        {
                            strprefix = "";
                        }

                        string msg = strprefix + lerr[i] ;
                        //Para que muestre los errores en el codeexplorer
                        Jalnora.Common.Diagnostics.OutputError err = new Jalnora.Common.Diagnostics.OutputError(
                                msg,
                                new KBObjectPosition(modifiedquery.QueryStructurePart)                                        
                                );
                        CommonServices.Output.Add(err);
                    }
                    
                    i++;                            
            }

            // The list is reused for the final result, built in the order of the input queries
            // rather than queriesToCalculate.
            lsql = new List<string>();            
            //Si el modelo es reorg pending, mirar solo mysentencesinmemory y no botar excepcion
            foreach (QueryObject query in queries)
            {
                bool found = false;
                targetModel = query.Model.KBVersion.GetEnvironment().TargetModel;
                // Without a pending reorganization, the answer comes from the saved dictionary.
                // With one, it comes only from the in-memory dictionary, because
                // CalculateAndUpdateSQLSentences stores into the saved dictionary only when no
                // reorganization is pending.
                if (!query.reorgPending())
                {
                    if (query.QuerySQLSentencePart.mysentences.ContainsKey(targetModel.Name))
                    {
                        lsql.Add(query.QuerySQLSentencePart.mysentences[targetModel.Name].SQLSentence);
                        found = true;
                    }
                }
                else if (query.QuerySQLSentencePart.mysentencesinmemory.ContainsKey(targetModel.Name))
                {
                    lsql.Add(query.QuerySQLSentencePart.mysentencesinmemory[targetModel.Name].SQLSentence);
                    found = true;
                }

                //Si no esta ninguna sentencia guardada, es pq el numero de parametros es err y por eso no se guardan las sentencias
                if (!found)
                {
                    // The fallback is the raw sentence just calculated in this call. A query that
                    // was neither cached nor calculated gets an empty string, so the result still
                    // has one entry per query.
                    if (initialsentences.ContainsKey(query))
                    {
                        lsql.Add(initialsentences[query]);
                    }
                    else
                        lsql.Add("");
                }
            }

            return lsql;
        }

        /// <summary>
        /// True when the in-memory cache has no entry for the target model, or when the query's
        /// cache info has a pending-calculation flag.
        /// </summary>
        public bool NeedToCalculateSQLSentenceWithReorgPending()
        {
            KBModel targetModel = KBObject.Model.KBVersion.GetEnvironment().TargetModel;

            if (!mysentencesinmemory.ContainsKey(targetModel.Name))
            {
                return true;
            }

            if ((KBObject as QueryObject).QueryCacheInfoPart.CalculateSQLSentencePending)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks run from cheapest to most expensive and stop at the first reason to recalculate.
        /// The order is: no saved entry, pending flag, pending reorganization, no cached datastore,
        /// datastore category no longer present, DBMS changed since generation, structure modified
        /// after generation.
        /// </summary>
        public bool NeedToCalculateSQLSentence(out bool QueryStructureWasModified)
        {
            QueryStructureWasModified = false;

            KBModel targetModel = KBObject.Model.KBVersion.GetEnvironment().TargetModel;

            if (!mysentences.ContainsKey(targetModel.Name)) 
            {
                return true;
            }

            if ((KBObject as QueryObject).QueryCacheInfoPart.CalculateSQLSentencePending)
            {
                return true;
            }

            // Because of this check, every query with a pending reorganization reports true, and
            // GetSQLSentences then makes the finer in-memory check.
            if ((KBObject as QueryObject).reorgPending())
            {
                return true;
            }
                        
            
            GxDataStore datastore = mysentences[targetModel.Name].DataStore;
            if (datastore == null)
            {
                return true;
            }

            GxDataStore datastoretocompare = DataStoreHelper.GetDataStore(KBObject.KB, datastore.DataStoreCategory.Id);
            if (datastoretocompare == null)
            {
                return true;
            }

            // Dbms is the value stored when the node was created from datastores[i].Dbms. If the
            // datastore was later switched to another DBMS, the numbers differ and the sentence is
            // regenerated.
            int dbms = mysentences[targetModel.Name].Dbms;
            if (datastoretocompare.Dbms != dbms)
            {
                return true;
            }

            // The out flag is set only on this path, so callers clear all models' caches only when
            // nothing else already forced a recalculation.
            QueryStructureWasModified = (KBObject as QueryObject).IsQueryStructureModifiedAfter_QuerySentenceWasGenerated();
            return QueryStructureWasModified;
        }

        /// <summary>
        /// Removes only the saved entry for the current target model. The in-memory dictionary is
        /// not touched.
        /// </summary>
        public void DeleteSQLSentence()
        {
            KBModel targetModel = KBObject.Model.KBVersion.GetEnvironment().TargetModel;
            if (mysentences.ContainsKey(targetModel.Name))
            {
                mysentences.Remove(targetModel.Name);
            }
            
        }

        /// <summary>
        /// Clears the saved dictionary for every model. The in-memory entries stay.
        /// </summary>
        public void DeleteSQLSentenceAllModels()
        {
            mysentences.Clear();
        }

        /// <summary>
        /// Calculates the sentence for this query alone, without reading or updating either cache,
        /// and returns the first element of each result list.
        /// </summary>
        public void CalculateSQLSentence(out string sentence, out GxDataStore datastore, out string error)
        {
            List<QueryObject> queries = new List<QueryObject>();
            queries.Add(KBObject as QueryObject);

            List<string> lsql;
            List<GxDataStore> ldata;
            List<string> lerr;

            CalculateSQLSentences(queries, out lsql, out ldata, out lerr);

            sentence = lsql[0];
            datastore = ldata[0];
            error = lerr[0];
        }

        public static string ConvertParamSymbolToOtherSymbol(QueryObject query, string symbol1, string symbol2, string sentence)
        {
            bool htmlEncoded = false;
            DbmsType dbms = DbmsType.Oracle;
            return ConvertParamSymbolToOtherSymbol(query, "REMOVE", htmlEncoded, dbms, false, symbol1, symbol1, symbol2, symbol2, sentence);
        }

        /// <summary>
        /// Only the exact action "ADD" adds brackets. Any other text removes them, so exactly one
        /// of the two flags is true.
        /// </summary>
        public static string ConvertParamSymbolToOtherSymbol(QueryObject query, string action, bool htmlEncoded, DbmsType dbms, bool replaceCountParameters, string symbol1, string symbol2, string symbol3, string symbol4, string sentence)
        {
            bool addBrackets = (action == "ADD" ? true : false);
            bool removeBrackets = (action == "ADD" ? false : true);
            return ConvertParamSymbolToOtherSymbol(query, addBrackets, removeBrackets, htmlEncoded, dbms, replaceCountParameters, symbol1, symbol2, symbol3, symbol4, sentence);
        }

        /// <summary>
        /// For each parameter of the query structure, builds the text to search for (str1) and its
        /// replacement (str2), and replaces every occurrence of the search text in the sentence.
        /// </summary>
        public static string ConvertParamSymbolToOtherSymbol(QueryObject query, bool addBrackets, bool removeBrackets, bool htmlEncoded, DbmsType dbms, bool replaceCountParameters, string symbol1, string symbol2, string symbol3, string symbol4, string sentence)
        {            
            string s = sentence;
            string str1, str2, etiquetacolorparametro, parambracketass = "", parambracketare = "", etiquetacolorparametross = "", etiquetacolorparametrose = "";

            foreach (QueryParameter qp in query.QueryStructurePart.GetParameters(true))
            {
                if (qp.IsCollection)
                {
                    etiquetacolorparametro = "";
                    // The colour matters only when htmlEncoded is true. For a DBMS not listed, the
                    // colour stays empty and the span gets an empty colour value.
                    switch (dbms)
                    {
                        case DbmsType.Db2:
                        case DbmsType.Informix:
                        case DbmsType.MySql:
                        case DbmsType.SQLServer:
                        case DbmsType.SQLServerNet:
                            etiquetacolorparametro = "maroon";
                            break;
                        case DbmsType.Oracle:
                        case DbmsType.OracleNet:
                        case DbmsType.PostgreSQL:
                            etiquetacolorparametro = "#8000FF";
                            break;
                    }

                    parambracketass = htmlEncoded ? "<span style=\"color: maroon; \">(</span>" : "(";
                    parambracketare = htmlEncoded ? "<span style=\"color: maroon; \">)</span>" : ")";
                    etiquetacolorparametross = htmlEncoded ? "<span style=\"color: " + etiquetacolorparametro + "; \">" : "";
                    etiquetacolorparametrose = htmlEncoded ? "</span>" : "";

                    // When removing, the search text includes the surrounding brackets and the
                    // replacement does not. When adding, it is the other way round. With HTML off,
                    // for "ADD" and symbols "&", "&", "@", "@", "&L&" becomes "(@L@)".
                    str1 = (removeBrackets ? parambracketass : "") + etiquetacolorparametross + symbol1 + qp.Name + symbol2 + etiquetacolorparametrose + (removeBrackets ? parambracketare : "");
                    str2 = (addBrackets ? parambracketass : "") + etiquetacolorparametross + symbol3 + qp.Name + symbol4 + etiquetacolorparametrose + (addBrackets ? parambracketare : "");
                }
                else
                {
                    str1 = symbol1 + qp.Name + symbol2;
                    // With replaceCountParameters set, a count parameter named "Items_Count" is
                    // written as "Items.Count" in the replacement. The search text still uses the
                    // original name.
                    str2 = symbol3 + (qp.IsCountParameter && replaceCountParameters != false ? qp.Name.Replace("_Count", ".Count") : qp.Name) + symbol4;
                }

                s = s.Replace(str1, str2);
            }

            return s;

        }
                      

        /// <summary>
        /// Sends all queries to the specifier service in one Prolog structure. The model is chosen
        /// from the first query's design and target models. The service returns three texts, each
        /// split on '\r' so that element n belongs to queries[n].
        /// </summary>
        public static void CalculateSQLSentences(List<QueryObject> queries, out List<string> sqlSentences, out List<GxDataStore> datastores, out List<string> errors)
        {
            //%1 --> prolog structure
            //Result --> string of SQL Sentences separated by "\r"
            //        En la posicion n del string fragmentado coresponde la sql sentence de la query en la posicion n de la lista de queries
            if (queries.Count>0)
            {
                QueryObject firstqo = queries[0];
                KBModel designModel = firstqo.Model.GetDesignModel();
                KBModel targetModel = firstqo.Model.KBVersion.GetEnvironment().TargetModel;

                string prologstructure = QueryStructurePart.toPrologStructure(queries);                

                string sqlsentences, datastorescategoryids, errorscalculatesqlsentences;
                GXplorerBLServices.SpecifierService.GetSQLSentences(firstqo.chooseModel(designModel, targetModel), designModel, prologstructure, out sqlsentences, out datastorescategoryids, out errorscalculatesqlsentences);

                // Null outputs become empty strings, and splitting an empty string yields a single
                // empty element rather than an empty array.
                if (sqlsentences == null)
                    sqlsentences = "";
                if (datastorescategoryids == null)
                    datastorescategoryids = "";
                if (errorscalculatesqlsentences == null)
                    errorscalculatesqlsentences = "";

                string[] la = sqlsentences.Split('\r');
                string[] lb = datastorescategoryids.Split('\r');
                string[] lc = errorscalculatesqlsentences.Split('\r');
                
                sqlSentences = new List<string>(la);

                int i = 0;
                foreach (QueryObject query in queries)
                {
                    // The service marks parameters as "@name@". This rewrites them to "&name&",
                    // and collection parameters also lose their surrounding brackets.
                    sqlSentences[i] = ConvertParamSymbolToOtherSymbol(query, "@", "&", sqlSentences[i]);
                    i++;
                }

                List<string> lbs = new List<string>(lb);
                datastores = new List<GxDataStore>();
                int id;
                GxDataStore datastore;

                foreach (string s in lbs)
                {
                    // A blank id or "0" gives the knowledge base's default datastore. Any other
                    // value must parse as an integer, or Convert.ToInt32 throws. For example, "3 "
                    // becomes 3 and is looked up by category id.
                    id = s != "" ? Convert.ToInt32(s.Trim()) : 0;
                    if (id != 0)
                    {
                        datastore = DataStoreHelper.GetDataStore(targetModel.KB, id);                        
                    }
                    else
                    {
                        datastore = DataStoreHelper.GetDefaultDataStore(targetModel.KB);                        
                    }

                    datastores.Add(datastore);
                }
                
                errors = new List<string>(lc);                
            }
            else
            {
                // With no queries, all three outputs are empty lists and the service is not
                // called.
                sqlSentences = new List<string>();
                datastores = new List<GxDataStore>();
                errors = new List<string>();
                return;
            }
        }


        /// <summary>
        /// Recalculates this query on its own, updating both caches, and returns the new sentence,
        /// which may be empty when the service reported an error.
        /// </summary>
        public string CalculateAndUpdateSQLSentence()
        {            
            List<QueryObject> queries = new List<QueryObject>();
            queries.Add(KBObject as QueryObject);

            List<string> lsql;
            List<GxDataStore> ldata;
            List<string> lerr;

            CalculateAndUpdateSQLSentences(queries, out lsql, out ldata, out lerr);

            return lsql[0];
        }

        public static void CalculateAndUpdateSQLSentences(List<QueryObject> queries, out List<string> sqlSentences, out List<GxDataStore> datastores, out List<string> errors)
        {            
            KBModel targetModel;
            // Both cache entries for the target model are removed first, so no earlier value
            // survives a failed or partial calculation.
            foreach (QueryObject query in queries)
            {
                targetModel = query.Model.KBVersion.GetEnvironment().TargetModel;

                //Para que al hacer CalculateSQLSentence se recalcule y no traiga alguno valor de cache
                if (query.QuerySQLSentencePart.mysentences.ContainsKey(targetModel.Name))
                {
                    query.QuerySQLSentencePart.mysentences.Remove(targetModel.Name);
                }

                if (query.QuerySQLSentencePart.mysentencesinmemory.ContainsKey(targetModel.Name))
                {
                    query.QuerySQLSentencePart.mysentencesinmemory.Remove(targetModel.Name);
                }
            }

            CalculateSQLSentences(queries, out sqlSentences, out datastores, out errors);
            //Actualizar las que se calcularon
            KBModel targetModel2;

            int i = 0;
            foreach (QueryObject query in queries)
            {
                targetModel2 = query.Model.KBVersion.GetEnvironment().TargetModel;

                // The saved dictionary gets a new entry only when no reorganization is pending.
                // The in-memory dictionary is always refreshed, which is what GetSQLSentences
                // reads for queries that have one pending.
                if (!query.reorgPending())
                {
                    if (query.QuerySQLSentencePart.mysentences.ContainsKey(targetModel2.Name))
                    {
                        query.QuerySQLSentencePart.mysentences.Remove(targetModel2.Name);
                    }

                    // Each node stores the sentence, datastore, error text and the datastore's
                    // DBMS at calculation time. NeedToCalculateSQLSentence later compares that
                    // DBMS with the current one.
                    query.QuerySQLSentencePart.mysentences.Add(targetModel2.Name, new QuerySQLSentenceNode(query.QuerySQLSentencePart, sqlSentences[i], datastores[i], errors[i], datastores[i].Dbms));
                }

                if (query.QuerySQLSentencePart.mysentencesinmemory.ContainsKey(targetModel2.Name))
                {
                    query.QuerySQLSentencePart.mysentencesinmemory.Remove(targetModel2.Name);                    
                }

                query.QuerySQLSentencePart.mysentencesinmemory.Add(targetModel2.Name, new QuerySQLSentenceNode(query.QuerySQLSentencePart, sqlSentences[i], datastores[i], errors[i], datastores[i].Dbms));
                
                i++;                
            }
        }

        #endregion
    }
}
