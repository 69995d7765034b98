/*
 * Declares a single method through which an implementer returns, typed as object, the value used
 * in comparisons.
 */
namespace Jalnora.Common.Language.Parser.Validators
{
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.ComponentModel;

	internal interface IValueRangeValue
	{
		object GetValueToCompare();
	}
}
