/*
 * Indexer variant whose constructor sets the inherited m_startBackgroundWorker flag to false;
 * nothing else differs from Indexer.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Argentina.FullTextSearch;
using Lucene.Net.Store;
using Jalnora.Common.Helpers.Threading;
using Lucene.Net.Documents;

namespace Jalnora.Packages.FullTextSearch
{
	public class MultipleInstanceIndexer : Indexer
	{
		public MultipleInstanceIndexer()
		{
			m_startBackgroundWorker = false;
		}
	}
}
