/*
 * Lets an intellisense item carry a post action chosen from a few parenthesis options.
 */
namespace Jalnora.Architecture.UI.Framework.Language
{
    public interface IIntelliSenseItem
    {
        IntelliSenseAction PostAction { get; set; }
    }

    public enum IntelliSenseAction : int
    {
        /// <summary>
        /// None is 0 and the three parenthesis actions follow as 1, 2 and 3.
        /// </summary>
        None,
        AddParentheses,
        AddParenthesesCursorBetween,
        AddParenthesesCursorBetweenRule,
    }
}
