/*
 * Exposes a query's generated SQL sentence and its data store category to the web IDE. Each is
 * read lazily from the underlying part on first access and kept for later reads. The class also
 * formats the sentence as HTML and can recalculate it through the per-model SQLSentencesCache,
 * bypassing the query cache. A static method clears that cache for a model.
 */
using System;

using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Helpers;

namespace CaldaTro.WebIdeProxy.Parts
{
    public class GxQuerySQLSentencePart : GxKBObjectPart
    {
        #region Members

        private Jalnora.GXplorer.Common.Parts.QuerySQLSentencePart m_part;
        /// <summary>
        /// A null value means the sentence has not been read yet, so a null returned by the part
        /// causes a new fetch on every read.
        /// </summary>
        private string m_sqlSentence;
        private string m_dataStore;

        #endregion

        #region Constructor
        internal GxQuerySQLSentencePart(Jalnora.GXplorer.Common.Parts.QuerySQLSentencePart part)
            : base(part)
        {
            m_part = part;
        }

        public GxQuerySQLSentencePart()
            : base(null)
        {
        }

        #endregion

        #region Methods
        public string Source
        {
            get
            {
                // Source and SQLSentence return the same cached value.
                OnBeforeReadSQLSentence();
                return m_sqlSentence;
            }
        }

        public string SQLSentence
        {
            get
            {
                OnBeforeReadSQLSentence();
                return m_sqlSentence;
            }
        }

        public string DataStore
        {
            get
            {
                OnBeforeReadDataStore();
                return m_dataStore;
            }
        }

        public string FormattedSQLSentence
        {
            get
            {
                // Unlike FormatSQLSentence, this does not catch errors from the conversion.
                return SQLHelper.SQLSentenceToHtml(this.m_part.KBObject as QueryObject, this.SQLSentence);
            }
        }

        public void UpdateQuerySQLSentenceCache()
        {
            // Flags the cache-info part so the sentence is calculated again, marks it dirty, and
            // then reads GetSQLSentence. The m_sqlSentence field is not reset, so SQLSentence
            // keeps returning the value read earlier.
            QueryCacheInfoPart queryCacheInfoPart = ((this.m_part.KBObject) as QueryObject).QueryCacheInfoPart;
            queryCacheInfoPart.CalculateSQLSentencePending = true;
            queryCacheInfoPart.Dirty = true;
            string sqlSentence = this.m_part.GetSQLSentence;
        }

        public void CalculateSQLSentenceIgnoreQueryCache(out string sqlSentence, out int datastoreId, out string error)
        {
            try
            {
                // The cache is looked up for the target model of the knowledge base version's
                // environment.
                SQLSentencesCache cache = SQLSentencesCache.GetCache(this.m_part.Model.KBVersion.GetEnvironment().TargetModel);
                cache.GetSQLSentence(this.m_part.KBObject as QueryObject, out sqlSentence, out datastoreId, out error);
            }
            catch (Exception exception)
            {
                // Any exception becomes the error text, with an empty sentence and a data store id
                // of 0.
                error = exception.Message;
                sqlSentence = "";
                datastoreId = 0;
            }
        }

        public string FormatSQLSentence(string sqlSentence)
        {
            try
            {
                return SQLHelper.SQLSentenceToHtml(this.m_part.KBObject as QueryObject, sqlSentence);
            }
            catch (Exception)
            {
                // A formatting failure returns an empty string instead of throwing.
                return "";
            }
        }
        public static void ClearSQLSentencesCache(GxKBModel model)
        {
            SQLSentencesCache cache = SQLSentencesCache.GetCache(model.InnerModel);
            cache.ClearCache();
        }
        #endregion
        #region EventHadlers

        private void OnBeforeReadSQLSentence()
        {
            if (m_sqlSentence == null)
            {
                m_sqlSentence = m_part.GetSQLSentence;
            }
        }
        private void OnBeforeReadDataStore()
        {
            if (m_dataStore == null)
            {
                // Only the name of the data store's category is kept.
                m_dataStore = m_part.DataStore.DataStoreCategory.Name;
            }
        }

        public override GxEntityKey OwnerKey
        {
            get { return base.OwnerKey; }
        }
        #endregion
    }
}
