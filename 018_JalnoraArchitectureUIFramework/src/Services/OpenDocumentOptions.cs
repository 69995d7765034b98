using System;

using Jalnora.Common.Location;

namespace Jalnora.Architecture.UI.Framework.Services
{
	/// <summary>
	/// How a document is opened: the current version of the object or the very version given,
	/// and optionally a part and a position in it to go to.
	/// </summary>
	public class OpenDocumentOptions
	{
		public OpenDocumentOptions()
			: this(false, Guid.Empty, null)
		{
		}

		private OpenDocumentOptions(bool objectVersion, Guid part, IPosition position)
		{
			OpenObjectVersion = objectVersion;
			Part = part;
			Position = position;
		}

		/// <summary>
		/// True to open the version of the object given rather than its current version.
		/// </summary>
		public bool OpenObjectVersion { get; private set; }

		/// <summary>
		/// The part to show; Guid.Empty for the default part.
		/// </summary>
		public Guid Part { get; private set; }

		public IPosition Position { get; private set; }

		/// <summary>
		/// Opens the document without allowing changes.
		/// </summary>
		public bool ReadOnly { get; set; }

		public static OpenDocumentOptions CurrentVersion
		{
			get { return new OpenDocumentOptions(false, Guid.Empty, null); }
		}

		public static OpenDocumentOptions ObjectVersion
		{
			get { return new OpenDocumentOptions(true, Guid.Empty, null); }
		}

		public static OpenDocumentOptions CurrentVersionPart(Guid part, IPosition position)
		{
			return new OpenDocumentOptions(false, part, position);
		}

		public static OpenDocumentOptions ObjectVersionPart(Guid part, IPosition position)
		{
			return new OpenDocumentOptions(true, part, position);
		}
	}
}
