/*
 * Wraps a KB object part for its owning document. Name, description and icon come from the part's
 * type descriptor. Without a descriptor, the text of the type GUID serves as name and description,
 * and the icon is null. The Uri nests the part name under the document's Uri. Marking the part
 * dirty also marks the underlying part and the document.
 */
using System;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Core.UI.Documents
{
	/// <summary>
	/// One part of a KB object's document: the part, its name, type and icon.
	/// </summary>
	public class GxDocumentPart : IGxDocumentPart
	{
		private readonly IGxDocument m_Document;
		private readonly KBObjectPart m_Part;
		private bool m_Dirty;

		public GxDocumentPart(IGxDocument document, KBObjectPart part)
		{
			m_Document = document;
			m_Part = part;
		}

		public string Name { get { return m_Part.TypeDescriptor == null ? m_Part.Type.ToString() : m_Part.TypeDescriptor.Name; } }
		public Guid Type { get { return m_Part.Type; } }
		public string Description { get { return m_Part.TypeDescriptor == null ? Name : m_Part.TypeDescriptor.Description; } }
		/// <summary>
		/// Example: a document whose Uri is kb/Obj and a part named Source give kb/Obj/Source.
		/// </summary>
		public string Uri { get { return m_Document.Uri + "/" + Name; } }
		public Icon Icon { get { return m_Part.TypeDescriptor == null ? null : m_Part.TypeDescriptor.Icon; } }
		public KBObjectPart Part { get { return m_Part; } }
		public bool Visible { get { return true; } }
		public bool EditorCreated { get; set; }

		public event StatusChanged PartStatusChanged;
		public event PartDataChangedHandler PartDataChanged;
		public event EventHandler EditorCreatedEvent;

		public bool Dirty
		{
			get { return m_Dirty; }
			// Setting true sets the part's and the document's Dirty flags and raises
			// PartStatusChanged. Setting false clears only this wrapper's flag and leaves the part
			// and the document as they are.
			set
			{
				m_Dirty = value;
				if (value)
				{
					m_Part.Dirty = true;
					m_Document.Dirty = true;
					if (PartStatusChanged != null)
						PartStatusChanged(DocumentStatus.Dirty, this);
				}
			}
		}

		public void CreateDefault()
		{
			m_Part.IsDefault = true;
		}

		public IGxDocument GetDocument()
		{
			return m_Document;
		}

		public object GetData()
		{
			return m_Part;
		}
	}
}
