/*
 * Writes a small fact file, reads it with Parser.ReadFile, then writes it back and reads it again
 * to check the round trip.
 */
using System.IO;
using CaldaTro.Debugx.SpcParser;
using Xunit;

namespace Jalnora.Tests
{
    public class SpcParserTests
    {
        [Fact]
        public void ReadsFactsAcrossLinesAndSkipsABadOne()
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, new[]
            {
                "level(1,'Main',[a,b]).",
                "",
                "this is no fact.",
                "call(2,'Proc',",
                "   f(x,'y,z')).",
            });

            // The blank line and the line that is not a fact are skipped and the fact split over
            // two lines is joined, which leaves two facts.
            var facts = Parser.ReadFile(path);

            Assert.Equal(2, facts.Count);
            Assert.Equal("level", facts[0].Name);
            Assert.Equal(3, facts[0].Arguments.Count);
            Assert.IsType<FactListArgument>(facts[0].Arguments[2]);
            Assert.Equal("call", facts[1].Name);
            var nested = Assert.IsType<Fact>(facts[1].Arguments[2]);
            Assert.Equal(2, nested.Arguments.Count);
            // The comma inside quotes does not split arguments, so the nested fact has two, and
            // the quotes stay in the value.
            Assert.Equal("'y,z'", ((FactSimpleArgument)nested.Arguments[1]).Value);

            Parser.WriteFile(path, facts);
            Assert.Equal(facts[1].ToString(), Parser.ReadFile(path)[1].ToString());
        }
    }
}
