namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Container whose ActiveEditor override decides the editor; focus changes never replace it.
	/// </summary>
	public abstract class BaseEditorContainerFixed: BaseEditorContainer
	{
		protected override void OnFocusChanged(object sender)
		{ //keep the same editor because it's fixed
		}
	}
}
