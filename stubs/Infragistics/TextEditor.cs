// Stand-in for Infragistics' text editor control (Infragistics.Win.UltraWinEditors.UltraTextEditor) and its
// embeddable editor: only the members the workflow editors call, written from those calls. The control hosts
// a WinForms TextBox, which does the editing.
using System;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>The editor that a control embeds to edit its value.</summary>
	public abstract class EmbeddableEditorBase
	{
	}

	/// <summary>An embeddable editor that edits text in a TextBox.</summary>
	public class EditorWithText : EmbeddableEditorBase
	{
		public EditorWithText(TextBox textBox)
		{
			TextBox = textBox;
		}

		public TextBox TextBox { get; private set; }
	}
}

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A text editor control: its text, selection and key and text events are those of the TextBox it hosts.
	/// </summary>
	public partial class UltraTextEditor : UserControl, System.ComponentModel.ISupportInitialize
	{
		public void BeginInit() { }
		public void EndInit() { }

		private readonly TextBox m_TextBox = new TextBox();
		private readonly EditorWithText m_Editor;

		public UltraTextEditor()
		{
			m_Editor = new EditorWithText(m_TextBox);
			m_TextBox.BorderStyle = BorderStyle.FixedSingle;
			m_TextBox.Dock = DockStyle.Fill;
			Controls.Add(m_TextBox);
			Height = m_TextBox.PreferredHeight;
			m_TextBox.TextChanged += (sender, e) => OnTextChanged(e);
			m_TextBox.KeyDown += (sender, e) => OnKeyDown(e);
			m_TextBox.KeyUp += (sender, e) => OnKeyUp(e);
		}

		/// <summary>The embedded editor; the TextBox it edits with is created with the control.</summary>
		public virtual EmbeddableEditorBase Editor
		{
			get { return m_Editor; }
		}

		/// <summary>True while the text box has the focus.</summary>
		public bool IsInEditMode
		{
			get { return m_TextBox.Focused; }
		}

		public override string Text
		{
			get { return m_TextBox.Text; }
			set { m_TextBox.Text = value; }
		}

		public char PasswordChar
		{
			get { return m_TextBox.PasswordChar; }
			set { m_TextBox.PasswordChar = value; }
		}

		public int SelectionStart
		{
			get { return m_TextBox.SelectionStart; }
			set { m_TextBox.SelectionStart = value; }
		}

		public int SelectionLength
		{
			get { return m_TextBox.SelectionLength; }
			set { m_TextBox.SelectionLength = value; }
		}
	}
}
