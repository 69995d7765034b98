/*
 * Loads a pattern element with a factory, and has hooks for the start and end of loading.
 */
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IPatternFragmentLoader
	{
		void Load(PatternInstanceElement elem, IPatternElementFactory factory);

		void OnStartLoading();

		void OnEndLoading();
	}
}
