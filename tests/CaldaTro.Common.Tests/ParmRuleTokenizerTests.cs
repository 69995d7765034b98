/*
 * Drives the non-public ParmRuleTokenizer by reflection, feeding it a token stream built by hand
 * and reading back the rule definitions it collects. The checks show that a parm rule counts where
 * it opens a statement (at the start, or after a line break and blanks) and not after another word
 * on the same line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Xunit;

namespace CaldaTro.Common.Tests
{
	/// <summary>
	/// The tokenizer that collects the parm rules of a rules source.
	/// </summary>
	public class ParmRuleTokenizerTests
	{
		[Fact]
		public void AParmRuleAfterBlanksOrALineBreakIsCollected()
		{
			// " parm;" and "a;\n parm;"
			Assert.Single(Parms(Tok(TokensIds.WS, " "), Tok(TokensIds.WORD, "parm"), Tok(TokensIds.SCOL, ";")));
			Assert.Single(Parms(Tok(TokensIds.WORD, "a"), Tok(TokensIds.SCOL, ";"), Tok(TokensIds.EOL, "\n"),
				Tok(TokensIds.WS, " "), Tok(TokensIds.WORD, "parm"), Tok(TokensIds.SCOL, ";")));
			// "a parm;" starts no rule
			Assert.Empty(Parms(Tok(TokensIds.WORD, "a"), Tok(TokensIds.WS, " "), Tok(TokensIds.WORD, "parm"), Tok(TokensIds.SCOL, ";")));
		}

		static KeyValuePair<TokensIds, string> Tok(TokensIds id, string text) { return new KeyValuePair<TokensIds, string>(id, text); }

		static List<RuleDefinition> Parms(params KeyValuePair<TokensIds, string>[] tokens)
		{
			// The tokenizer type is found by name in RuleDefinition's assembly. The true argument
			// makes a wrong name throw instead of returning null.
			Type type = typeof(RuleDefinition).Assembly.GetType("CaldaTro.Common.Parser.ParmRuleTokenizer", true);
			object tokenizer = Activator.CreateInstance(type, new ParserInfo(ParserType.Unknown));
			foreach (var token in tokens)
				((IParserTokenizer)tokenizer).SetToken((int)token.Key, 1, 1, token.Value, 0);
			// GetDefinition is also reached by reflection, and its result is copied to a list so
			// the asserts can count it.
			return ((IEnumerable<RuleDefinition>)type.GetMethod("GetDefinition").Invoke(tokenizer, null)).ToList();
		}
	}
}
