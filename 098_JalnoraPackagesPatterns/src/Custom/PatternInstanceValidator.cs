using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Packages.Patterns.Objects;
namespace Jalnora.Packages.Patterns.Custom
{
	/// <summary>
	/// This is the base class for all pattern instance validations. The inherited classes should implement the 
	/// IPatternInstanceValidator interface to produce messages that are displayed in the output window when 
	/// saving a pattern instance.
	/// </summary>
	public abstract class PatternInstanceValidator : IPatternValidator
	{
		/// <summary>
		/// Validates the pattern instance. Descendant classes should override this method to implement 
		/// their own validation.
		/// </summary>
		/// <param name="instance">The pattern instance being saved.</param>
		/// <param name="output">The output messages used to display messages in the Output window.</param>
		/// <returns>Returns a value indicating whether the pattern instance passes the validation.</returns>
		public virtual bool Validate(PatternInstance instance, OutputMessages output)
		{
			// The default accepts every instance and writes no messages.
			return true;
		}

		/// <summary>
		/// Explicit interface implementation casts to PatternInstance, so registering this
		/// validator for a non-instance pattern object throws an InvalidCastException.
		/// </summary>
		bool IPatternValidator.Validate(PatternBase patternObj, OutputMessages output)
		{
			return Validate((PatternInstance)patternObj, output);
		}

		/// <summary>
		/// Returns the position of the instance part, if its position is stored in a different part.
		/// </summary>
		/// <param name="element">The pattern element.</param>
		/// <param name="attributeName">The attribute in question.</param>
		/// <returns>The part whose SourcePosition lists the error location.</returns>
		public virtual KBObjectPart GetPositionPart(PatternInstanceElement element, string attributeName)
		{
			// By default error positions refer to the element's own instance part, whatever the
			// attribute name.
			return element.InstancePart;
		}
	}
}
