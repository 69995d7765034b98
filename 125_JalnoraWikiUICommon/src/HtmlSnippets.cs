/*
 * Supplies HTML fragments for images, links, tables and code blocks, as string constants and two
 * builders that return empty structures.
 */
namespace Jalnora.Wiki.UI.Common
{
    public class HtmlSnippets
    {
        public const string Image = "<img/>";
        public const string HyperLink = "<a href='http://'>HyperLink</a>";
        public const string TableStart = "<table class='Table'><tbody>";
        public const string TableEnd = "</tbody></table>";
        public const string TableRowStart = "<tr>";
        public const string TableRowEnd = "</tr>";
        public const string TableCellStart = "<td>";
        public const string TableCellEnd = "</td>";
        public const string FreeStyleGridEnd = "</tr></tbody></table>";
        public const string PreStart = "<pre>";
        public const string PreEnd = "</pre>";
        public const string CodeBlockStart = "<table class='code'><tbody><tr><td>";
        public const string CodeBlockEnd = "</td></tr></tbody></table>";

        /// <summary>
        /// Builds the table by concatenation. Example: Table(2, 3) produces two rows, each with
        /// three empty cells. Zero rows give an empty tbody.
        /// </summary>
        public static string Table(int rows, int columns)
        {
            string html = TableStart;
            for (int r = 0; r < rows; r++)
            {
                html += TableRowStart;
                for (int c = 0; c < columns; c++)
                {
                    html += "<td></td>";
                }
                html += TableRowEnd;
            }
            html += TableEnd;
            return html;
        }

        public static string CodeBlock()
        {
            // The result equals CodeBlockStart followed directly by CodeBlockEnd.
            return "<table class='code'><tbody><tr><td></td></tr></tbody></table>";
        }
    }
}
