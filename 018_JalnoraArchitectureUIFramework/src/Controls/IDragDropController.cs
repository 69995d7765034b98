/*
 * Four methods whose signatures match the WinForms drag event delegates, so they can be subscribed
 * to a control's events directly.
 */
using System;
using System.Windows.Forms;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IDragDropController
	{
		void DragEnter(object sender, DragEventArgs e);
		void DragLeave(object sender, EventArgs e);
		void DragOver(object sender, DragEventArgs e);
		void DragDrop(object sender, DragEventArgs e);
	}
}
