/*
 * Presents one document part as a complete document, exposing it through the document interface so
 * code expecting a whole document can work with it. Identity, title, key and object members return
 * fixed values rather than reading the part. The part passed to the constructor is the only state,
 * and both part accessors hand it back. Saving and dirty tracking do nothing and never raise the
 * declared events.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	public class VarGxDocument : IGxDocument
	{
		/// <summary>
		/// Not null-checked by the constructor, so it may be null when returned from either
		/// accessor.
		/// </summary>
		IGxDocumentPart m_DocPart;

		public VarGxDocument(IGxDocumentPart docPart)
		{
			m_DocPart = docPart;
		}

		#region IGxDocument Members

		public Guid Class
		{
			get { return ObjClass.WorkWithDevices; }
		}

		public int Id
		{
			get { return 0; }
		}

		public string Name
		{
			get { return "VarSDGxDoc"; }
		}

		public QualifiedName QualifiedName
		{
			// Builds a new instance on every read from the constant Name.
			get { return new QualifiedName(Name); }
		}

		public string Title
		{
			get { return "?"; }
		}

		public Icon Icon
		{
			get { return null; }
		}

		public EntityKey Key
		{
			get { return EntityKey.Empty; }
		}

		public string Uri
		{
			get { return String.Empty; }
		}

		public Jalnora.Architecture.Common.Objects.KBObject Object
		{
			get { return null; }
		}

		public ICollection<IGxDocumentPart> GetDocumentParts()
		{
			// Always a one-element array, even when the part is null; adding to this fixed-size
			// collection throws NotSupportedException.
			return new IGxDocumentPart[] { m_DocPart };
		}

		public IGxDocumentPart GetDocumentPart(Guid partType)
		{
			// Only the Variables part type matches; any other Guid yields null, although
			// GetDocumentParts still lists the part.
			if (partType == CaldaTro.Common.PartType.Variables)
				return m_DocPart;
			return null;
		}
		#endregion

		#region Events

		public event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;

		/// <summary>
		/// Returns false only when a handler sets Cancel; with no subscribers, saving proceeds.
		/// </summary>
		private bool OnBeforeSaveDocument()
		{
			if (BeforeSaveDocument != null)
			{
				DocumentCancelEventArgs e = new DocumentCancelEventArgs(this);
				BeforeSaveDocument(this, e);
				return !e.Cancel;
			}
			return true;
		}

		public event EventHandler<DocumentEventArgs> AfterSaveDocument;

		private void OnAfterSaveDocument()
		{
			if (AfterSaveDocument != null)
			{
				AfterSaveDocument(this, new DocumentEventArgs(this));
			}
		}

		public event EventHandler<DocumentEventArgs> DocumentChanged;

		private void OnDocumentChanged()
		{
			if (DocumentChanged != null)
			{
				DocumentChanged(this, new DocumentEventArgs(this));
			}
		}
		public event EventHandler<DocumentEventArgs> DocumentDirtyChanged;

		private void OnDocumentDirtyChanged()
		{
			if (DocumentDirtyChanged != null)
			{
				DocumentDirtyChanged(this, new DocumentEventArgs(this));
			}
		}

		public event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;

		private void OnDocumentPartEditorCreated()
		{
			if (DocumentPartEditorCreated != null)
			{
				DocumentPartEditorCreated(this, new DocumentPartEventArgs(m_DocPart));
			}
		}
		#endregion


		public bool IsSaving
		{
			get { return false; }
		}

		public bool Dirty
		{
			// Setting true has no effect, so later reads still give false.
			get { return false; }
			set { }
		}

		public bool Save()
		{
            // Reports success without touching the part or raising any save event.
            return true;
		}
   }
}
