using System;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// Names the document view that became active; null when none is.
	/// </summary>
	public class DocumentViewEventArgs : EventArgs
	{
		public DocumentViewEventArgs(IDocumentView view)
		{
			View = view;
		}

		public IDocumentView View { get; private set; }
	}
}
