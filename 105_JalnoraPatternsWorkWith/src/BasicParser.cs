using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Patterns.WorkWith
{
	/// <summary>
	/// A rules or events source that the pattern edits by blocks. A block runs from a sequence of
	/// start tokens (e.g. "Event", "After", "Trn"; or a whole marker comment) to the first
	/// sequence of end tokens after it ("EndEvent"), both included. Tokens are compared without
	/// regard to case, with any white space between them.
	/// </summary>
	internal class BasicParser
	{
		private string m_Text;

		public BasicParser(string text)
		{
			m_Text = text ?? string.Empty;
		}

		public string Text
		{
			get { return m_Text; }
		}

		public string GetBlock(string[] startTokens, string[] endTokens)
		{
			return GetBlock(startTokens, endTokens, 0, true);
		}

		/// <summary>
		/// The first block that starts at or after startIndex; without its start and end tokens
		/// when includeDelimiters is false. Null when there is none.
		/// </summary>
		public string GetBlock(string[] startTokens, string[] endTokens, int startIndex, bool includeDelimiters)
		{
			Match start, end;
			if (!FindBlock(startTokens, endTokens, startIndex, out start, out end))
			{
				return null;
			}
			if (includeDelimiters)
			{
				return m_Text.Substring(start.Index, end.Index + end.Length - start.Index);
			}
			return m_Text.Substring(start.Index + start.Length, end.Index - start.Index - start.Length);
		}

		/// <summary>
		/// Removes the first block (and the line break after it); false when there is none.
		/// </summary>
		public bool DeleteBlock(string[] startTokens, string[] endTokens)
		{
			Match start, end;
			if (!FindBlock(startTokens, endTokens, 0, out start, out end))
			{
				return false;
			}
			int blockEnd = SkipLineBreak(end.Index + end.Length);
			m_Text = m_Text.Remove(start.Index, blockEnd - start.Index);
			return true;
		}

		/// <summary>
		/// Replaces the first block with the given text; false when there is none.
		/// </summary>
		public bool ReplaceBlock(string[] startTokens, string[] endTokens, string text)
		{
			Match start, end;
			if (!FindBlock(startTokens, endTokens, 0, out start, out end))
			{
				return false;
			}
			m_Text = m_Text.Substring(0, start.Index) + text + m_Text.Substring(end.Index + end.Length);
			return true;
		}

		/// <summary>
		/// Turns every block that is not already in a comment into comment lines ("//" before each
		/// of its lines).
		/// </summary>
		public void CommentBlock(string[] startTokens, string[] endTokens)
		{
			int from = 0;
			Match start, end;
			while (FindBlock(startTokens, endTokens, from, out start, out end))
			{
				if (IsInComment(start.Index))
				{
					from = end.Index + end.Length;
					continue;
				}
				string block = m_Text.Substring(start.Index, end.Index + end.Length - start.Index);
				string commented = "//" + block.Replace("\n", "\n//");
				m_Text = m_Text.Substring(0, start.Index) + commented + m_Text.Substring(end.Index + end.Length);
				from = start.Index + commented.Length;
			}
		}

		public void InsertBefore(int position, string text)
		{
			m_Text = m_Text.Insert(position, text);
		}

		/// <summary>
		/// Puts code between the two markers inside the event with that name: it replaces what the
		/// markers held, or goes first in the event. An event that isn't there is added at the
		/// start of the source. Empty code removes the marked block and adds no event.
		/// </summary>
		public void ReplaceBlockInEvent(string[] eventName, string code, string markerStart, string markerEnd)
		{
			List<string> eventStart = new List<string>();
			eventStart.Add("Event");
			eventStart.AddRange(eventName);
			string generated = string.IsNullOrEmpty(code) ? string.Empty :
				Indentation.Indent(markerStart, 1) + Environment.NewLine +
				Indentation.Indent(code, 1) + Environment.NewLine +
				Indentation.Indent(markerEnd, 1) + Environment.NewLine;

			Match start, end;
			if (!FindBlock(eventStart.ToArray(), new string[] { "EndEvent" }, 0, out start, out end))
			{
				if (generated.Length > 0)
				{
					InsertBefore(0, "Event " + string.Join(" ", eventName) + Environment.NewLine + generated + "EndEvent" + Environment.NewLine);
				}
				return;
			}

			BasicParser eventParser = new BasicParser(m_Text.Substring(start.Index, end.Index + end.Length - start.Index));
			Match markStart, markEnd;
			if (eventParser.FindBlock(new string[] { markerStart }, new string[] { markerEnd }, 0, out markStart, out markEnd))
			{
				int lineStart = eventParser.m_Text.LastIndexOf('\n', markStart.Index) + 1;
				int blockEnd = eventParser.SkipLineBreak(markEnd.Index + markEnd.Length);
				eventParser.m_Text = eventParser.m_Text.Remove(lineStart, blockEnd - lineStart).Insert(lineStart, generated);
			}
			else
			{
				int headerEnd = eventParser.SkipLineBreak(eventParser.m_Text.IndexOf('\n') < 0 ? start.Length : eventParser.m_Text.IndexOf('\n'));
				if (eventParser.m_Text.IndexOf('\n') < 0)
				{
					generated = Environment.NewLine + generated;
				}
				eventParser.m_Text = eventParser.m_Text.Insert(headerEnd, generated);
			}
			m_Text = m_Text.Substring(0, start.Index) + eventParser.m_Text + m_Text.Substring(end.Index + end.Length);
		}

		private bool FindBlock(string[] startTokens, string[] endTokens, int startIndex, out Match start, out Match end)
		{
			end = null;
			start = TokensRegex(startTokens).Match(m_Text, Math.Min(startIndex, m_Text.Length));
			if (!start.Success)
			{
				return false;
			}
			end = TokensRegex(endTokens).Match(m_Text, start.Index + start.Length);
			return end.Success;
		}

		/// <summary>
		/// Words are matched whole (a word token doesn't match inside a longer word); two words
		/// need white space between them.
		/// </summary>
		private static Regex TokensRegex(string[] tokens)
		{
			string pattern = string.Empty;
			for (int i = 0; i < tokens.Length; i++)
			{
				if (i > 0)
				{
					pattern += IsWordChar(tokens[i - 1][tokens[i - 1].Length - 1]) && IsWordChar(tokens[i][0]) ? @"\s+" : @"\s*";
				}
				pattern += Regex.Escape(tokens[i]);
			}
			if (IsWordChar(tokens[0][0]))
			{
				pattern = @"\b" + pattern;
			}
			string last = tokens[tokens.Length - 1];
			if (IsWordChar(last[last.Length - 1]))
			{
				pattern += @"\b";
			}
			return new Regex(pattern, RegexOptions.IgnoreCase);
		}

		private static bool IsWordChar(char c)
		{
			return char.IsLetterOrDigit(c) || c == '_';
		}

		private int SkipLineBreak(int position)
		{
			if (position < m_Text.Length && m_Text[position] == '\r')
			{
				position++;
			}
			if (position < m_Text.Length && m_Text[position] == '\n')
			{
				position++;
			}
			return position;
		}

		/// <summary>
		/// Whether the position is inside a "//" line comment or a "/* */" comment.
		/// </summary>
		private bool IsInComment(int position)
		{
			int i = 0;
			while (i < position)
			{
				if (m_Text[i] == '/' && i + 1 < m_Text.Length && m_Text[i + 1] == '/')
				{
					int lineEnd = m_Text.IndexOf('\n', i);
					if (lineEnd < 0 || lineEnd >= position)
					{
						return true;
					}
					i = lineEnd + 1;
				}
				else if (m_Text[i] == '/' && i + 1 < m_Text.Length && m_Text[i + 1] == '*')
				{
					int commentEnd = m_Text.IndexOf("*/", i + 2);
					if (commentEnd < 0 || commentEnd + 2 > position)
					{
						return true;
					}
					i = commentEnd + 2;
				}
				else
				{
					i++;
				}
			}
			return false;
		}
	}
}
