/*
 * Describes one viewable part of a document: identity, icon and underlying KBObjectPart, dirty and
 * visibility state, an editor creation flag, and status and data change events.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	public interface IGxDocumentPart : IViewed
	{
		string Name { get; }
		Guid Type { get; }
		string Description { get; }
		string Uri { get; }
		Icon Icon { get; }
		event StatusChanged PartStatusChanged;
		event PartDataChangedHandler PartDataChanged;
		event EventHandler EditorCreatedEvent;
		bool Dirty { get; set; }
        void CreateDefault();
		/// <summary>
		/// Returns the document this part belongs to.
		/// </summary>
		IGxDocument GetDocument();
		KBObjectPart Part { get; }
		bool Visible { get; }
		bool EditorCreated { get; set; }
	}
}
