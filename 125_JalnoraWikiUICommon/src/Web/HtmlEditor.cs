// The wiki's HTML editing surface (the Design tab of EditorView), written from its callers: a plain text box
// over the page body's HTML. The body (Document.GetBody()) reads and writes the box's text; a text range is a
// span of that text around the caret. There is no visual (WYSIWYG) rendering and no element selection: the
// surface edits the HTML as text.
using System;
using System.Drawing;
using System.Windows.Forms;
using Comzept.Genesis.NetRix.ComInterop.Interop;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;

namespace Jalnora.Editors.Common.Web
{
	public class HtmlEditor : TextBox
	{
		readonly EditorDocument m_Document;
		IHTMLEditDesigner m_EditDesigner;
		int m_Zoom = 1;
		float m_BaseFontSize;

		public HtmlEditor()
		{
			Multiline = true;
			AcceptsReturn = true;
			AcceptsTab = true;
			ScrollBars = ScrollBars.Both;
			AllowDrop = true;
			m_BaseFontSize = Font.Size;
			m_Document = new EditorDocument(this);
		}

		public event EventHandler ReadyStateComplete;
		public event EventHandler ContentChanged;
		public event MouseEventHandler ShowContextMenu;

		/// <summary>Id of the element last clicked; this surface selects no elements.</summary>
		public string ClickedElementId { get; set; }

		public IHTMLDocument2 Document
		{
			get { return m_Document; }
		}

		public int SelectedCount
		{
			get { return 0; }
		}

		public IHTMLElement SelectedItem(int index)
		{
			throw new ArgumentOutOfRangeException("index");
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (ReadyStateComplete != null)
				ReadyStateComplete(this, EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ContentChanged != null)
				ContentChanged(this, EventArgs.Empty);
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);
			if (mevent.Button == MouseButtons.Right && ShowContextMenu != null)
				ShowContextMenu(this, mevent);
		}

		const int DISPID_EVMETH_ONKEYDOWN = -602;
		const int DISPID_EVMETH_ONKEYUP = -603;

