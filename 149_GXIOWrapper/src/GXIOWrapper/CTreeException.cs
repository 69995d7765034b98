/*
 * Exception for c-tree I/O failures that holds either a numeric IO code or a string message code
 * and puts the one that is set at the front of ToString. Code exposes only the numeric code, which
 * is 0 unless the ioCode constructor was used.
 */
using System;
using System.Text;
using Jalnora.Common.Diagnostics;
namespace GXIOWrapper
{
	public class CTreeException : GxException, IDisposable
	{
		public CTreeException(string message, int ioCode) : base(message)
		{
			this.m_MessageCode = null;
			this.m_IOCode = ioCode;
		}
		public CTreeException(string message, string messageCode) : base(message)
		{
			this.m_MessageCode = messageCode;
			this.m_IOCode = 0;
		}
		public CTreeException(string message) : base(message)
		{
			this.m_MessageCode = null;
			this.m_IOCode = 0;
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder("Error: ");
			// A message code wins over the IO code; for example IO code 12 with no message code
			// gives "Error: 12", two spaces, a newline, then the base text.
			if (this.m_MessageCode != null)
			{
				text.Append(this.m_MessageCode);
			}
			else
			{
				text.Append(this.m_IOCode);
			}
			text.AppendFormat("  \n{0}", base.ToString());
			return text.ToString();
		}
		public int Code
		{
			get { return this.m_IOCode; }
		}

		protected virtual void Dispose(bool disposing)
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
		private string m_MessageCode;
		private int m_IOCode;
	}
}
