using System.Drawing;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using CaldaTro.Common.Parts.Form.DOM;

namespace CaldaTro.Common.Parts.Form
{
	/// <summary>
	/// The win form designer as its part and its control inserters see it: the object and
	/// document edited, the form class shown, where new controls go, and the form document it
	/// loads from and hands back to the part.
	/// </summary>
	public interface IFormPartEditor
	{
		KBObject Object { get; }
		IGxDocument Document { get; }
		FormClass SelectedFormClass { get; }
		Point InsertLocation { get; }
		FormDocument FormDocument { get; }

		bool InsertElement(FormElement element);
		void LoadFromDocument(FormDocument document);
	}
}
