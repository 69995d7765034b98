/*
 * Collects the texts of a query's terms and hands them to a TextHighlighter, which marks those
 * terms in arbitrary text. Terms come from TermQuery, PhraseQuery and, recursively, BooleanQuery
 * clauses; any other query type adds nothing. Term texts are lowercased and stored as keys, so a
 * token matches only if the analyzer emits the same lowercase text.
 */
using System;
using System.Collections;

using Lucene.Net.Analysis;
using Lucene.Net.Index;
using Lucene.Net.Search;

namespace Lucene.Net.Search.Highlight
{
	public sealed class QueryHighlightExtractor
	{
		private Query query;
		private Hashtable terms;
		private TextHighlighter textHighlighter;
		static int MAX_TEXT_SIZE;

		static QueryHighlightExtractor()
		{
			// 256 MiB, i.e. 268,435,456 characters, used as a fragment size large enough that
			// HighlightText normally yields a single fragment covering the whole text.
			MAX_TEXT_SIZE = 256 * 1024 * 1024;
		}

		/// <summary>
		/// Defaults to wrapping matches in &lt;B&gt; and &lt;/B&gt;.
		/// </summary>
		public QueryHighlightExtractor(Query query, Analyzer analyzer) : 
			this(new SimpleTermHighlighter(), query, analyzer)
		{
		}

		public QueryHighlightExtractor(TermHighlighter highlighter, Query query, Analyzer analyzer)
		{
			terms = new Hashtable();
			this.query = query;
			// Prohibited clauses are left out, so terms the query excludes are not highlighted.
			GetTerms(query, ref terms, false);
			this.textHighlighter = new TextHighlighter(highlighter, terms, analyzer);
		}

		public QueryHighlightExtractor(Query query, Analyzer analyzer, String preTag, String postTag) :
			this(new SimpleTermHighlighter(preTag, postTag), query, analyzer)
		{
		}

		public string GetBestFragment(string text, int fragmentSize)
		{
			return textHighlighter.GetBestFragment(text, fragmentSize);
		}

		public string[] GetBestFragments(string text, int fragmentSize, int maxNumFragments)
		{
			return textHighlighter.GetBestFragments(text, fragmentSize, maxNumFragments);
		}

		public string GetBestFragments(string text, int fragmentSize, int maxNumFragments, string separator)
		{
			return textHighlighter.GetBestFragments(text, fragmentSize, maxNumFragments, separator);
		}

		public static void GetTerms(Query query, ref Hashtable terms, bool prohibited)
		{
            if (query is BooleanQuery)
            {
                GetTermsFromBooleanQuery((BooleanQuery)query, ref terms, prohibited);
            }
            else if (query is PhraseQuery)
            {
                GetTermsFromPhraseQuery((PhraseQuery)query, ref terms);
            }
            else if (query is TermQuery)
            {
                GetTermsFromTermQuery((TermQuery)query, ref terms);
            }
		}

		#region Term Extraction Methods

		private static void GetTermsFromBooleanQuery(BooleanQuery query, ref Hashtable terms, bool prohibited)
		{
			BooleanClause[] queryClauses = query.GetClauses();

			for (int i = 0; i < queryClauses.Length; i++)
			{
				// A clause is followed unless it is prohibited and the flag is false; the flag is
				// passed down unchanged, so nested prohibited clauses are skipped too.
				if (prohibited || queryClauses[i].prohibited == false)
					GetTerms(queryClauses[i].query, ref terms, prohibited);
			}
		}

		private static void GetTermsFromPhraseQuery(PhraseQuery query, ref Hashtable terms)
		{
			foreach (Term term in query.GetTerms())
			{
                string tempTerm = GetTermsFromTerm(term);
                terms[tempTerm] = "";
			}
		}

		private static string GetTermsFromTerm(Term term)
		{
			return term.Text().ToLower();
		}

		private static void GetTermsFromTermQuery(TermQuery query, ref Hashtable terms)
		{
			string textTerm = GetTermsFromTerm(query.GetTerm());
			terms[textTerm] = "";
		}

		#endregion

		/// <summary>
		/// Returns the whole text with matches wrapped, or null when no query term occurs, because
		/// fragments without matches are dropped.
		/// </summary>
		public string HighlightText(string text) 
		{
			return this.GetBestFragment(text, QueryHighlightExtractor.MAX_TEXT_SIZE);
		}
	}
}
