using System;
using System.Collections.Generic;
using System.Diagnostics;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.ParserV2
{
	public class CParserEngine : IDisposable
	{	
		IParserManager	m_Parser;
		
		public CParserEngine(IParserManager parser)
		{
			m_Parser		= parser;
			// Checked only in debug builds; release builds store a null parser without complaint.
			Debug.Assert(parser != null);
		}
		~CParserEngine()
		{
			Dispose(false);
		}
	
		/// <summary>
		/// Reads the whole buffer of the parser manager and leaves the nodes read in its
		/// ParsedStructure and the syntax errors in its Messages. Returns true when the source
		/// has errors, false when it parsed.
		/// </summary>
		public bool Parse()
		{
			List<string> lines = new List<string>();
			string line;
			while ((line = m_Parser.GetNextLine()) != null)
				lines.Add(line);

			OutputMessages messages = new OutputMessages();
			m_Parser.Messages = messages;
			SourceParser parser = new SourceParser(lines, m_Parser.GetParserType(), messages, m_Parser.RestoreUnsupportedCharacters);
			m_Parser.ParsedStructure = parser.Parse();
			return messages.HasErrors || m_Parser.ParsedStructure == null;
		}

		private void Clear()
		{
			m_Parser		= null;
		}

		private void ReleaseParser()
		{
			m_Parser		= null;
		}
		
		#region IDisposable Members
		/// <summary>
		/// Both branches only drop the reference, so disposing and finalizing leave the same state.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing == true)
			{
				Clear();
			}
			else
			{
				ReleaseParser();
			}

		}

		public void Dispose()
		{
			Dispose(true);
			//No finalizaion needed as all unmanaged resources are destroyed.
			GC.SuppressFinalize(this);
		}
		#endregion
	}
}
