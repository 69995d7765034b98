/*
 * Declares a service that initializes on a knowledge base, produces SQL sentences with their data
 * stores, resolves related attributes and starts a daemon.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common.Entities;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.Common.Services
{
	public interface IGXplorerSpecifierService
	{
		bool Initialize(KnowledgeBase kb);

		/// <summary>
		/// Overloads differ only in how the query is identified: entity key, query object or name;
		/// the data store comes back as an out parameter.
		/// </summary>
		string GetSQLSentence(KBModel modelInfo, KBModel model, EntityKey querykey, out GxDataStore datastore);
		string GetSQLSentence(KBModel modelInfo,KBModel model, QueryObject query, out GxDataStore datastore);
        string GetSQLSentence(KBModel modelInfo, KBModel model, string queryname, out GxDataStore datastore);

		void GetSQLSentences(KBModel modelInfo, KBModel model, string queries, out string sqlSentences, out string dataStoreIds, out string errors);
		void GetRelatedAttributes(KBModel modelInfo, KBModel model, string atts, out string relatedAtts);

		bool StartDaemon(KnowledgeBase KB, string SegmentName, string MutexName, int GXProcessId);
	}
}
