/*
 * Presents a KB object as an editable document: identity properties read straight through to the
 * object, document parts are built on first request and then reused, and a dirty flag tracks
 * unsaved edits. Save writes the object and then clears the flag, which raises the dirty event;
 * IsSaving is true only while the save runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Core.UI.Documents
{
	/// <summary>
	/// The document of a KB object as the editors and the comparer see it: the object and one
	/// document part per object part, in the object's order. Saving writes the object.
	/// </summary>
	public class GxDocument : IGxDocument
	{
		private readonly KBObject m_Object;
		/// <summary>
		/// Null until GetDocumentParts first runs; after that the same list is returned, so parts
		/// the object gains later are not picked up.
		/// </summary>
		private List<IGxDocumentPart> m_Parts;
		private bool m_Dirty;

		public GxDocument(KBObject obj)
		{
			m_Object = obj;
		}

		public Guid Class { get { return m_Object.Type; } }
		public int Id { get { return m_Object.Id; } }
		public string Name { get { return m_Object.Name; } }
		public QualifiedName QualifiedName { get { return m_Object.QualifiedName; } }
		public string Title { get { return m_Object.Name; } }
		public Icon Icon { get { return m_Object.TypeDescriptor == null ? null : m_Object.TypeDescriptor.Icon; } }
		public EntityKey Key { get { return m_Object.Key; } }
		/// <summary>
		/// Falls back to the object's name when the object has no key.
		/// </summary>
		public string Uri { get { return m_Object.Key == null ? m_Object.Name : m_Object.Key.ToString(); } }
		public KBObject Object { get { return m_Object; } }
		public bool IsSaving { get; private set; }

		public ICollection<IGxDocumentPart> GetDocumentParts()
		{
			if (m_Parts == null)
				m_Parts = m_Object.Parts.Cast<KBObjectPart>().Select(part => (IGxDocumentPart)new GxDocumentPart(this, part)).ToList();
			return m_Parts;
		}

		/// <summary>
		/// Null when the object has no part of that type.
		/// </summary>
		public IGxDocumentPart GetDocumentPart(Guid partType)
		{
			return GetDocumentParts().FirstOrDefault(part => part.Type == partType);
		}

		public event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;
		public event EventHandler<DocumentEventArgs> AfterSaveDocument;
		public event EventHandler<DocumentEventArgs> DocumentChanged;
		public event EventHandler<DocumentEventArgs> DocumentDirtyChanged;
		public event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;

		public bool Dirty
		{
			get { return m_Dirty; }
			set
			{
				// Only a real change raises DocumentDirtyChanged, so setting false on a clean
				// document stays silent.
				if (m_Dirty == value)
					return;
				m_Dirty = value;
				if (DocumentDirtyChanged != null)
					DocumentDirtyChanged(this, new DocumentEventArgs(this));
			}
		}

		public bool Save()
		{
			IsSaving = true;
			try
			{
				// If this throws, Dirty keeps its value and the exception reaches the caller,
				// while the finally block still resets IsSaving.
				m_Object.Save();
				Dirty = false;
				return true;
			}
			finally
			{
				IsSaving = false;
			}
		}
	}
}
