using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// This is the base class for all pattern settings validations. The inherited classes should implement the 
	/// IPatternInstanceValidator interface to produce messages that are displayed in the output window when 
	/// saving a pattern settings.
	/// </summary>
	public abstract class PatternSettingsValidator : IPatternValidator
	{
		/// <summary>
		/// Validates the pattern settings. Descendant classes should override this method to implement 
		/// their own validation.
		/// </summary>
		/// <param name="settings">The pattern settings being saved.</param>
		/// <param name="output">The output messages used to display messages in the Output window.</param>
		/// <returns>Returns a value indicating whether the pattern settings passes the validation.</returns>
		public virtual bool Validate(PatternSettings settings, OutputMessages output)
		{
			// The default accepts every settings object and writes no messages.
			return true;
		}

		/// <summary>
		/// The cast requires a PatternSettings; any other pattern object throws an
		/// InvalidCastException.
		/// </summary>
		bool IPatternValidator.Validate(PatternBase patternObj, OutputMessages output)
		{
			return Validate((PatternSettings)patternObj, output);
		}

		/// <summary>
		/// Returns the position of the settings part, if its position is stored in a different part.
		/// </summary>
		/// <param name="element">The pattern element.</param>
		/// <param name="attributeName">The attribute in question.</param>
		/// <returns>The part whose SourcePosition lists the error location.</returns>
		public virtual KBObjectPart GetPositionPart(PatternInstanceElement element, string attributeName)
		{
			// By default error positions refer to the element's instance part, whatever the
			// attribute name.
			return element.InstancePart;
		}
	}
}
