using System;
using CaldaTro.Common.Parts.WebForm;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// An editor that holds several forms of one object (a web form with layout forms in it): it creates,
	/// selects and converts its forms, and tells whether a control name is taken. The layout editor finds
	/// it as its site (LayoutEditorContext.MultiFormEditor) and the web layout editor forwards to it.
	/// </summary>
	public interface IMultiFormEditor
	{
		/// <summary>
		/// Creates a form of the handler's kind and returns its id (0 when none was created).
		/// </summary>
		int CreateForm(IMultiFormHandler handler);
		void Select(int formId);
		bool ControlNameExists(string lowercaseName, Boolean ignoreCurrent);
		void SetAsRootForm();
		void AddRootForm(IMultiFormHandler handler);
		void ConvertTo(IMultiFormHandler handler);
		bool IsRootForm { get; }
	}
}
