/*
 * Runs full-text searches over a KB's Lucene index in the FTIndex folder under the KB location.
 * SearchService picks a model and gets that KB's Searcher from Searchers, returning an empty set
 * on any failure. Searchers caches one Searcher per normalised location under a lock. Each
 * Searcher opens its index reader once, builds a boolean query, pages the top hits and keeps only
 * hits whose object exists in the model.
 */
using System;
using System.Collections.Generic;
using Lucene.Net.Analysis;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.QueryParsers.Classic;
using Lucene.Net.Search;
using Lucene.Net.Util;

using Jalnora.Architecture.Common.Services;
using CaldaTro.Common.Objects;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Objects;
using System.IO;

namespace CaldaTro.WebIdeProxy.Services.Search
{
	#region Searching the indexDb

	public class SearchService
	{
        public SearchResultSet Search(KB kb, string query, int versionid)
		{
			try
			{
                // Searches the design model of the requested KB version.
                return Searchers.GetSearcher(kb.Location).Search(query, kb.GetVersion(versionid).DesignModel.InnerModel);
			}
			catch {return new SearchResultSet();}
		}
		public SearchResultSet Search(KBModel model, string query)
		{
			try
			{
                return Searchers.GetSearcher(model.KB.Location).Search(query, model);
			}
			catch {return new SearchResultSet();}
		}
	}

	internal class Searchers
	{
		static Dictionary<string, Searcher> m_searchers = new Dictionary<string, Searcher>();
		static object m_sync = new object();
		internal static Searcher GetSearcher(string kbLocation)
		{
			// Normalising the key makes paths that differ only in case or surrounding spaces share
			// one searcher.
			kbLocation = kbLocation.ToLower().Trim();
			lock(m_sync)
			{
				if(!m_searchers.ContainsKey(kbLocation))
				{
					// If opening the index throws, the exception leaves before this assignment, so
					// nothing is cached and SearchService returns an empty set.
					m_searchers[kbLocation] = new Searcher(kbLocation); 
				}
				return m_searchers[kbLocation];
			}
		}
	}
	#endregion
	
	internal class Searcher
	{
		string m_location;

		IndexSearcher m_searcher = null;
		Analyzer m_analizer = new StandardAnalyzer(LuceneVersion.LUCENE_48);
		object m_sync = new object();
		internal Searcher(string location)
		{
			m_location = location;
			string ftindex = Path.Combine(m_location, "FTIndex");
			// The reader is opened once here, so this searcher sees the index as it stood at that
			// moment.
			m_searcher = new IndexSearcher(DirectoryReader.Open(Lucene.Net.Store.FSDirectory.Open(new DirectoryInfo(ftindex))));
		}

        internal SearchResultSet Search(string query, KBModel model)
		{            
            // Defaults to the first 100 hits with no tags, searching both names and content and
            // restricting hits to the given model.
            return Search(query, 100, 0, "", "", "", false, false, model);
		}

