using System;
using System.Text;
using System.Collections;
using System.IO;

using Lucene.Net.Index;
using Lucene.Net.Analysis;
using Lucene.Net.Documents;
using Lucene.Net.Search;

namespace Lucene.Net.Search.Highlight
{
	/// <summary>
	/// Builds a highlighted copy of the text, cuts it into fragments of about fragmentSize
	/// characters, and returns those with the most distinct query terms, best first.
	/// </summary>
	public sealed class HighlightExtractor
	{
		private Analyzer analyzer;
		private TermHighlighter highlighter;
		private Query query;
		private Hashtable terms;

		public HighlightExtractor(TermHighlighter highlighter, Query query, Analyzer analyzer)
		{
			terms = new Hashtable();
			this.highlighter = highlighter;
			this.query = query;
			this.analyzer = analyzer;
			// Query terms are gathered once, here, with prohibited clauses left out.
			GetTerms(query, ref terms, false);
		}

		public String[] GetBestFragments(String text, int fragmentSize, int maxNumFragments)
		{
			String[] ret;
			StringBuilder newText = new StringBuilder();
			TokenStream tokenStream = null;

			ArrayList docFrags = new ArrayList();
			DocumentFragment currentFrag = new DocumentFragment(newText.Length, docFrags.Count);
			docFrags.Add(currentFrag);

			// Holds at most maxNumFragments. Once it is full, inserting keeps the highest-ranked
			// ones.
			FragmentQueue fragQueue = new FragmentQueue(maxNumFragments);

			try
			{
				Token token;
				int lastEndOffset = 0;

				tokenStream = analyzer.TokenStream(new StringReader(text));

				while ((token = tokenStream.Next()) != null)
				{
					int startOffset = token.StartOffset();
					int endOffset = token.EndOffset();

					// The original-case token text is what gets emitted. The match below uses the
					// analyzer's term text instead.
					string tokenText = text.Substring(startOffset, endOffset - startOffset);

					// append text between end of last token and start of current token
					if (startOffset > lastEndOffset)
					{
						newText.Append(text, lastEndOffset, startOffset - lastEndOffset);
					}

					// does query contain current token?
					if (((Hashtable)terms).Contains(token.TermText()))
					{
						// Query terms were lowercased on extraction, so a token matches only when
						// the analyzer's term text equals that lowercase form.
						newText.Append(highlighter.HighlightTerm(tokenText));
						currentFrag.AddTerm(token.TermText());
					}
					else
					{
						newText.Append(tokenText);
					}
				 
					// Cuts fall at fragmentSize × (fragments so far + 1) characters of highlighted
					// text, tags included. With a size of 100 they fall at 200, 300 and 400, so
					// the first fragment is about twice as long as the rest.
					if (newText.Length >= fragmentSize * (docFrags.Count + 1))
					{
						// push old frag onto the queue
						currentFrag.TextEndPos = newText.Length;
	 
						// start a new frag
						currentFrag = new DocumentFragment(newText.Length, docFrags.Count);
						docFrags.Add(currentFrag);					
					}

					lastEndOffset = endOffset;
				}

				// Text after the last token joins the final fragment.
				if (lastEndOffset < text.Length)
				{
					newText.Append(text, lastEndOffset, text.Length - lastEndOffset);
				}

				currentFrag.TextEndPos = newText.Length;
									
				foreach (DocumentFragment df in docFrags)
				{
					fragQueue.Insert(df);
				}

				{
					String[] fragTexts = new String[fragQueue.Size()];
					{
						// Pop yields the lowest-ranked fragment first, so filling from the end
						// leaves the best at index 0.
						for (int i = fragTexts.Length - 1; i >= 0; i--)
						{
							DocumentFragment fragment = (DocumentFragment)fragQueue.Pop();
							// The offsets refer to the highlighted text, so each fragment includes
							// its tags.
							fragTexts[i] = ((object)newText).ToString().Substring(fragment.TextStartPos, (fragment.TextEndPos - fragment.TextStartPos));
						}

						ret = fragTexts;
					}
				}
			}
			finally
			{
				// Errors from Close are swallowed so they cannot replace the result or a pending
				// exception.
				if (tokenStream != null)
				{
					try
					{
						tokenStream.Close();
					}
					catch (Exception)
					{
					}
				}
			}

			return ret;
		}

