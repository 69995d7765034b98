/*
 * Type check passed to ValidateType: an expected type plus a test that decides whether a value is
 * valid.
 */
namespace Jalnora.Architecture.Language.TypeInfo
{
	public interface IParserTypeInfo
	{
		ExpressionType ExpectedType { get; set; }
		bool IsValidValue (object value);
	}
}