		/// <summary>The edit designer is asked before each key (0 consumes it) and told after it.</summary>
		public void SetEditDesigner(IHTMLEditDesigner designer)
		{
			m_EditDesigner = designer;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (m_EditDesigner != null && m_EditDesigner.PreHandleEvent(DISPID_EVMETH_ONKEYDOWN, new KeyEvent(e.KeyValue)) == 0)
			{
				e.Handled = e.SuppressKeyPress = true;
				return;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (m_EditDesigner != null && m_EditDesigner.PreHandleEvent(DISPID_EVMETH_ONKEYUP, new KeyEvent(e.KeyValue)) == 0)
			{
				e.Handled = true;
				return;
			}
			base.OnKeyUp(e);
			if (m_EditDesigner != null)
				m_EditDesigner.PostEditorEventNotify(DISPID_EVMETH_ONKEYUP, new KeyEvent(e.KeyValue));
		}

		/// <summary>The theme's style sheet applies to a rendered page; the text surface shows the HTML as is.</summary>
		public void SetThemeCss(string cssFile)
		{
		}

		public void SetInnerHtml(string html)
		{
			Text = html;
		}

		public void Zoom(int zoom)
		{
			if (zoom < 1 || zoom == m_Zoom)
				return;
			m_Zoom = zoom;
			Font = new Font(Font.FontFamily, m_BaseFontSize * zoom);
		}

		public string GetFontName()
		{
			return Font.Name;
		}

		public int GetFontSize()
		{
			return (int)Font.Size;
		}

		public bool GetCaretLocation(out Point location)
		{
			location = GetPositionFromCharIndex(SelectionStart);
			return IsHandleCreated;
		}

		/// <summary>An empty range at the caret.</summary>
		public IHTMLTxtRange GetTextRange()
		{
			return new TextRange(this, SelectionStart, SelectionStart);
		}

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey == CommandKeys.Core.Copy)
				Copy();
			else if (cmdKey == CommandKeys.Core.Cut)
				Cut();
			else if (cmdKey == CommandKeys.Core.Paste)
				Paste();
			else if (cmdKey == CommandKeys.Core.Undo)
				Undo();
			else
				return false;
			return true;
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus state)
		{
			if (cmdKey == CommandKeys.Core.Copy || cmdKey == CommandKeys.Core.Cut)
				state.Enable(SelectionLength > 0);
			else if (cmdKey == CommandKeys.Core.Paste)
				state.Enable(Clipboard.ContainsText());
			else if (cmdKey == CommandKeys.Core.Undo)
				state.Enable(CanUndo);
			else
				return false;
			return true;
		}

		class KeyEvent : IHTMLEventObj
		{
			readonly int m_KeyCode;

			public KeyEvent(int keyCode)
			{
				m_KeyCode = keyCode;
			}

			public int keyCode
			{
				get { return m_KeyCode; }
			}
		}

		/// <summary>A span [start, end) of the editor's text.</summary>
		class TextRange : IHTMLTxtRange
		{
			readonly HtmlEditor m_Editor;
			int m_Start;
			int m_End;

			public TextRange(HtmlEditor editor, int start, int end)
			{
				m_Editor = editor;
				m_Start = start;
				m_End = end;
			}

			public string GetText()
			{
				return m_Editor.Text.Substring(m_Start, m_End - m_Start);
			}

			public void SetText(string text)
			{
				m_Editor.Text = m_Editor.Text.Substring(0, m_Start) + text + m_Editor.Text.Substring(m_End);
				m_End = m_Start + text.Length;
				m_Start = m_End;
				m_Editor.SelectionStart = m_End;
				m_Editor.SelectionLength = 0;
			}

			/// <summary>Moves the start by count characters ("character") or to the text's start ("textedit");
			/// answers the number of units moved, or -1 when it could not move.</summary>
			public int MoveStart(string unit, int count)
			{
				int start = unit == "textedit" ? (count < 0 ? 0 : m_Editor.Text.Length) : m_Start + count;
				start = Math.Max(0, Math.Min(start, m_End));
				if (start == m_Start && count != 0)
					return -1;
				int moved = start - m_Start;
				m_Start = start;
				return unit == "textedit" ? Math.Sign(moved) : moved;
			}

			public void MoveToPoint(int x, int y)
			{
				m_Start = m_End = m_Editor.GetCharIndexFromPosition(new Point(x, y));
			}

			public void PasteHTML(string html)
			{
				SetText(html);
			}

			public void Collapse(bool start)
			{
				if (start)
					m_End = m_Start;
				else
					m_Start = m_End;
			}

			public void Select()
			{
				m_Editor.SelectionStart = m_Start;
				m_Editor.SelectionLength = m_End - m_Start;
			}
		}

		/// <summary>The edited document: its body is the editor's text.</summary>
		class EditorDocument : IHTMLDocument2, IHTMLDocument4
		{
			readonly HtmlEditor m_Editor;
			readonly HtmlDomDocument m_Dom = new HtmlDomDocument();
			readonly EditorBody m_Body;

			public EditorDocument(HtmlEditor editor)
			{
				m_Editor = editor;
				m_Body = new EditorBody(editor, (HtmlDomNode)m_Dom.GetBody());
			}

			public IHTMLElement CreateElement(string tagName)
			{
				return m_Dom.CreateElement(tagName);
			}

			public IHTMLElement GetBody()
			{
				return m_Body;
			}

			public void focus()
			{
				m_Editor.Focus();
			}
		}

		/// <summary>The body: its inner HTML is the editor's text; the rest is read from that text parsed.</summary>
		class EditorBody : IHTMLElement, IHtmlBodyElement
		{
			readonly HtmlEditor m_Editor;
			readonly HtmlDomNode m_Node;

			public EditorBody(HtmlEditor editor, HtmlDomNode node)
			{
				m_Editor = editor;
				m_Node = node;
			}

			HtmlDomNode Parsed
			{
				get
				{
					m_Node.SetInnerHTML(m_Editor.Text);
					return m_Node;
				}
			}

			public IHTMLTxtRange createTextRange()
			{
				return new TextRange(m_Editor, 0, m_Editor.Text.Length);
			}

			public string GetInnerHTML() { return m_Editor.Text; }
			public void SetInnerHTML(string html) { m_Editor.Text = html ?? string.Empty; }
			public string GetOuterHTML() { return Parsed.GetOuterHTML(); }
			public void SetOuterHTML(string html) { m_Editor.Text = html ?? string.Empty; }
			public string GetTagName() { return m_Node.GetTagName(); }
			public string GetClassName() { return m_Node.GetClassName(); }
			public void SetClassName(string className) { m_Node.SetClassName(className); }
			public void GetAttribute(string name, int flags, object[] value) { m_Node.GetAttribute(name, flags, value); }
			public void SetAttribute(string name, object value, int flags) { m_Node.SetAttribute(name, value, flags); }
			public bool RemoveAttribute(string name, int flags) { return m_Node.RemoveAttribute(name, flags); }
			public object GetChildren() { return Parsed.GetChildren(); }
			public IHTMLElement GetParentElement() { return null; }
			public object GetDocument() { return m_Node.GetDocument(); }
			public IHTMLStyle GetStyle() { return m_Node.GetStyle(); }
		}
	}
}
