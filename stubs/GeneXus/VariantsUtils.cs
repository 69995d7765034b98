// Stand-in for the GeneXus .NET runtime: the utility members that the Oracle and DB2 variants of the
// security API (160) call and the rest of the stand-in lacks.
namespace GeneXus.Utils
{
	public static partial class StringUtil
	{
		/// <summary>The one-character string for a character code.</summary>
		public static string Chr(int code)
		{
			return ((char)code).ToString();
		}
	}
}
