using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;

namespace Jalnora.Architecture.UI.Framework.Objects
{
	//This interface represents the document object that will be used entirely by the service to provide capability
	//of dealing in a unified way with editors, instead of dealing directly with the managed object.
	public interface IGxDocument
	{
		/// <summary>
		/// Class is a Guid and Id is an int. Key and QualifiedName give other ways to identify the
		/// document.
		/// </summary>
		Guid Class { get; }
		int Id { get; }
		string Name { get; }
		QualifiedName QualifiedName { get; }
		string Title { get; }
		Icon Icon { get; }
		EntityKey Key { get; }
		string Uri { get; }

		KBObject Object { get; }

		ICollection<IGxDocumentPart> GetDocumentParts();
		IGxDocumentPart GetDocumentPart(Guid partType);

		/// <summary>
		/// BeforeSaveDocument takes cancel arguments, so a handler can stop the save.
		/// </summary>
		event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;
		event EventHandler<DocumentEventArgs> AfterSaveDocument;
		event EventHandler<DocumentEventArgs> DocumentChanged;
		event EventHandler<DocumentEventArgs> DocumentDirtyChanged;
		event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;

		//Indicates if the document is saving the content to a persist location.
		bool IsSaving { get; }
		/// <summary>
		/// Dirty can be set here and on each part. DocumentDirtyChanged reports changes.
		/// </summary>
		bool Dirty { get; set; }
		bool Save();
	}
}
