using System;
using Jalnora.Architecture.Common.Services;
using System.Text.RegularExpressions;

namespace Jalnora.Packages.FullTextSearch
{
	public class HTMLAnalyzer : IContentAnalyzer
	{
		public void ProcessContent(IndexableContent content)
		{
			string html = content.Content;
			if (!String.IsNullOrEmpty(html))
			{
				//remove carriage returns line feeds
				html = (new Regex(@"(\r\n|\n|\r)")).Replace(html, "");

				//remove HTML special characters
				html = (new Regex("&nbsp.", RegexOptions.IgnoreCase)).Replace(html, " "); //No Break space

				//Replace <br> tags with "\n" (a \r is automatically missed by regex later)
				html = (new Regex(@"<br>", RegexOptions.IgnoreCase)).Replace(html, "\n\r");
				//Replace "<P ...>" tags with "\n" (a \r is automatically missed by regex later)
				html = (new Regex("<P[^>]*>", RegexOptions.IgnoreCase)).Replace(html, "\n\r");
				//Replace "</P ...>" tags with "" (old tag usage thing...)
				html = (new Regex("</P[^>]*>", RegexOptions.IgnoreCase)).Replace(html, "");

				//Remove all remaining <> tags
				html = (new Regex(@"<[^>]*>", RegexOptions.IgnoreCase)).Replace(html, " ");
				//remove special HTML entities &something;
				html = (new Regex("&#?[a-z0-9]+;", RegexOptions.IgnoreCase)).Replace(html, "");

				// These patterns are matched as literal .NET regex text, not as editor commands.
				html = (new Regex(@"%s/ *$//", RegexOptions.IgnoreCase)).Replace(html, "");
				html = (new Regex("s/^$/d", RegexOptions.IgnoreCase)).Replace(html, "");
				html = (new Regex(@"s/^[ \t]*$/d", RegexOptions.IgnoreCase)).Replace(html, "");

				//Remove remaining new line and carriage return characters from the start and end of the final HTML
				html = html.Trim('\n', '\r', '\0');
				content.Content = html;
			}
		}
	}
}
