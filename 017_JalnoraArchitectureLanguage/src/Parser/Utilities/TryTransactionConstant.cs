namespace Jalnora.Architecture.Language.Parser.Utilities
{
	/// <summary>
	/// The expected-type bit that asks a string constant to be tried as a transaction name, and
	/// to stay plain text when no transaction has that name.
	/// </summary>
	public static class TryTransactionConstant
	{
		public const long FlagConstant = (long)ExpressionType.ObjectName;
	}
}
