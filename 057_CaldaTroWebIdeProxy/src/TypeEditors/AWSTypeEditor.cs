using System.Collections.Generic;

namespace CaldaTro.WebIdeProxy.TypeEditors
{
	/// <summary>
	/// Describes how a property editor appears in the web editor, plus extra settings.
	/// </summary>
	public interface IWebTypeEditor
	{
		// Type editor name
		string Name { get; }

		// How is the editor displayed?
		WebEditorStyle EditorStyle { get; }

		// Additional editor configuration properties
		Dictionary<string, string> Properties { get; }
	}

	/// <summary>
	/// None means no separate editor is shown for the property.
	/// </summary>
	public enum WebEditorStyle
	{
		None,
		Modal,
		DropDown
	}
}
