/*
 * Parses an event block with ParserManager, reads its non-public WrappedStructure property by
 * reflection, and checks that SerializeToText gives back the exact source, Event header included.
 */
using System.Reflection;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser;
using Xunit;

namespace Jalnora.Language.Tests
{
	public class EventSerializationFindsTests
	{
		[Fact]
		public void AnEventBlockSerializesWithItsHeader()
		{
			ParserManager parser = new ParserManager();
			// The source has no final line end, so the serialized text must not add one.
			string source = "Event Start\r\n\t&Count = 1\r\nEndEvent";
			Assert.True(parser.ParseSource(new ParserInfo(ParserType.Events), parser.GetStringBuffer(source)));
			IParserObjectBase structure = (IParserObjectBase)typeof(ParserManager).GetProperty("WrappedStructure", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(parser, null);

			Assert.Equal(source, structure.SerializeToText(null));
		}
	}
}
