using System;

using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Architecture.Common.Collections
{
	/// <summary>
	/// Event arguments for some KBObjectParts events.
	/// </summary>
	public class KBObjectPartEventArgs : EventArgs
	{
		private readonly KBObjectPart m_Part;

		/// <summary>
		/// Initializes a new instance of the <see cref="KBObjectPartEventArgs"/> class.
		/// </summary>
		/// <param name="part">Part instance.</param>
		public KBObjectPartEventArgs(KBObjectPart part)
		{
			// Stored as given; a null part is not rejected.
			m_Part = part;
		}

		/// <summary>
		/// Gets the KBObjectPart instance.
		/// </summary>
		public KBObjectPart Part
		{
			get { return m_Part; }
		}
	}
}
