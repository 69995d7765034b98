using System;
using System.Diagnostics;
using Jalnora.Architecture.Language.Parser;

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
