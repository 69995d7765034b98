/*
 * Orders message kinds from Off through Error, Warning and Information, with Info as an alias
 * holding Information's value; the non-severity kinds follow it.
 */
namespace Jalnora.Common.Diagnostics
{
    public enum MessageLevel
    {
        Off,
        Error,
        Warning,
        Information,
        Info = Information,
        // Detail shown only at the most verbose output level (TraceLevel.Verbose).
        Debug,
        // Plain output: results the user asked for (not a diagnostic).
        Out,
        // A line to be noticed (the server console's listener writes it as a plain line).
        Highlight
    }
}
