using System;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	/// <summary>
	/// Provides information about IGxDocumentPart related events.
	/// </summary>
	public class DocumentPartEventArgs : EventArgs
	{
		/// <summary>
		/// The part is fixed once the arguments are constructed.
		/// </summary>
		private readonly IGxDocumentPart m_part;
		public DocumentPartEventArgs(IGxDocumentPart part)
		{
			// A null part is accepted and stored as it is.
			m_part = part;
		}
		public IGxDocumentPart DocumentPart { get { return m_part; } }
	}
}
