using System;

namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Forwards to an inner editor that can change. GetEditor answers from whichever inner editor
	/// is active at the time.
	/// </summary>
	public interface IEditorDelegator : IEditorDelegatorChild
    {
		//Returns the editor interested from the active delegated editor
		object GetEditor(Type interfaceRequired);

        //Fired when the delegated editor has changed
        event EventHandler EditorSelectionChanged;     
	}

	public interface IEditorDelegatorChild
	{
		//Fired when the editor it delegates changes it's focus status
		event EventHandler EditorFocusChanged;
	}
}
