using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Language.Parser;
using Xunit;

namespace Jalnora.Language.Tests
{
	// The language as the program runs it: a part's source parsed and validated by ParserManager.
	public class ParserManagerTests
	{
		[Fact]
		public void RuleSourceParses()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Rules);

			Assert.True(parser.ParseSource(info, parser.GetStringBuffer("msg('Saved') if &Count > 0;")));
			Assert.False(parser.Output.HasErrors);
		}

		[Fact]
		public void EventSourceParses()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Source);
			string source = "Event Start\r\n\t&Count = 1\r\nEndEvent\r\n";

			Assert.True(parser.ParseSource(info, parser.GetStringBuffer(source)));
			Assert.False(parser.Output.HasErrors);
		}

		/// <summary>
		/// The rules and events a pattern writes into a transaction (105's WorkWith): assignment rules with
		/// their condition inside a [web] section, parm with in: prefixes, an untranslated string and an
		/// event named by two words.
		/// </summary>
		[Fact]
		public void RulesAndEventsThePatternWritesParse()
		{
			ParserManager rules = new ParserManager();
			string ruleSource = "[web]\r\n{\r\nparm(in:&Mode, in:&CustomerId);\r\n\r\nCustomerId = &CustomerId if not &CustomerId.IsEmpty();\r\n"
				+ "noaccept(CustomerId) if not &CustomerId.IsEmpty();\r\nnoprompt(CustomerId);\r\n}\r\n";
			Assert.True(rules.ParseSource(new ParserInfo(ParserType.Rules), rules.GetStringBuffer(ruleSource)));
			Assert.False(rules.Output.HasErrors);

			ParserManager events = new ParserManager();
			string eventSource = "Event Start\r\n\t&TrnContext.FromXml(&WebSession.Get(!\"TrnContext\"))\r\nEndEvent\r\n"
				+ "Event After Trn\r\n\tIf (&Mode = TrnMode.Delete and not &TrnContext.CallerOnDelete)\r\n\t\tReturn\r\n\tEndIf\r\nEndEvent\r\n";
			Assert.True(events.ParseSource(new ParserInfo(ParserType.Events), events.GetStringBuffer(eventSource)));
			Assert.False(events.Output.HasErrors);
		}

		/// <summary>
		/// A source is kept as tokens; their texts give the source back as it was written, with its
		/// blanks, line ends and comments (a pattern finds its generated blocks again by comment
		/// markers), a member call and an untranslated string.
		/// </summary>
		[Fact]
		public void TokensGiveTheSourceBackWithItsBlanksAndComments()
		{
			string source = "/* Generated [Start] */\r\nEvent Start\r\n\t// the context\r\n\t&TrnContext.FromXml(&WebSession.Get(!\"TrnContext\"))\r\n\r\n"
				+ "\tIf (&Mode = TrnMode.Insert)\r\n\t\tViewCustomer.Call(CustomerId, \"\")\r\n\tEndif\r\nEndEvent";
			TextTokens tokens = new TextTokens();

			Assert.True(new ParserManager().Tokenize(tokens, false, new ParserInfo(ParserType.Events), source));
			Assert.Equal(source, tokens.Text.ToString());
		}

		class TextTokens : IParserTokenizer
		{
			public readonly System.Text.StringBuilder Text = new System.Text.StringBuilder();
			public void SetContextProperty(string name, object value) { }
			public bool NormalizeText { get { return false; } }
			public bool SupportsRedundancy { get { return false; } }
			public bool SetToken(int nToken, int nRow, int nCol, string sText = null, int nId = 0)
			{
				Text.Append(sText);
				return true;
			}
		}

		[Fact]
		public void MalformedSourceReportsItsError()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Rules);

			Assert.False(parser.ParseSource(info, parser.GetStringBuffer("msg('Saved' if &Count > ;")));
			Assert.True(parser.Output.HasErrors);
			Assert.Contains(parser.Output, m => m.Text.Contains("SRC0054") && m.Text.Contains("if"));
		}

		[Fact]
		public void AValidSourceParsedAfterAMalformedOneParses()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Rules);

			Assert.False(parser.ParseSource(info, parser.GetStringBuffer("msg('Saved' if &Count > ;")));
			Assert.True(parser.ParseSource(info, parser.GetStringBuffer("msg('Saved') if &Count > 0;")));
			Assert.False(parser.Output.HasErrors);
		}

		[Fact]
		public void EventsSourceKeepsCodeInsideEvents()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Events);

			Assert.False(parser.ParseSource(info, parser.GetStringBuffer("&Count = 1\r\nEvent Start\r\nEndEvent\r\n")));
			Assert.Contains(parser.Output, m => m.Text.Contains("SRC0086"));
		}

		[Fact]
		public void UnclosedBlockIsReported()
		{
			ParserManager parser = new ParserManager();
			ParserInfo info = new ParserInfo(ParserType.Source);

			Assert.False(parser.ParseSource(info, parser.GetStringBuffer("if &Count > 0\r\n\t&Count = 0\r\n")));
			Assert.Contains(parser.Output, m => m.Text.Contains("SRC0057"));
		}
	}
}
