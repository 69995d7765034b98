using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Store;
using Lucene.Net.Util;

namespace Jalnora.Packages.FullTextSearch
{
	/// <summary>
	/// Searches the index the indexer writes (the FTIndex folder of the KB): the records of one model (or of all
	/// when allBranches), whose name (or name and content) match the text and whose tags match the tags. The
	/// records of one object (the object and its parts) come back as one result with the parts inside.
	/// </summary>
	public class Searcher
	{
		private string m_IndexDir;
		private string m_LockDir;
		private readonly Analyzer m_Analyzer = new StandardAnalyzer(LuceneVersion.LUCENE_48);

		internal void RegisterIndex(string path, string lckPath)
		{
			m_IndexDir = Path.Combine(path, "FTIndex");
			m_LockDir = lckPath;
		}

		/// <summary>
		/// A searcher over the index as it stands now, or null when there is no index yet. The caller disposes its
		/// reader.
		/// </summary>
		public IndexSearcher GetSearcher()
		{
			if (m_IndexDir == null || !System.IO.Directory.Exists(m_IndexDir))
				return null;
			Lucene.Net.Store.Directory directory = FSDirectory.Open(new DirectoryInfo(m_IndexDir), new SimpleFSLockFactory(new DirectoryInfo(m_LockDir)));
			if (!DirectoryReader.IndexExists(directory))
				return null;
			return new IndexSearcher(DirectoryReader.Open(directory));
		}

		public SearchResultSet Search(KBModel model, string text, string tags, bool allBranches)
		{
			return Search(model, text, 100, 0, tags, "", "", false, allBranches);
		}

		public SearchResultSet Search(KBModel model, string text, int maxResults, int from, string tags, string preTag, string postTag, bool onlyNames, bool allBranches)
		{
			SearchResultSet results = new SearchResultSet();
			if (text == null || tags == null)
				return results;
			text = text.Trim().ToLower();
			tags = tags.Trim().ToLower();
			if (text.Length == 0 && tags.Length == 0)
				return results;

			IndexSearcher searcher = GetSearcher();
			if (searcher == null)
				return results;
			try
			{
				BooleanQuery query = new BooleanQuery();
				if (!allBranches)
					query.Add(new TermQuery(new Term(IndexRecord.MODEL, model.GetDesignModel().Id.ToString())), Occur.MUST);
				if (text.Length > 0)
				{
					string[] fields = onlyNames ? new[] { IndexRecord.NAME } : new[] { IndexRecord.NAME, IndexRecord.CONTENT };
					MultiFieldQueryParser parser = new MultiFieldQueryParser(LuceneVersion.LUCENE_48, fields, m_Analyzer);
					parser.DefaultOperator = QueryParserBase.AND_OPERATOR;
					query.Add(parser.Parse(QueryParserBase.Escape(text)), Occur.MUST);
				}
				if (tags.Length > 0)
				{
					QueryParser parser = new QueryParser(LuceneVersion.LUCENE_48, IndexRecord.TAG, m_Analyzer);
					query.Add(parser.Parse(QueryParserBase.Escape(tags)), Occur.MUST);
				}

				TopDocs hits = searcher.Search(query, from + Math.Max(maxResults, 1));
				for (int i = from; i < hits.ScoreDocs.Length; i++)
				{
					Document doc = searcher.Doc(hits.ScoreDocs[i].Doc);
					results.Add(new SearchResultItem(doc, hits.ScoreDocs[i].Score));
				}
			}
			catch (ParseException)
			{
				// A text the parser cannot read finds nothing.
			}
			finally
			{
				searcher.IndexReader.Dispose();
			}
			return results;
		}
	}

	/// <summary>
	/// The results of a search, one per object: the first record of an object stands for it and every record of
	/// the object (the first too) is one of its parts.
	/// </summary>
	public class SearchResultSet
	{
		private readonly Dictionary<string, SearchResultItem> m_Objects = new Dictionary<string, SearchResultItem>();
		private readonly List<IResultItem> m_Results = new List<IResultItem>();

		public void Add(SearchResultItem item)
		{
			SearchResultItem objectItem;
			if (!m_Objects.TryGetValue(item.ObjUri, out objectItem))
			{
				objectItem = item;
				m_Objects.Add(item.ObjUri, item);
				m_Results.Add(item);
			}
			objectItem.Parts.Add(item);
		}

		public IList<IResultItem> Results
		{
			get { return m_Results; }
		}

		public int Count
		{
			get { return m_Results.Count; }
		}
	}

	/// <summary>
	/// One record of the index found by a search.
	/// </summary>
	public class SearchResultItem : IResultItem
	{
		private readonly List<IResultItem> m_Parts = new List<IResultItem>();

		public SearchResultItem(Document doc, float score)
		{
			content = doc.Get(IndexRecord.CONTENT) ?? string.Empty;
			ObjectName = doc.Get(IndexRecord.NAME) ?? string.Empty;
			ObjectTypeName = doc.Get(IndexRecord.TYPE_NAME) ?? string.Empty;
			ObjUri = doc.Get(IndexRecord.OBJ_URI) ?? string.Empty;
			PartName = doc.Get(IndexRecord.PART_NAME) ?? string.Empty;
			Tag = doc.Get(IndexRecord.TAG) ?? string.Empty;
			Uri = doc.Get(IndexRecord.URI) ?? string.Empty;
			Score = score;
			Preview = content.Length > 200 ? content.Substring(0, 200) : content;

			// The object uri is "designModelId,objectType,objectId".
			string[] uri = ObjUri.Split(',');
			int modelId, objectId;
			Guid type;
			if (uri.Length >= 3 && int.TryParse(uri[0], out modelId) && Guid.TryParse(uri[1], out type) && int.TryParse(uri[2], out objectId))
			{
				ModelId = modelId;
				Id = new EntityKey(type, objectId);
			}
			else
				Id = EntityKey.Empty;
		}

		public string content { get; private set; }
		public string ObjectName { get; private set; }
		public EntityKey Id { get; private set; }
		public string ObjectTypeName { get; private set; }
		public string ObjUri { get; private set; }
		public string PartName { get; private set; }
		public string Tag { get; private set; }
		public string Uri { get; private set; }
		public int ModelId { get; private set; }
		public string Preview { get; private set; }
		public float Score { get; private set; }

		public Icon Icon
		{
			get
			{
				KBObjectDescriptor descriptor = Id.Type == Guid.Empty || PackageManager.Manager == null ? null : PackageManager.Manager.GetKBObjectDescriptor(Id.Type);
				return descriptor != null ? descriptor.Icon : null;
			}
		}

		public List<IResultItem> Parts
		{
			get { return m_Parts; }
		}
	}
}
