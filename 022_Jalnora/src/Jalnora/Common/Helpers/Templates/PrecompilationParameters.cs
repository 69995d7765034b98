/*
 * Read-only pair of template path and generator parameters, passed as the state of a background
 * compile work item.
 */
namespace Jalnora.Common.Helpers.Templates
{
	internal class PrecompilationParameters
	{
		public readonly string Template;
		public readonly Generator.GeneratorParameters Parameters;

		public PrecompilationParameters(string template, Generator.GeneratorParameters parameters)
		{
			Template = template;
			Parameters = parameters;
		}
	}
}
