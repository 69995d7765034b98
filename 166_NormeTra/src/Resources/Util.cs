/*
 * Holds the key under which a caught exception is passed to showerror.aspx.
 */
namespace NormeTra.Resources
{
	public class Util
	{
		public const string GX_EX = "gx_ex";
	}
}
