/*
 * Holds one generated SQL sentence with its error text, DBMS code and data store, belonging to a
 * QuerySQLSentencePart. It writes itself as an SQLSentenceNode XML element and reads that element
 * back, resolving the data store from the named model of the parent's knowledge base.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using System.Xml;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Xml;
using Jalnora.Common.Helpers.Xml.Idm;
using System.Xml.XPath;
using Jalnora.Common.Helpers;
using Convert = System.Convert;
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
    #region QuerySQLSentenceNode
    public class QuerySQLSentenceNode
    {
        /// <summary>
        /// Starts with an empty sentence and error, DBMS code 0 and a null data store.
        /// </summary>
        public QuerySQLSentenceNode(QuerySQLSentencePart parent)
            : this(parent, "", null, "", 0)
        {

        }
        private String m_sqlsentence = "";
        private GxDataStore m_datastore;
        private string m_error = "";
        private QuerySQLSentencePart m_parent;
        private int m_dbms;

        public QuerySQLSentenceNode(QuerySQLSentencePart parent, String sqlsentence, GxDataStore datastore, string error, int dbms)
        {
            this.m_sqlsentence = sqlsentence;
            this.m_datastore = datastore;
            this.m_parent = parent;
            this.m_error = error;
            this.m_dbms = dbms;
        }
        public String SQLSentence
        {
            get { return m_sqlsentence; }
            set { this.m_sqlsentence = value; }
        }

        public GxDataStore DataStore
        {
            get { return m_datastore; }
            // A null assignment is ignored, so an existing data store cannot be cleared through
            // this property.
            set { if (value != null)m_datastore = value; }
        }

        public int Dbms
        {
            get { return m_dbms;}
            set { m_dbms=value; }
        }
        
        public string Error
        {
            get { return m_error; }
            set { m_error = value; }
        }
        /// <summary>
        /// Needs a non-null data store, since its category Id is written as the DataStore element's
        /// attribute.
        /// </summary>
        internal void SerializeData(XmlTextWriter xtw)
        {
            xtw.WriteStartElement("SQLSentenceNode");
            xtw.WriteElementString("SQLSentence", this.m_sqlsentence);
            xtw.WriteElementString("Error", this.m_error);
            xtw.WriteElementString("Dbms", this.m_dbms.ToString());
            xtw.WriteStartElement("DataStore");
            xtw.WriteAttributeString("Id", this.m_datastore.DataStoreCategory.Id.ToString().Trim());
            xtw.WriteEndElement();
            xtw.WriteEndElement();
            
        }
        /// <summary>
        /// A missing SQLSentence element throws before any field changes, and the exception is
        /// swallowed. Error defaults to empty and Dbms to 0, also when its text is not an integer.
        /// The data store is looked up by category Id in the model named modelName; failures there
        /// are swallowed too, leaving the sentence, error and Dbms already updated.
        /// </summary>
        internal void DeserializeData(String modelName, XmlNode node)
        {
            try
            {
                XmlNode dataNode = node.SelectSingleNode("SQLSentence");
                this.m_sqlsentence = dataNode.InnerText.ToString().Trim();
                dataNode = node.SelectSingleNode("Error");
                this.m_error =dataNode==null?"":dataNode.InnerText.ToString().Trim();
                dataNode = node.SelectSingleNode("Dbms");
                int dbmsvalue=0;
                string dbms=dataNode==null?"":dataNode.InnerText.ToString().Trim();
                Int32.TryParse(dbms, out dbmsvalue);
                this.m_dbms = dbmsvalue;
                dataNode = node.SelectSingleNode("DataStore");
                KBModel model = this.m_parent.KBObject.KB.GetModel(modelName);
                this.m_datastore = DataStoreHelper.GetDataStoreForModel(this.m_parent.KBObject.KB, model,Convert.ToInt32(dataNode.Attributes["Id"].Value.ToString()));
            }
            catch (Exception)
            {
            }
        }

    };
    #endregion

}
