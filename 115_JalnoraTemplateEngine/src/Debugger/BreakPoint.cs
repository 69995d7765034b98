/*
 * Serializable holder for a breakpoint's file name, line, column and condition text; each property
 * reads or writes its backing field directly, with no checks.
 */
using System;

namespace Jalnora.TemplateEngine.Debugger
{
	[Serializable]
	public class BreakPoint
	{

		private string m_fileName;
		private int m_column;
		private int m_line;
		private string m_condition;

		public BreakPoint()
		{
		}

		public string FileName
		{
			get{return m_fileName;}
			set{m_fileName = value;}
		}

		public int Column
		{
			get{return m_column;}
			set{m_column = value;}
		}
		public int Line
		{
			get{return m_line;}
			set{m_line = value;}
		}

		public string Condition
		{
			get{return m_condition;}
			set{m_condition = value;}
		}
		
		
	}
}
