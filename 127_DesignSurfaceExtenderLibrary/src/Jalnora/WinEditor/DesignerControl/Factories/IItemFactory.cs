using System.ComponentModel.Design;
using CaldaTro.Common.Parts.Form;
using CaldaTro.Common.Parts.Form.DOM;

namespace Jalnora.WinEditor.DesignerControl.Factories
{
	/// <summary>
	/// Makes the design controls of a form type from its stored elements, and the stored elements
	/// back from the controls.
	/// </summary>
	public interface IItemFactory
	{
		/// <summary>
		/// The design control (a component of the host) that shows the element, with the element's
		/// properties; null for an element the form type does not show.
		/// </summary>
		IDesignControl CreateControl(IDesignerHost host, FormElement element);

		/// <summary>
		/// A new stored element of the control's kind holding the control's properties.
		/// </summary>
		FormElement CreateElement(IDesignControl control);
	}
}
