/*
 * Declares four child drag handlers over WinForms event arguments; the leave handler takes plain
 * EventArgs, matching DragLeave.
 */
using Jalnora.Common.Properties;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IDragControlDesigner
	{
		void ChildDragEnter(DragEventArgs e);
		void ChildDragOver(DragEventArgs e);
		void ChildDragLeave(System.EventArgs e);
		void ChildDragDrop(DragEventArgs e);
	}
}
