using System.Text;
using Jalnora.TemplateEngine.yyParser;

namespace Jalnora.TemplateEngine
{
	/// <summary>
	/// Splits a template's text into its parts: plain text, code blocks &lt;% ... %&gt;, values
	/// &lt;%= ... %&gt;, directives &lt;%@ Kind ... %&gt; and sub-template calls
	/// &lt;%[ Name Property="value" ... ]%&gt;. A block with no end is an error token holding the
	/// rest of the text. Line is the line where the current token starts.
	/// </summary>
	public class Tokenizer : yyInput
	{
		public const int Text = 1;
		public const int Code = 2;
		public const int Expression = 3;
		public const int Directive = 4;
		public const int CallSubTemplate = 5;
		public const int Error = 6;

		private readonly string m_Source;
		private int m_Position;
		private int m_NextLine = 1;
		private int m_Token;
		private string m_Value;

		public Tokenizer(string source)
		{
			m_Source = source ?? string.Empty;
		}

		public int Line { get; private set; }

		public bool advance()
		{
			if (m_Position >= m_Source.Length)
				return false;

			Line = m_NextLine;
			int start = m_Source.IndexOf("<%", m_Position);
			if (start != m_Position)
			{
				int end = start == -1 ? m_Source.Length : start;
				Set(Text, m_Source.Substring(m_Position, end - m_Position), end);
				return true;
			}

			int bodyStart = m_Position + 2;
			int kind = Code;
			string close = "%>";
			if (bodyStart < m_Source.Length)
			{
				switch (m_Source[bodyStart])
				{
					case '=': kind = Expression; bodyStart++; break;
					case '@': kind = Directive; bodyStart++; break;
					case '[': kind = CallSubTemplate; bodyStart++; close = "]%>"; break;
				}
			}

			int closeAt = m_Source.IndexOf(close, bodyStart);
			if (closeAt == -1)
			{
				Set(Error, m_Source.Substring(m_Position), m_Source.Length);
				return true;
			}
			Set(kind, m_Source.Substring(bodyStart, closeAt - bodyStart), closeAt + close.Length);
			return true;
		}

		public int token()
		{
			return m_Token;
		}

		public object value()
		{
			return m_Value;
		}

		private void Set(int token, string value, int next)
		{
			m_Token = token;
			m_Value = value;
			for (int i = m_Position; i < next; i++)
			{
				if (m_Source[i] == '\n')
					m_NextLine++;
			}
			m_Position = next;
		}
	}

	/// <summary>
	/// The syntax errors of the last template parsed.
	/// </summary>
	public static class Report
	{
		private static readonly StringBuilder ms_Errors = new StringBuilder();

		public static string ErrorsString
		{
			get { return ms_Errors.ToString(); }
		}

		internal static void Reset()
		{
			ms_Errors.Length = 0;
		}

		internal static void Error(string file, int line, string message)
		{
			ms_Errors.AppendFormat("{0}({1},1): error DKT1: {2}\n", file, line, message);
		}
	}
}
