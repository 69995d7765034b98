using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Packages.Patterns.UI.Editor
{
	/// <summary>
	/// The editor helper a pattern gives for one of its objects: its settings editor helper for its
	/// settings, its instance editor helper for an instance; null when the pattern gives none.
	/// </summary>
	public static class CustomEditorHelper
	{
		public static IPatternEditorHelper HelperFor(PatternBase pattern)
		{
			if (pattern == null || pattern.Definition == null || pattern.Definition.PatternImplementation == null)
				return null;

			if (pattern is PatternSettings)
				return pattern.Definition.PatternImplementation.GetSettingsEditorHelper();

			return pattern.Definition.PatternImplementation.GetInstanceEditorHelper();
		}
	}
}
