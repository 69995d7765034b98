/*
 * Builds an XPath string literal from any text. It uses double quotes, single quotes, or a
 * concat() call when the text holds both kinds.
 */
using System;
using System.Text;

namespace Jalnora.Common.Helpers.Xml
{
	public static class XPathUtils
	{
		public static string ToLiteral(string value)
		{
			// If no quotes are present, return the value surrounded by quotes
			if (!value.Contains("\"")) return "\"" + value + "\"";
			if (!value.Contains("'")) return "'" + value + "'";

			StringBuilder output = new StringBuilder();
			output.Append("concat(");
			// For a"b'c the split gives "a" and "b'c", and the output is concat("a", '"', "b'c").
			string[] split = value.Split('"');
			for (int i = 0; i < split.Length; i++)
			{
				bool outputIsNotEmpty = i > 0;
				if (split[i] != string.Empty)
				{
					if (i > 0)
						output.Append(", ");
					output.Append("\"");
					output.Append(split[i]);
					output.Append("\"");
					outputIsNotEmpty = true;
				}
				if (i < split.Length - 1)
				{
					if (outputIsNotEmpty)
						output.Append(", ");
					output.Append("'\"'");
				}
			}
			output.Append(")");
			return output.ToString();
		}
	}
}