		public string GetBestFragments(string text, int fragmentSize,int maxNumFragments, string separator)
		{
			string[] sections = GetBestFragments(text, fragmentSize,maxNumFragments);
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < sections.Length; i++)
			{
				if (i > 0)
				{
					result.Append(separator);
				}
				result.Append(sections[i]);
			}
			return result.ToString();
		}

		///<summary>
		///Extracts all terms texts of a given Query into a Hashtable
		///</summary>
		///<param name="query">Query to be parsed</param>
		///<param name="terms">terms Strings to add to</param>
		///<param name="prohibited">true if the parsed query contains prohibited terms (items that should NOT appear in results)</param>
		public static void GetTerms(Query query, ref Hashtable terms, bool prohibited)
		{
            // Only boolean, phrase and term queries add terms here. Any other query type leaves
            // the table as it is.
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
            else if (query is PrefixQuery)
            {
                GetTermsFromPrefixQuery((PrefixQuery)query, ref terms, prohibited);
            }
            else if (query is RangeQuery)
            {
                GetTermsFromRangeQuery((RangeQuery)query, ref terms, prohibited);
            }
            else if (query is MultiTermQuery)
            {
                GetTermsFromMultiTermQuery((MultiTermQuery)query, ref terms, prohibited);
            }
		}

		#region Term Extraction Methods

		///<summary>
		///Extracts all terms texts of a given BooleanQuery into a Hashtable
		///</summary>
		///<param name="query">Query to extract term texts from</param>
		///<param name="terms">it extracted term texts</param>
		///<param name="prohibited">Include prohibited terms to term texts (ones that should not appear in results)?</param>
		private static void GetTermsFromBooleanQuery(BooleanQuery query, ref Hashtable terms, bool prohibited)
		{
			BooleanClause[] queryClauses = query.GetClauses();

			for (int i = 0; i < queryClauses.Length; i++)
			{
				// With prohibited false, NOT clauses are skipped. With true they are included, and
				// the flag is passed on to nested queries.
				if (prohibited || queryClauses[i].prohibited == false)
					GetTerms(queryClauses[i].query, ref terms, prohibited);
			}
		}

		private static void GetTermsFromMultiTermQuery(MultiTermQuery query, ref Hashtable terms, bool prohibited)
		{
		}

		///<summary>
		///Extracts all terms texts of a given PhraseQuery into a Hashtable
		///</summary>
		///<param name="query">Query to extract term texts from</param>
		///<param name="terms">it extracted term texts</param>
		private static void GetTermsFromPhraseQuery(PhraseQuery query, ref Hashtable terms)
		{
			Term[] queryTerms = query.GetTerms();

			for (int i = 0; i < queryTerms.Length; i++)
			{
				string textTerm = GetTermsFromTerm(queryTerms[i]);
				// Stored lowercased as both key and value, so repeated words collapse into one
				// entry.
				terms[textTerm] = textTerm;
			}
		}

		private static void GetTermsFromPrefixQuery(PrefixQuery query, ref Hashtable terms, bool prohibited)
		{
		}

		private static void GetTermsFromRangeQuery(RangeQuery query, ref Hashtable terms, bool prohibited)
		{
		}

		private static string GetTermsFromTerm(Term term)
		{
			// ToLower() follows the current culture.
			return term.Text().ToLower();
		}

		///<summary>
		///Extracts all terms texts of a given TermQuery into a Hashtable
		///</summary>
		///<param name="query">Query to extract term texts from</param>
		///<param name="terms">it extracted term texts</param>
		private static void GetTermsFromTermQuery(TermQuery query, ref Hashtable terms)
		{
			string textTerm = GetTermsFromTerm(query.GetTerm());
			terms[textTerm] = textTerm;
		}

		#endregion
	}
}
