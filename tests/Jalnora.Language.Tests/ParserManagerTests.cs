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
