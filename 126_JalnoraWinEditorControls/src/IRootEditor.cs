/*
 * Contracts for a root editor that hosts child controls and can optionally take a mobile skin.
 */
using System.Windows.Forms;
using CaldaTro.Common.Helpers;


namespace Jalnora.WinEditor.Controls
{
	public interface IRootEditor
	{
		Control GetInsertionPoint();
		bool CanResizeForm { get; }
	}

	public interface IRootEditorWithSkin : IRootEditor
	{
		void SetSkin(MobileSkin skin);
	}
}
