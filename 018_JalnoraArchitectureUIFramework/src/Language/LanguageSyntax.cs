/*
 * Models a language's lexical syntax as states that hold groups of patterns, each group tied to a
 * token key and a pattern type, with lookups by key.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.UI.Framework.Language
{
    /// <summary>
    /// Explicit and Regex are 0 and 1; Expression and Keyword are 1000 and 1001.
    /// </summary>
    public enum LexicalPatternType
    {
        Explicit,
        Regex,
		// Names the callers also use (values of their own).
		Expression = 1000,
		Keyword = 1001,
	}

    public interface ILexicalPattern
    {
        string Pattern { get; }
    }

    /// <summary>
    /// A group is a collection of patterns and also takes a raw pattern string through Add(string).
    /// </summary>
    public interface ILexicalPatternGroup : ICollection<ILexicalPattern>
    {
        string Key { get; }

        string TokenKey { get; }

        LexicalPatternType PatternType { get; }

        void Add(string pattern);
    }

    public interface ILexicalState
    {
        string Key { get; }
        IEnumerable<ILexicalPatternGroup> LexicalPatternGroups { get; }

        /// <summary>
        /// Finds one of this state's pattern groups by key.
        /// </summary>
        ILexicalPatternGroup GetLexicalStateGroup(string key);
    }

    public interface ILanguageSyntax
    {
        ILexicalState DefaultState { get; }
        IEnumerable<ILexicalState> LexicalStates { get; }

        ILexicalState GetLexicalState(string key);
    }
}
