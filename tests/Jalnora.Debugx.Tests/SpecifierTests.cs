using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Debugx.ObjectModel;
using CaldaTro.Debugx.SpcParser;
using CaldaTro.Debugx.Specifier;
using Xunit;

namespace Jalnora.Debugx.Tests
{
	public class SpecifierTests
	{
		/// <summary>
		/// A procedure's specification as the specifier reads it (object information, the main
		/// generator, one source group with an Exit line) gets the debug hooks: the debug variables
		/// and the GxDebug subroutine, written through the fact writer and read back.
		/// </summary>
		[Fact]
		public void TheDebugSpecificationIsWrittenAsFactsAndReadBack()
		{
			List<Fact> facts = new List<Fact>
			{
				Fact.FromString("spec_i([proc,1,'Totals','Totals',0,0,'1.0'])."),
				Fact.FromString("rule_i(0,maingen(15))."),
				Fact.FromString("b_group_i(1,1,0,1)."),
				Fact.FromString("b_line_i(1,1,1,cmd,1,[t('',139,0,0)])."),
			};
			GXKnowledgeBase.Invalidate();
			GXObject program = GXObject.FromFacts(facts);

			GXDebugSpecifier.AddDebugSpecification(program, SpecifierOptions.Full);
			string file = Path.Combine(Path.GetTempPath(), "debugx-" + Guid.NewGuid().ToString("N") + ".spc");
			try
			{
				Parser.WriteFile(file, program.ToFacts());
				List<Fact> read = Parser.ReadFile(file);

				GXKnowledgeBase.Invalidate();
				GXObject back = GXObject.FromFacts(read);
				Assert.Contains("'Gxmessage'", back.Variables.Keys);
				Assert.Contains("'GXDID'", back.Variables.Keys);
				Assert.Contains(back.SourceCodeLines, line => line.CommandType == GXSourceCodeLine.GXCommandType.Sub);
				Assert.True(back.SourceCodeLines.Count > 20);
			}
			finally
			{
				File.Delete(file);
			}
		}

		private static GXObject WrittenAndReadBack(GXObject program)
		{
			string file = Path.Combine(Path.GetTempPath(), "debugx-" + Guid.NewGuid().ToString("N") + ".spc");
			try
			{
				Parser.WriteFile(file, program.ToFacts());
				GXKnowledgeBase.Invalidate();
				return GXObject.FromFacts(Parser.ReadFile(file));
			}
			finally
			{
				File.Delete(file);
			}
		}

		/// <summary>
		/// A numeric variable with decimals keeps its length and decimals when the object is
		/// written and read back.
		/// </summary>
		[Fact]
		public void AVariableKeepsItsLengthAndDecimalsWhenWrittenAndReadBack()
		{
			List<Fact> facts = new List<Fact>
			{
				Fact.FromString("spec_i([proc,1,'Totals','Totals',0,0,'1.0'])."),
				Fact.FromString("attri_i('Total',['Total',int,2,10,'ZZZZZZ9.99',0,'Total','',1])."),
			};
			GXKnowledgeBase.Invalidate();
			GXObject back = WrittenAndReadBack(GXObject.FromFacts(facts));

			Assert.Equal(10, back.Variables["'Total'"].DataType.Length);
			Assert.Equal(2, back.Variables["'Total'"].DataType.Decimals);
		}

		/// <summary>
		/// A Commit line added to a procedure is written as a token fact, so the object reads back
		/// with the line.
		/// </summary>
		[Fact]
		public void AnAddedCommitLineIsReadBackAfterItIsWritten()
		{
			List<Fact> facts = new List<Fact>
			{
				Fact.FromString("spec_i([proc,1,'Totals','Totals',0,0,'1.0'])."),
				Fact.FromString("b_group_i(1,1,0,1)."),
				Fact.FromString("b_line_i(1,1,1,cmd,1,[t('',139,0,0)])."),
			};
			GXKnowledgeBase.Invalidate();
			GXObject program = GXObject.FromFacts(facts);
			GXSourceCodeHelper helper = new GXSourceCodeHelper(program);
			program.SourceCodeLines.Insert(0, helper.SourceCodeLine(program, program.SourceCodeGroups[0], 1, helper.Commit()));

			GXObject back = WrittenAndReadBack(program);

			Assert.Contains(back.SourceCodeLines, line => line.CommandType == GXSourceCodeLine.GXCommandType.Commit);
		}

		/// <summary>
		/// A line read from the specification and then moved (new line number and row) is written
		/// with its new place, so the object reads back with it.
		/// </summary>
		[Fact]
		public void AReadLineThatIsMovedIsWrittenWithItsNewPlace()
		{
			List<Fact> facts = new List<Fact>
			{
				Fact.FromString("spec_i([proc,1,'Totals','Totals',0,0,'1.0'])."),
				Fact.FromString("b_group_i(1,1,0,1)."),
				Fact.FromString("b_line_i(1,1,1,cmd,1,[t('',139,0,0)])."),
			};
			GXKnowledgeBase.Invalidate();
			GXObject program = GXObject.FromFacts(facts);
			program.SourceCodeLines[0].LineNumber = 5;
			program.SourceCodeLines[0].Row = 3;

			GXObject back = WrittenAndReadBack(program);

			GXSourceCodeLine line = Assert.Single(back.SourceCodeLines);
			Assert.Equal(5, line.LineNumber);
			Assert.Equal(3, line.Row);
			Assert.Equal(GXSourceCodeLine.GXCommandType.Exit, line.CommandType);
		}
	}
}
