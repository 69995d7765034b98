using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace CaldaTro.Common.Objects.Themes.Helpers
{
	/// <summary>
	/// Reads CSS into style classes by selector: each rule's declarations ("name: value") go to
	/// every selector of the rule, and a later rule for the same selector adds to or replaces its
	/// declarations. Comments are skipped; at-rules keep their "@..." name.
	/// </summary>
	public class CssParser
	{
		/// <summary>
		/// A selector and its declarations; Processed marks a class already imported into a theme.
		/// </summary>
		public class StyleClass
		{
			public StyleClass(string name)
			{
				Name = name;
				Attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			}

			public string Name { get; private set; }
			public Dictionary<string, string> Attributes { get; private set; }
			public bool Processed { get; set; }
		}

		static readonly Regex s_Comments = new Regex(@"/\*.*?\*/", RegexOptions.Singleline);
		static readonly Regex s_Rule = new Regex(@"([^{}]+)\{([^{}]*)\}", RegexOptions.Singleline);

		readonly Dictionary<string, StyleClass> m_Styles = new Dictionary<string, StyleClass>(StringComparer.OrdinalIgnoreCase);

		public Dictionary<string, StyleClass> Styles
		{
			get { return m_Styles; }
		}

		public void AddStyleSheet(string path)
		{
			FillStyleClass(File.ReadAllText(path));
		}

		public void FillStyleClass(string css)
		{
			string text = s_Comments.Replace(css ?? string.Empty, string.Empty);
			foreach (Match rule in s_Rule.Matches(text))
			{
				string declarations = rule.Groups[2].Value;
				foreach (string selector in rule.Groups[1].Value.Split(','))
				{
					string name = selector.Trim();
					if (name.Length == 0)
						continue;
					StyleClass style;
					if (!m_Styles.TryGetValue(name, out style))
					{
						style = new StyleClass(name);
						m_Styles.Add(name, style);
					}
					AddDeclarations(style, declarations);
				}
			}
		}

		static void AddDeclarations(StyleClass style, string declarations)
		{
			foreach (string declaration in declarations.Split(';'))
			{
				int colon = declaration.IndexOf(':');
				if (colon <= 0)
					continue;
				string name = declaration.Substring(0, colon).Trim();
				string value = declaration.Substring(colon + 1).Trim();
				if (name.Length > 0)
					style.Attributes[name] = value;
			}
		}
	}
}
