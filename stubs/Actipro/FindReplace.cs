// Stand-in for ActiproSoftware.SyntaxEditor's find and replace (FindReplaceOptions, the view's
// FindReplace with Find and MarkAll, the result set) and its grammar-error indicator: searches the
// editor's text box.
using System;
using System.Text.RegularExpressions;

namespace ActiproSoftware.SyntaxEditor
{
	public enum FindReplaceSearchType
	{
		Normal,
		RegularExpression,
		Wildcard
	}

	public class FindReplaceOptions
	{
		public FindReplaceOptions()
		{
			FindText = string.Empty;
			ReplaceText = string.Empty;
		}

		public bool ChangeSelection { get; set; }
		public string FindText { get; set; }
		public bool MatchCase { get; set; }
		public bool MatchWholeWord { get; set; }
		public string ReplaceText { get; set; }
		public bool SearchHiddenText { get; set; }
		public bool SearchInSelection { get; set; }
		public FindReplaceSearchType SearchType { get; set; }
		public bool SearchUp { get; set; }

		/// <summary>The pattern the options stand for.</summary>
		internal Regex ToRegex()
		{
			string pattern;
			if (SearchType == FindReplaceSearchType.RegularExpression)
				pattern = FindText;
			else if (SearchType == FindReplaceSearchType.Wildcard)
				pattern = Regex.Escape(FindText).Replace(@"\*", ".*").Replace(@"\?", ".");
			else
				pattern = Regex.Escape(FindText);
			if (MatchWholeWord)
				pattern = @"\b" + pattern + @"\b";
			return new Regex(pattern, MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
		}
	}

	public class FindReplaceResultSet
	{
		internal FindReplaceResultSet(int count, bool pastSearchStartOffset, bool pastDocumentEnd)
		{
			Count = count;
			PastSearchStartOffset = pastSearchStartOffset;
			PastDocumentEnd = pastDocumentEnd;
		}

		public int Count { get; private set; }
		public bool PastSearchStartOffset { get; private set; }
		public bool PastDocumentEnd { get; private set; }
		public bool ReplaceOccurred { get { return false; } }
	}

	/// <summary>The find operations of a view, over the editor's text.</summary>
	public class EditorViewFindReplace
	{
		readonly SyntaxEditor m_Editor;

		internal EditorViewFindReplace(SyntaxEditor editor)
		{
			m_Editor = editor;
		}

		/// <summary>
		/// Selects the next match after the caret (before it when searching up), wrapping round the
		/// document; an empty result set when there is none.
		/// </summary>
		public FindReplaceResultSet Find(FindReplaceOptions options)
		{
			string text = m_Editor.Box.Text;
			int caret = m_Editor.Box.SelectionStart;
			Regex regex = options.ToRegex();
			Match found = null;
			bool wrapped = false;
			if (options.SearchUp)
			{
				foreach (Match m in regex.Matches(text))
					if (m.Index < caret) found = m;
				if (found == null)
				{
					MatchCollection all = regex.Matches(text);
					found = all.Count > 0 ? all[all.Count - 1] : null;
					wrapped = true;
				}
			}
			else
			{
				int start = Math.Min(text.Length, caret + m_Editor.Box.SelectionLength);
				found = regex.Match(text, start);
				if (!found.Success)
				{
					found = regex.Match(text, 0);
					wrapped = true;
				}
				if (!found.Success)
					found = null;
			}
			if (found == null)
				return new FindReplaceResultSet(0, false, wrapped);
			m_Editor.Box.Select(found.Index, found.Length);
			return new FindReplaceResultSet(1, wrapped, wrapped);
		}

		/// <summary>Counts every match and selects the first.</summary>
		public FindReplaceResultSet MarkAll(FindReplaceOptions options)
		{
			return MarkAll(options, null);
		}

		public FindReplaceResultSet MarkAll(FindReplaceOptions options, Type indicatorType)
		{
			MatchCollection all = options.ToRegex().Matches(m_Editor.Box.Text);
			if (all.Count > 0)
				m_Editor.Box.Select(all[0].Index, all[0].Length);
			return new FindReplaceResultSet(all.Count, false, false);
		}
	}

	/// <summary>The indicator that marks a grammar error (or a found text) in the view.</summary>
	public class GrammarErrorSpanIndicator : SpanIndicator
	{
		public GrammarErrorSpanIndicator() : base("GrammarError")
		{
		}
	}
}
