// Stand-in for the NetRix HTML formatter (Comzept.Genesis.NetRix.WebEditing.Formatting): writes markup one tag
// or text run per line, indented by nesting depth, long text runs wrapped at the maximum line length.
using System;
using System.IO;
using System.Text.RegularExpressions;

namespace Comzept.Genesis.NetRix.WebEditing.Formatting
{
	public class HtmlFormatterOptions
	{
		public HtmlFormatterOptions(char indentChar, int indentSize, int maxLineLength, bool makeXhtml)
		{
			IndentChar = indentChar;
			IndentSize = indentSize;
			MaxLineLength = maxLineLength;
			MakeXhtml = makeXhtml;
		}

		public char IndentChar { get; private set; }
		public int IndentSize { get; private set; }
		public int MaxLineLength { get; private set; }
		public bool MakeXhtml { get; private set; }
	}

	public class HtmlFormatter
	{
		static readonly Regex s_Tokens = new Regex(@"<!--.*?-->|<[^>]*>|[^<]+", RegexOptions.Singleline);
		static readonly string[] s_EmptyElements = { "br", "hr", "img", "input", "meta", "link", "area", "base", "col", "param" };

		/// <summary>
		/// End tags close one level; start tags of non-empty elements open one; an XHTML formatter closes
		/// empty elements ("&lt;br/&gt;") and writes tag names in lower case.
		/// </summary>
		public void Format(string input, TextWriter output, HtmlFormatterOptions options)
		{
			int depth = 0;
			foreach (Match token in s_Tokens.Matches(input ?? string.Empty))
			{
				string text = token.Value;
				if (text.StartsWith("</", StringComparison.Ordinal))
				{
					depth = Math.Max(0, depth - 1);
					WriteLine(output, options, depth, options.MakeXhtml ? text.ToLowerInvariant() : text);
				}
				else if (text.StartsWith("<!", StringComparison.Ordinal) || text.StartsWith("<?", StringComparison.Ordinal))
				{
					WriteLine(output, options, depth, text);
				}
				else if (text.StartsWith("<", StringComparison.Ordinal))
				{
					string name = Regex.Match(text, @"^<\s*([\w:-]+)").Groups[1].Value.ToLowerInvariant();
					bool selfClosed = text.EndsWith("/>", StringComparison.Ordinal);
					bool empty = selfClosed || Array.IndexOf(s_EmptyElements, name) >= 0;
					if (options.MakeXhtml)
					{
						text = Regex.Replace(text, @"^<\s*[\w:-]+", m => m.Value.ToLowerInvariant());
						if (empty && !selfClosed)
							text = text.Substring(0, text.Length - 1).TrimEnd() + " />";
					}
					WriteLine(output, options, depth, text);
					if (!empty)
						depth++;
				}
				else
				{
					string run = Regex.Replace(text, @"\s+", " ").Trim();
					while (run.Length > 0)
					{
						int length = run.Length;
						if (options.MaxLineLength > 0 && length > options.MaxLineLength)
						{
							int cut = run.LastIndexOf(' ', options.MaxLineLength);
							length = cut > 0 ? cut : options.MaxLineLength;
						}
						WriteLine(output, options, depth, run.Substring(0, length));
						run = run.Substring(length).TrimStart();
					}
				}
			}
		}

		static void WriteLine(TextWriter output, HtmlFormatterOptions options, int depth, string text)
		{
			output.Write(new string(options.IndentChar, depth * options.IndentSize));
			output.WriteLine(text);
		}
	}
}
