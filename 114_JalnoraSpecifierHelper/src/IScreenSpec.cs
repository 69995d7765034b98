/*
 * Declares a screen specification with a validity check, an initialization step and line-by-line
 * output.
 */
namespace Jalnora.Specifier.Helper
{
    public interface IScreenSpec
    {
        bool IsValidForSpec();

        void InitSpec();

        string NextLine();
    }
}
