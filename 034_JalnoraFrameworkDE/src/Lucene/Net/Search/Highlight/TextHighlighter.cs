/*
 * Rebuilds a text with every query-term token wrapped by a TermHighlighter, cuts the rebuilt text
 * into fragments and returns the best-scoring ones. GetBestDocFragments tokenises the text, writes
 * the highlighted copy into the shared newText field and ranks the fragments in a FragmentQueue.
 * GetBestFragments then merges adjacent fragments and slices their text out of newText, so it
 * relies on that field having just been filled. Fragment boundaries refer to the highlighted text,
 * so inserted tags count toward the fragment size.
 */
using System;
using System.Text;
using System.IO;
using System.Collections;

using Lucene.Net.Analysis;
using Lucene.Net.Index;

namespace Lucene.Net.Search.Highlight
{
	public class TextHighlighter
	{
        internal Analyzer analyzer;
		internal TermHighlighter highlighter;
		/// <summary>
		/// Replaced on each GetBestDocFragments call and read afterwards by GetBestFragments, so
		/// the two must run in sequence on the same text.
		/// </summary>
		private StringBuilder newText;
		internal Hashtable terms;

		public TextHighlighter(TermHighlighter highlighter, Hashtable terms, Analyzer analyzer)
		{
            this.terms = terms;
			this.highlighter = highlighter;
            this.analyzer = analyzer;
		}

		public DocumentFragment[] GetBestDocFragments(string text, int fragmentSize, int maxNumFragments)
		{
            newText = new StringBuilder();
			DocumentFragment[] ret;
			TokenStream tokenStream = null;

			ArrayList docFrags = new ArrayList();
			DocumentFragment currentFrag = new DocumentFragment(newText.Length, docFrags.Count);
			docFrags.Add(currentFrag);

			// Bounded by maxNumFragments: once the queue is full, inserting drops the
			// lowest-ranked fragment. Fragments are ranked by the number of distinct matched
			// terms, and earlier fragments win ties.
			FragmentQueue fragQueue = new FragmentQueue(maxNumFragments);

			try
			{
				Token token;
				int lastEndOffset = 0;

                // Tokens supply offsets into the original text; a null field name is passed to the
                // analyzer.
                tokenStream = analyzer.TokenStream(null, new StringReader(text));

				while ((token = tokenStream.Next()) != null)
				{
					int startOffset = token.StartOffset();
					int endOffset = token.EndOffset();

					string tokenText = text.Substring(startOffset, endOffset - startOffset);

					// append text between end of last token and start of current token
					if (startOffset > lastEndOffset)
					{
						// Text between tokens, such as spaces and punctuation, is copied verbatim,
						// so only term tokens are altered.
						newText.Append(text, lastEndOffset, startOffset - lastEndOffset);
					}

					// does query contain current token?
					if (this.terms.ContainsKey(token.TermText()))
					{
						// Matching uses the analyzer's term text, but the original slice is what
						// gets wrapped, so the output keeps the original casing.
						newText.Append(this.highlighter.HighlightTerm(tokenText));
						currentFrag.AddTerm(token.TermText());
					}
					else
					{
						newText.Append(tokenText);
					}

                    // The cut test uses the fragment count plus one: with fragmentSize 100 the
                    // first cut comes at the first token ending at or past 200 characters, and
                    // later cuts near 300, 400 and so on; fragments end only at token boundaries.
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

				// Trailing text after the last token is added to the final fragment.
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
					// Pop returns the lowest-ranked fragment first, so filling from the end leaves
					// the best fragment at index 0.
					DocumentFragment[] fragTexts = new DocumentFragment[fragQueue.Size()];
					{
						for (int i = fragTexts.Length - 1; i >= 0; i--)
						{
							fragTexts[i] = (DocumentFragment)fragQueue.Pop();
						}

						ret = fragTexts;
					}
				}
			}
			finally
			{
				if (tokenStream != null)
				{
					try
					{
						// Errors while closing the stream are swallowed so they don't replace the
						// result or an earlier exception.
						tokenStream.Close();
					}
					catch (Exception)
					{
					}
				}
			}

			return ret;
		}

