/*
 * HTML span tags that highlight enclosed text with a SpringGreen background.
 */
namespace Jalnora.Wiki.UI.Common.Diff
{
    class Added
    {
        public static string BeginTag = @"<span style=""background: SpringGreen"">";
        public static string EndTag = "</span>";
    }
}
