/*
 * Feeds CommandByLineTokenizer the tokens of two rows and checks that each GetNextLine call
 * replays one row, ending with the FINISSN terminator. LineTokens records each replayed token id
 * in its Line list. Term is a minimal term that PutFunction and GetFunctionArgument grow into a
 * chain of cells.
 */
using System.Collections.Generic;
using CaldaTro.Common.Interop;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Language.ComponentModel;
using Xunit;

namespace Jalnora.Language.Tests
{
	// The tokenizer that gives a source back one command line at a time (106's WorkWithDevices Prolog facts).
	public class CommandByLineTokenizerTests
	{
		/// <summary>
		/// Each line read back ends its statement with the terminator token, the last line too.
		/// </summary>
		[Fact]
		public void EveryLineEndsItsStatementTheLastToo()
		{
			// Each SetToken call is one token, with its row and column: row 0 and row 1 each hold
			// msg followed by a string.
			LineTokens tokenizer = new LineTokens();
			tokenizer.SetToken((int)TokensIds.DTMSG, 0, 1, "msg", 0);
			tokenizer.SetToken((int)TokensIds.STRING_CONST, 0, 5, "'One'", 0);
			tokenizer.SetToken((int)TokensIds.DTMSG, 1, 1, "msg", 0);
			tokenizer.SetToken((int)TokensIds.STRING_CONST, 1, 5, "'Two'", 0);

			int errorRow = 0, errorChar = 0;
			// errorRow and errorChar go in by reference for GetNextLine to set on a parse error.
			Assert.Equal(CommandByLineTokenizer.PARSE_LINE_SUCCESS, tokenizer.GetNextLine(new Term(), ref errorRow, ref errorChar));
			Assert.Equal(new[] { (int)TokensIds.DTMSG, (int)TokensIds.STRING_CONST, (int)TokensIds.FINISSN }, tokenizer.Line);

			// Line is cleared between calls, so the second assert sees only the second row's
			// tokens.
			tokenizer.Line.Clear();
			Assert.Equal(CommandByLineTokenizer.PARSE_LINE_SUCCESS, tokenizer.GetNextLine(new Term(), ref errorRow, ref errorChar));
			Assert.Equal(new[] { (int)TokensIds.DTMSG, (int)TokensIds.STRING_CONST, (int)TokensIds.FINISSN }, tokenizer.Line);
		}

		/// <summary>Records the tokens each line replays, each as one list cell.</summary>
		class LineTokens : CommandByLineTokenizer
		{
			public readonly List<int> Line = new List<int>();

			public LineTokens() : base(new ParserInfo(ParserType.Source), false) { }

			/// <summary>
			/// Each token adds a "." cell with two arguments at LocStr and moves LocStr to the
			/// second argument, building a list whose tail receives the next token; without the
			/// move, each token would overwrite the same cell.
			/// </summary>
			protected override bool PutToken(int token, int rowPos, int charPos, string text, int id)
			{
				Line.Add(token);
				LocStr.PutFunction(".", 2);
				LocStr = LocStr.GetFunctionArgument(2);
				return true;
			}
		}

		class Term : IReftypeStructureWrapper
		{
			Term[] m_Arguments;

			public bool PutAtom(string value) { return true; }
			public bool PutInt(int value) { return true; }
			public bool PutText(string value) { return true; }
			public bool PutFunction(string value, int argumentCount)
			{
				// Fresh argument terms are made on every call, so a cell reused by PutFunction
				// loses what it held.
				m_Arguments = new Term[argumentCount];
				for (int i = 0; i < argumentCount; i++)
					m_Arguments[i] = new Term();
				return true;
			}
			/// <summary>
			/// Arguments are numbered from 1: argIndex 2 gives m_Arguments[1].
			/// </summary>
			public IReftypeStructureWrapper GetFunctionArgument(int argIndex) { return m_Arguments[argIndex - 1]; }
			public string ToPrologString() { return null; }
		}
	}
}
