/*
 * Replaces Console.Out for the lifetime of an instance, forwarding each WriteLine(string) to the
 * common output service, and puts the previous writer back on Dispose.
 */
using System;
using System.IO;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Packages.GAM.Helpers
{
	internal class StandardOutputReader : IDisposable
	{
		#region Members
		private Stream m_Stream;
		private StreamWriter m_Writer;
		private TextWriter m_OldStdWriter;
		#endregion

		#region Public methods

		public StandardOutputReader()
		{
			m_Stream = new MemoryStream();
			m_Writer = new OutputWriter(m_Stream);
			m_OldStdWriter = Console.Out;
			Console.SetOut(m_Writer);
		}

		#endregion

		#region IDisposable Members

		public void Dispose()
		{
			// Restore the old writer before closing ours so later console writes don't reach a
			// closed stream.
			if (m_OldStdWriter != null)
				Console.SetOut(m_OldStdWriter);
			if (m_Writer != null)
				m_Writer.Close();
			if (m_Stream != null)
				m_Stream.Close();
		}

		#endregion

		private class OutputWriter : StreamWriter
		{
			public OutputWriter(Stream stream) : base(stream)
			{
			}

			public override void WriteLine(string value)
			{
				CommonServices.Output.AddLine(value);
			}
		}
	}
}
