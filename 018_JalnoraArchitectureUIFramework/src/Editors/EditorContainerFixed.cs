namespace Jalnora.Architecture.UI.Framework.Editors
{
	/// <summary>
	/// Keeps the editor given by the subclass; focus changes are ignored.
	/// </summary>
	public abstract class EditorContainerFixed: EditorContainer
	{
		protected override void OnFocusChanged(object sender)
		{ //keep the same editor because it's fixed
		}
	}
}
