/*
 * Fills template generator parameters from a pattern instance and one of its elements.
 */
using Jalnora.Common.Helpers.Templates;
using static Jalnora.Common.Helpers.Templates.Generator;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	public interface IPatternTemplateHelper
	{
		void SetParameters(GeneratorParameters parameters, PatternInstance instance, PatternInstanceElement element);
	}
}
