/*
 * Holds the integer codes for failure, 0, and success, 1.
 */
namespace Jalnora.Specifier.Helper
{
	public struct PrologResult
	{
		public const int Failure = 0;
		public const int Success = 1;
	}
}
