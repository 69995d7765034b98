/*
 * Wraps a term in an opening and a closing tag, <B> and </B> unless others are given; for example
 * "fox" becomes "<B>fox</B>".
 */
using System;
using System.Text;

namespace Lucene.Net.Search.Highlight
{
    public class SimpleTermHighlighter : TermHighlighter 
	{
		private String postTag;
		private String preTag;

		public SimpleTermHighlighter() 
		{
			this.preTag = "<B>";
			this.postTag = "</B>";
		}

		/// <summary>
		/// The tags are stored as given; a null tag appends nothing.
		/// </summary>
		public SimpleTermHighlighter(String preTag, String postTag) 
		{
			this.preTag = preTag;
			this.postTag = postTag;
		}

        public string HighlightTerm(String term)
		{
			StringBuilder stringBuilder = new StringBuilder();

			stringBuilder.Append(this.preTag);
			stringBuilder.Append(term);
			stringBuilder.Append(this.postTag);

			return stringBuilder.ToString();
        }
    }
}
