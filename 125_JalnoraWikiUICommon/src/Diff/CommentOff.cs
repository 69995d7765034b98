/*
 * HTML span tags that render enclosed text struck through in red.
 */
namespace Jalnora.Wiki.UI.Common.Diff
{
    class CommentOff
    {
        public static string BeginTag = @"<span style=""text-decoration: line-through; color: red"">";
        public static string EndTag = "</span>";
    }
}
