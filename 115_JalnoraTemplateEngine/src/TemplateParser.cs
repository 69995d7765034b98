using System.IO;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// Reads a template file into a TemplateObject, part by part as the tokenizer gives them.
	/// Directives are Template, Property, Assembly, Import, Include and SubTemplate, followed by
	/// their attributes (Name="..." ...). parse() answers the number of syntax errors (a block with
	/// no end, an unknown directive), which Report.ErrorsString describes.
	/// </summary>
	public class TemplateParser
	{
		private readonly string m_FullPath;
		private readonly Tokenizer m_Tokenizer;
		private readonly TemplateObject m_Template;

		/// <summary>
		/// Whether the parser traces its steps; kept for its callers, it traces nothing.
		/// </summary>
		public bool yacc_verbose;

		public TemplateParser(string name, string fullPath, Stream input)
		{
			m_FullPath = fullPath;
			using (StreamReader reader = new StreamReader(input, System.Text.Encoding.UTF8, true, 4096, true))
				m_Tokenizer = new Tokenizer(reader.ReadToEnd());
			m_Template = new TemplateObject(name, fullPath, m_Tokenizer);
		}

		public TemplateObject ParserTemplateObject
		{
			get { return m_Template; }
		}

		public int parse()
		{
			Report.Reset();
			int errors = 0;
			while (m_Tokenizer.advance())
			{
				string text = (string)m_Tokenizer.value();
				int line = m_Tokenizer.Line;
				switch (m_Tokenizer.token())
				{
					case Tokenizer.Text:
						m_Template.AddNoCodeItem(text, line);
						break;
					case Tokenizer.Code:
						m_Template.AddCodeItem(text, line);
						break;
					case Tokenizer.Expression:
						m_Template.AddInnerCodeItem(text.Trim(), line);
						break;
					case Tokenizer.CallSubTemplate:
						m_Template.AddCallSubTemplateTemplateItem(text.Trim(), line);
						break;
					case Tokenizer.Directive:
						if (!AddDirective(text.Trim(), line))
						{
							errors++;
							Report.Error(m_FullPath, line, "Unknown directive '" + text.Trim() + "'");
						}
						break;
					default:
						errors++;
						Report.Error(m_FullPath, line, "Block not closed");
						break;
				}
			}
			return errors;
		}

		private bool AddDirective(string text, int line)
		{
			int space = text.IndexOfAny(new char[] { ' ', '\t', '\r', '\n' });
			string kind = space == -1 ? text : text.Substring(0, space);
			string attributes = space == -1 ? string.Empty : text.Substring(space + 1).Trim();
			switch (kind)
			{
				case "Template":
					m_Template.AddCodeTemplateItem(attributes);
					return true;
				case "Property":
					m_Template.AddPropertyItem(attributes);
					return true;
				case "Assembly":
					m_Template.AddAssemblyItem(attributes);
					return true;
				case "Import":
					m_Template.AddImportItem(attributes);
					return true;
				case "Include":
					m_Template.AddIncludeItem(attributes, line);
					return true;
				case "SubTemplate":
					m_Template.AddSubTemplateTemplateItem(attributes, line);
					return true;
				default:
					return false;
			}
		}
	}
}
