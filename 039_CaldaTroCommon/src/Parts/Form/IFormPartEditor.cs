using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// The editor of a Windows or text form part: it shows a form document, gives back the one
	/// being edited, and tells which form class is selected.
	/// </summary>
	public interface IFormPartEditor
	{
		FormDocument FormDocument { get; }
		FormClass SelectedFormClass { get; }
		void LoadFromDocument(FormDocument document);
		KBObject Object { get; }
		IGxDocument Document { get; }
		/// <summary>
		/// Where the next inserted control goes (the form's point under the caret or the last
		/// click).
		/// </summary>
		Point InsertLocation { get; }
		bool InsertElement(FormElement element);
	}
}
