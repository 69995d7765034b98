/*
 * Event arguments carrying an IGxDocument; the cancel variant adds a Cancel flag, false until a
 * handler sets it, which the code raising the event can check.
 */
using System;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	public class DocumentEventArgs : EventArgs
	{
		private readonly IGxDocument m_Document;

		public DocumentEventArgs(IGxDocument document)
		{
			m_Document = document;
		}

		public IGxDocument Document
		{
			get { return m_Document; }
		}
	}

	public class DocumentCancelEventArgs : DocumentEventArgs
	{
		bool m_Cancel = false;
		public DocumentCancelEventArgs(IGxDocument document)
			: base(document)
		{
		}

		public bool Cancel
		{
			get { return m_Cancel; }
			set { m_Cancel = value; }
		}
	}
}
