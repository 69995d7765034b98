/*
 * Accumulates generated source text in a StringBuilder, writing one tab per open block before a
 * line when indent is requested. OpenBlock and CloseBlock move that depth, which never drops below
 * zero, and the AppendLine overloads without an indent flag never indent.
 */
using System.Text;

namespace Jalnora.Aldanix.BL.CodeGen
{
	internal class SourceCodeBuilder
	{
		private readonly StringBuilder m_sb;
		private int m_SubBlockCount;

		public SourceCodeBuilder()
		{
			m_sb = new StringBuilder();
			m_SubBlockCount = 0;
		}

		public void OpenBlock()
		{
			m_SubBlockCount += 1;
		}

		public void CloseBlock()
		{
			if (m_SubBlockCount > 0)
				m_SubBlockCount -= 1;
		}

		public void Append(string line, bool indent)
		{
			if (indent)
				Indent();

			m_sb.Append(line);
		}

		public void AppendLine(string line, bool indent)
		{
			Append(line, indent);

			m_sb.AppendLine();
		}

		public void AppendFormat(string format, bool indent, params object[] args)
		{
			if (indent)
				Indent();

			m_sb.AppendFormat(format, args);
		}

		public void AppendLine(string line)
		{
			m_sb.AppendLine(line);
		}

		public void AppendLine()
		{
			m_sb.AppendLine();
		}

		public override string ToString()
		{
			return m_sb.ToString();
		}

		public void Indent()
		{
			for (int i = 0; i < m_SubBlockCount; i++)
			{
				m_sb.Append("\t");
			}
		}
	}
}