        internal SearchResultSet Search(string query, int maxResults, int from, string tags, string preTag, string postTag, bool onlyNames, bool allBranches, KBModel mod)
		{
            if (tags == null || query == null) return new SearchResultSet();
			// Both strings are trimmed and lower-cased before any clause is built.
			tags = tags.Trim().ToLower();
			query = query.Trim().ToLower();
			SearchResultSet results = new SearchResultSet();
			IndexSearcher searcher = m_searcher;
			if(searcher != null)
			{
				if(query != null)
				{
					try
					{
						//Mount the model query
						BooleanQuery mainQuery = new BooleanQuery();
						BooleanQuery specialQuery = new BooleanQuery();//if tag is empty this query goes empty
						BooleanQuery contentQuery = new BooleanQuery();
						// Unless allBranches is set, every hit must carry the model id in its
						// model field.
						if(allBranches == false)
						{
                            QueryParser queryParser = new QueryParser(LuceneVersion.LUCENE_48, "model", m_analizer);
							Query pQuery = queryParser.Parse(mod.Id.ToString());
							mainQuery.Add(pQuery, Occur.MUST); //MUST : &
						}
                        if (query.Length > 0)
                        {
                            QueryParser queryParserName = new QueryParser(LuceneVersion.LUCENE_48, "name", m_analizer);
                            queryParserName.DefaultOperator = QueryParserBase.AND_OPERATOR;
                            Query qParserName = queryParserName.Parse(query);
                            QueryParser queryParserContent = new QueryParser(LuceneVersion.LUCENE_48, "content", m_analizer);
                            queryParserContent.DefaultOperator = QueryParserBase.AND_OPERATOR;
                            Query qParserContent = queryParserContent.Parse(query);
                            // The whole query string is also tried as a prefix of the name field,
                            // so typing the start of a name matches. With onlyNames set, the
                            // content clause is left out.
                            PrefixQuery qParserNamePrefix = new PrefixQuery(new Term("name", query));
                            contentQuery.Add(qParserNamePrefix, Occur.SHOULD);
                            if (!onlyNames) contentQuery.Add(qParserContent, Occur.SHOULD);
                            // Name prefix and content are SHOULD clauses inside one MUST clause,
                            // so a hit has to match at least one of them.
                            mainQuery.Add(contentQuery, Occur.MUST);
                        }
                        
                        // Tags are parsed with AND, so every tag term must be present.
                        if (tags.Length > 0)
						{
							QueryParser queryParser1 = new QueryParser(LuceneVersion.LUCENE_48, "tag", m_analizer);
							queryParser1.DefaultOperator = QueryParserBase.AND_OPERATOR;
							Query qParser1 = queryParser1.Parse(tags);
							specialQuery.Add(qParser1, Occur.MUST);
							mainQuery.Add(specialQuery, Occur.MUST); //MUST : &
						}
						//Now search in index DB


                        TopDocs hits = searcher.Search(mainQuery, maxResults + from);
						
						
						var hitLength = hits.ScoreDocs.Length;
						// Fetches maxResults + from hits and skips the first from of them, so from
						// 20 with maxResults 10 fetches 30 and reads hits 20 to 29.
						for (int i = from; i < hitLength && i < maxResults + from; i++)
						{
							Document doc = searcher.Doc(hits.ScoreDocs[i].Doc);
							SearchResultItemEx res = new SearchResultItemEx();
							res.ObjectName = doc.GetField("name").GetStringValue();
							string content = doc.GetField("content").GetStringValue();
                            res.content = content;
                            // The preview keeps at most 100 characters followed by "...", so a
                            // 150-character content becomes its first 100 characters plus "...".
                            content = (content.Length > 100 ? content.Substring(0, 100) + "..." : content);
                            res.Preview = content;
							res.Uri = doc.GetField("uri").GetStringValue();
                            res.ObjUri = doc.GetField("objuri").GetStringValue();
                            res.Score = hits.ScoreDocs[i].Score;
							res.Tag = doc.GetField("tag").GetStringValue();
                            res.ObjectTypeName = doc.GetField("typeName").GetStringValue();
                            res.PartName = doc.GetField("partname").GetStringValue();
							IKBModelObjects ModelObjects = mod.Objects;
                            // ObjUri parts 1 and 2 are the object guid and version, and they are
                            // checked against the model so hits for objects not in it are dropped.
                            Guid guid = new Guid(res.ObjUri.Split(',')[1]);

                            if (ModelObjects.Exists(guid, int.Parse(res.ObjUri.Split(',')[2])))
                            {
                                results.Add(res);
                            }


						}
					}
                    catch (Exception ex)
					{
                        // Any parse or read error is logged, and the hits collected up to that
                        // point are still returned.
                        Helpers.GxUtil.LogException(ex);
					}
				}
			}
			return results;
		}

	}
}
