// Stand-in for the ActiproSoftware.SyntaxEditor view buttons and renderer: toggle buttons shown beside the
// editor's horizontal scroll bar, the event that tells a click on one, and the renderer that paints the
// line-number margin's background. Only the members the debugger's performance window (part 085) calls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public class EditorViewButtonCommand
	{
		public string Name { get; set; }
		public string ToolTipText { get; set; }
		public Image Image { get; set; }
		public bool Checked { get; set; }
	}

	public class EditorViewButtonLink
	{
		internal EditorViewButtonLink(EditorViewButtonCommand command)
		{
			Command = command;
		}

		public EditorViewButtonCommand Command { get; private set; }
	}

	public class EditorViewButtonLinkEventArgs : EventArgs
	{
		public EditorViewButtonLinkEventArgs(EditorViewButtonLink link)
		{
			Link = link;
		}

		public EditorViewButtonLink Link { get; private set; }
	}

	public delegate void EditorViewButtonLinkEventHandler(object sender, EditorViewButtonLinkEventArgs e);

	/// <summary>
	/// The buttons of one side of the scroll bar; each added command shows as a toggle button.
	/// </summary>
	public class EditorViewButtonCollection : IEnumerable<EditorViewButtonCommand>
	{
		readonly List<EditorViewButtonCommand> m_Commands = new List<EditorViewButtonCommand>();
		readonly Action<EditorViewButtonCommand> m_Added;

		internal EditorViewButtonCollection(Action<EditorViewButtonCommand> added)
		{
			m_Added = added;
		}

		public void Add(EditorViewButtonCommand command)
		{
			m_Commands.Add(command);
			m_Added(command);
		}

		public int Count { get { return m_Commands.Count; } }

		public IEnumerator<EditorViewButtonCommand> GetEnumerator() { return m_Commands.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>
	/// Paints the editor's parts; the margin's background is filled with the window colour.
	/// </summary>
	public class VisualStudio2005SyntaxEditorRenderer
	{
		public virtual void DrawLineNumberMarginBackground(PaintEventArgs e, Rectangle bounds, EditorView view)
		{
			e.Graphics.FillRectangle(SystemBrushes.Window, bounds);
		}
	}
}
