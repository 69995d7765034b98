/*
 * Passes a line to Module1.prolog_assert as a temporary ANSI string that is freed after the call.
 */
namespace Jalnora.Interop.Specifier
{
  public class PrologWrapper
  {
    public static unsafe void Assert(string line)
    {
      using (Jalnora.Interop.String2Char str = new Jalnora.Interop.String2Char(line))
      {
        Module1.prolog_assert(str);
      }
    }
  }
}