		public string GetBestFragment(string text, int fragmentSize)
		{
			string[] fragments = GetBestFragments(text, fragmentSize, 1);

			// Null when no fragment contains a query term.
			return fragments.Length > 0 ? fragments[0] : null;
		}

		public string[] GetBestFragments(string text, int fragmentSize, int maxNumFragments)
		{
			// Zero or negative counts become 1.
			maxNumFragments = Math.Max(1, maxNumFragments);

			DocumentFragment[] fragments = GetBestDocFragments(text, fragmentSize, maxNumFragments);

			// Repeated passes join fragments whose start equals another's end, until a full pass
			// merges nothing; merging can reduce the number of results but never adds any.
			if (fragments.Length > 1)
			{
                bool isMerged;

                do
                {
                    isMerged = false;

				    // Merge the fragments that follow one another
				    for (int i = 0; i < fragments.Length; i++)
				    {
                        if (fragments[i] == null)
                            continue;
                        for (int j = 0; j < fragments.Length; j++)
                        {
                            if (fragments[j] == null)
                                continue;
						    // Slot i may have been cleared by a merge earlier in this inner loop.
						    if (fragments[i] == null)
							    break;

						    DocumentFragment fragment = null;
                            DocumentFragment mergedFragment = null;
                            int fragIndex = 0;
                            int mergedIndex = 0;
                            // Of the pair, fragment is always the earlier one and mergedFragment
                            // the later one.
                            if (fragments[i].Follows(fragments[j]))
                            {
                                fragment = fragments[j];
                                fragIndex = j;
                                mergedFragment = fragments[i];
                                mergedIndex = i;
                            }
                            else if (fragments[j].Follows(fragments[i]))
                            {
                                fragment = fragments[i];
                                fragIndex = i;
                                mergedFragment = fragments[j];
                                mergedIndex = j;
                            }

						    if (fragment != null)
						    {
                                int remainIndex;
                                int removedIndex;
                                // Compares the Score property, not the distinct-term count from
                                // GetScore(); on a tie the merged result goes into the later
                                // fragment's slot and the earlier slot is cleared.
                                if (fragment.Score > mergedFragment.Score)
                                {
                                    remainIndex = fragIndex;
                                    removedIndex = mergedIndex;
                                }
                                else
                                {
                                    remainIndex = mergedIndex;
                                    removedIndex = fragIndex;
                                }

                                fragment.Merge(mergedFragment); // the preceding fragment absorbs the following one
                                fragments[removedIndex] = null;
                                isMerged = true;
                                fragments[remainIndex] = fragment; // replace with merged fragment
						    }
                        }
				    }
                } while (isMerged);
			}

			// Get the best scoring fragments.
			ArrayList scoredFragments = new ArrayList();

			for (int i = 0; i < fragments.Length; i++)
			{
				DocumentFragment fragment = fragments[i];
				// Fragments with no matched terms are dropped, so text without any query term
				// yields an empty array.
				if (fragment != null && fragment.GetScore() > 0)
				{
					// Slices use positions in newText, so the returned fragments contain the
					// highlight tags.
					scoredFragments.Add(((object)this.newText).ToString().Substring(fragment.TextStartPos, fragment.TextEndPos - fragment.TextStartPos));
				}
			}

			return (string[])scoredFragments.ToArray(typeof(string));
		}

		public string GetBestFragments(string text, int fragmentSize, int maxNumFragments, string separator)
		{
			string[] sections = GetBestFragments(text, fragmentSize, maxNumFragments);

			StringBuilder result = new StringBuilder();
			for (int i = 0; i < sections.Length; i++)
			{
				if (i > 0)
				{
					// The separator goes only between entries: ["a", "b"] with " ... " gives "a
					// ... b", and an empty array gives an empty string.
					result.Append(separator);
				}
				result.Append(sections[i]);
			}
			return result.ToString();
		}
	}
}
