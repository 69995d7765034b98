using System;
using System.Collections;

namespace Lucene.Net.Search.Highlight
{
	/// <summary>Low level data structure to represent the scored Strings returned from a Scorer</summary>
	public class DocumentFragment
	{
		private int fragNum;
		private int score;
		private int textEndPos;
		private int textStartPos;
		/// <summary>
		/// Set of distinct matched terms. Only the keys matter; the values are placeholders.
		/// </summary>
		internal Hashtable uniqueTerms;

		public DocumentFragment(int textStartPos, int fragNum)
		{
			uniqueTerms = new Hashtable();
			this.textStartPos = textStartPos;
			this.fragNum = fragNum;
		}


		public void AddTerm(String term)
		{
			try
			{
				// Indexer assignment overwrites an existing key, so repeating a term never raises
				// the count.
				uniqueTerms[term] = "";
			}
			catch (ArgumentException)
			{
			}
		}

		/**
		 * @return true if this fragment follows the one passed
		 */
		public bool Follows(DocumentFragment fragment)
		{
			// Two fragments are adjacent when this one starts exactly where the other ends, both
			// as offsets into the highlighted text.
			return this.textStartPos == fragment.textEndPos;
		}

		/// <returns> Returns the fragNum. </returns>
		public int FragNum
		{
			get { return fragNum; }
			set { fragNum = value; }
		}

		/// <returns> Returns the relevance score for this added Document fragment. </returns>
		public int Score
		{
			get { return score; }
			set { score = value; }
		}

		/// <returns> Returns the position (within the current document) that the Document fragment ends. </returns>
		public int TextEndPos
		{
			get { return textEndPos; }
			set { textEndPos = value; }
		}

		/// <returns> Returns the position (within the current document) that the Document fragment begins. </returns>
		public int TextStartPos
		{
			get { return textStartPos; }
			set { textStartPos = value; }
		}

		/// <seealso cref="Score">
		/// </seealso>
		/// <returns> Returns the score of this merged fragment. </returns>
		public int GetScore()
		{
			// Counts distinct terms, e.g. matches foo, bar, foo give 2. This differs from the
			// Score property, which only holds what a caller stores (0 by default).
			return uniqueTerms.Count;
		}


		/// <summary>
		/// Merge this fragment with the one passed
		/// </summary>
		public void Merge(DocumentFragment frag2)
		{
			// Takes over frag2's end and the union of both term sets. The start position stays,
			// and frag2 is left unchanged.
			textEndPos = frag2.textEndPos;
			foreach (object termTextO in frag2.uniqueTerms.Keys)
			{
				uniqueTerms[termTextO] = "";
			}
		}
	}
}
