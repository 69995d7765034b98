/*
 * Groups string constants: a dot, three single letters and a bracket pair.
 */
namespace CaldaTro.Common.Interop 
{
	public class ReftypeConstants
	{
		public const string Dot = ".";
		public const string T = "t";
		public const string O = "o";
		public const string I = "i";
		public const string EmptyString = "[]";
	}
}
