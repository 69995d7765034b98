/*
 * Declares string-based Prolog operations: asserting facts, reporting errors and warnings, and
 * calling goals with backtracking and cut.
 */
namespace Jalnora.Specifier.Helper
{
    public interface IPrologFunctions
    {
        void Assert(string s);

        void SetError(string s);

        void SetWarning(string s);

        string Call(string fact);

        string CallBacktrack();

        void CallCut();
    }
}
