/*
 * Adapts SyntaxEditor's dynamic-language lexical patterns to the framework interfaces.
 * LexicalPatternGroup keeps the SyntaxEditor group as the store and, on first access, builds a
 * dictionary of wrappers keyed by pattern text. Add, Remove and Clear change the group and keep
 * that dictionary in step once it exists, while Count and IsReadOnly come straight from the group.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework.Language;

namespace Jalnora.FrameworkDE.Text
{
	/// <summary>
	/// Read-only wrapper; the field is internal so the group can reach the SyntaxEditor pattern
	/// when removing it.
	/// </summary>
	internal class LexicalPattern : ILexicalPattern
	{
		public LexicalPattern(ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern lexicalPattern)
		{
			m_LexicalPattern = lexicalPattern;
		}

		public string Pattern
		{
			get { return m_LexicalPattern.Pattern; }
		}

		internal ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern m_LexicalPattern;
	}

	public class LexicalPatternGroup : ILexicalPatternGroup
	{
		public LexicalPatternGroup(ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPatternGroup lexicalPatternGroup)
		{
			m_LexicalPatternGroup = lexicalPatternGroup;
		}

		/// <summary>
		/// Built from the group on first use; patterns with the same text share one entry, and the
		/// later one is kept.
		/// </summary>
		public IDictionary<string, ILexicalPattern> LexicalPatterns
		{
			get 
			{
				if (m_LexicalPatterns == null)
				{
					m_LexicalPatterns = new Dictionary<string, ILexicalPattern>(m_LexicalPatternGroup.Count);
					foreach (ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern lexicalPattern in m_LexicalPatternGroup)
						m_LexicalPatterns[lexicalPattern.Pattern] = new LexicalPattern(lexicalPattern);
				}

				return m_LexicalPatterns;
			}
		}

		#region ILexicalPatternGroup Members

		public string Key
		{
			get { return m_LexicalPatternGroup.Key; }
		}

		public string TokenKey
		{
			get { return m_LexicalPatternGroup.TokenKey; }
		}

		public LexicalPatternType PatternType
		{
			// Explicit patterns are reported as Keyword; every other SyntaxEditor pattern type is
			// reported as Expression.
			get { return (m_LexicalPatternGroup.PatternType == ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPatternType.Explicit ? LexicalPatternType.Keyword : LexicalPatternType.Expression); }
		}
		#endregion

		#region ICollection<ILexicalPattern> Members

		/// <summary>
		/// Null or empty text is ignored. The dictionary is updated only if it already exists;
		/// otherwise the next LexicalPatterns access picks up the new pattern from the group.
		/// </summary>
		public void Add(string pattern)
		{
			if (!string.IsNullOrEmpty(pattern))
			{
				ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern lexicalPattern = new ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern(pattern);
				m_LexicalPatternGroup.Add(lexicalPattern);
				if (m_LexicalPatterns != null)
					m_LexicalPatterns[pattern] = new LexicalPattern(lexicalPattern); ;
			}
		}

		/// <summary>
		/// An item that is not this file's wrapper is copied by its text into a new SyntaxEditor
		/// pattern, but the dictionary stores the caller's item itself.
		/// </summary>
		public void Add(ILexicalPattern item)
		{
			LexicalPattern lexicalPattern = item as LexicalPattern;
			ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern internalLexicalPattern = (lexicalPattern == null ? new ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern(item.Pattern) : lexicalPattern.m_LexicalPattern);
			m_LexicalPatternGroup.Add(internalLexicalPattern);
			if (m_LexicalPatterns != null)
				m_LexicalPatterns[item.Pattern] = item;
		}

		public void Clear()
		{
			m_LexicalPatternGroup.Clear();
			// Dropping the dictionary makes the next access rebuild it from the now empty group.
			m_LexicalPatterns = null;
		}

		public bool Contains(ILexicalPattern item)
		{
			// Matches on pattern text only, and builds the dictionary if it does not exist yet.
			return (item != null && LexicalPatterns.ContainsKey(item.Pattern));
		}

		public void CopyTo(ILexicalPattern[] array, int arrayIndex)
		{
			foreach (ILexicalPattern lexicalPattern in LexicalPatterns.Values)
				array[arrayIndex++] = lexicalPattern;
		}

		public int Count
		{
			get { return m_LexicalPatternGroup.Count; }
		}

		public bool IsReadOnly
		{
			get { return m_LexicalPatternGroup.IsReadOnly; }
		}

		public bool Remove(ILexicalPattern item)
		{
			// Contains has built the dictionary, so it is non-null from here on.
			if (Contains(item))
			{
				ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern lexicalPattern = null;
				LexicalPattern thisLexicalPattern = m_LexicalPatterns[item.Pattern] as LexicalPattern;
                // A wrapper from this file holds its SyntaxEditor pattern directly. Any other
                // entry came from Add(ILexicalPattern) with an outside item, so the group is
                // scanned for the first pattern with the same text.
                if (thisLexicalPattern != null)
                    lexicalPattern = thisLexicalPattern.m_LexicalPattern;
                else
                {
                    foreach (ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPattern currentLexicalPattern in m_LexicalPatternGroup)
				        if (currentLexicalPattern.Pattern == item.Pattern)
					    {
						    lexicalPattern = currentLexicalPattern;
						    break;
					    }
                }

				if (lexicalPattern != null)
				{
					m_LexicalPatternGroup.Remove(lexicalPattern);
					m_LexicalPatterns.Remove(item.Pattern);
					return true;
				}
			}
			return false;
		}

		public IEnumerator<ILexicalPattern> GetEnumerator()
		{
			// Enumerates the dictionary's values, so the order follows the dictionary rather than
			// the group.
			return LexicalPatterns.Values.GetEnumerator();
		}

		#endregion

		#region IEnumerable Members

		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return LexicalPatterns.Values.GetEnumerator();
		}

		#endregion

		private ActiproSoftware.SyntaxEditor.Addons.Dynamic.LexicalPatternGroup m_LexicalPatternGroup;
		private IDictionary<string, ILexicalPattern> m_LexicalPatterns;
	}
}
