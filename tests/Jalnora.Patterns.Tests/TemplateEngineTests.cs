/*
 * Renders .dkt templates stored next to the test assembly through Generator.GenerateToString,
 * passing values in GeneratorParameters.Properties. Output is compared with carriage returns
 * removed, so the checks hold whatever line endings the template files have. Errors come back in
 * an out list instead of as an exception.
 */
using System.Collections.Generic;
using System.IO;
using Jalnora.Common.Helpers.Templates;
using Xunit;

namespace Jalnora.Patterns.Tests
{
	/// <summary>
	/// Pattern templates are rendered by the core's Generator through the template engine (115).
	/// </summary>
	public class TemplateEngineTests
	{
		private static string TemplatePath(string name)
		{
			// Resolves the path against the test assembly's folder, not the working directory.
			return Path.Combine(Path.GetDirectoryName(typeof(TemplateEngineTests).Assembly.Location), "Templates", name);
		}

		[Fact]
		public void TheGeneratorRendersATemplateWithItsProperties()
		{
			Generator.GeneratorParameters parameters = new Generator.GeneratorParameters();
			parameters.Properties["Who"] = "World";
			parameters.Properties["Times"] = 2;

			List<string> errors;
			string output = Generator.GenerateToString(TemplatePath("Hello.dkt"), parameters, out errors);

			Assert.Empty(errors);
			// Times = 2 yields two indented lines, and Who appears as given and then upper-cased.
			Assert.Equal("Hello World!\n  line 1\n  line 2\nBye WORLD.\n", output.Replace("\r", ""));
		}

		[Fact]
		public void ASubTemplateCalledInABlockAndAfterItRendersBothTimes()
		{
			Generator.GeneratorParameters parameters = new Generator.GeneratorParameters();
			parameters.Properties["Who"] = "World";
			// Part holds a template path, which PartTwice renders once inside a block and once
			// after it.
			parameters.Properties["Part"] = TemplatePath("Part.dkt");

			List<string> errors;
			string output = Generator.GenerateToString(TemplatePath("PartTwice.dkt"), parameters, out errors);

			Assert.Empty(errors);
			Assert.Equal("Part\nPart\n", output.Replace("\r", ""));
		}

		[Fact]
		public void AClientScriptBeforeTheTemplateScriptIsWrittenOut()
		{
			List<string> errors;
			string output = Generator.GenerateToString(TemplatePath("ClientScript.dkt"), new Generator.GeneratorParameters(), out errors);

			Assert.Empty(errors);
			Assert.Equal("<script>var page = 1;</script>\nDONE\n", output.Replace("\r", ""));
		}

		[Fact]
		public void ABlockWithNoEndIsReportedWithItsLine()
		{
			List<string> errors;
			Generator.GenerateToString(TemplatePath("Unclosed.dkt"), new Generator.GeneratorParameters(), out errors);

			string error = Assert.Single(errors);
			Assert.Contains("Unclosed.dkt(2,1): error DKT1: Block not closed", error);
		}
	}
}
