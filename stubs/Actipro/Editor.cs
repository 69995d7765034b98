// Stand-in for the ActiproSoftware.SyntaxEditor control: a RichTextBox that edits a Document, shows its
// lines' back colours and its span indicators' colours, and a margin with line numbers and indicator glyphs.
// Only the members the IDE shell (part 034) and the debugger's performance window (part 085) call.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public enum ScrollBarType { None, Horizontal, Vertical, Both, Auto }
	public enum SyntaxEditorSplitType { None, DualHorizontal, DualVertical, FourWay }

	public struct EditPosition
	{
		public EditPosition(int line, int character) : this() { Line = line; Character = character; }
		public int Line { get; private set; }
		public int Character { get; private set; }
	}

	public class EditorViewEventArgs : EventArgs
	{
		public EditorViewEventArgs(EditorView view) { View = view; }
		public EditorView View { get; private set; }
	}
	public delegate void EditorViewEventHandler(object sender, EditorViewEventArgs e);

	public class SelectionEventArgs : EventArgs
	{
		public SelectionEventArgs(Selection selection) { Selection = selection; }
		public Selection Selection { get; private set; }
	}
	public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

	/// <summary>The selected text of a view, in document offsets.</summary>
	public class Selection
	{
		readonly SyntaxEditor m_Editor;
		internal Selection(SyntaxEditor editor) { m_Editor = editor; }

		public int StartOffset
		{
			get { return m_Editor.ToDocument(m_Editor.Box.SelectionStart); }
			set
			{
				int end = EndOffset;
				m_Editor.Select(m_Editor.ToBox(value), Math.Max(0, m_Editor.ToBox(end) - m_Editor.ToBox(value)));
			}
		}

		public int EndOffset
		{
			get { return m_Editor.ToDocument(m_Editor.Box.SelectionStart + m_Editor.Box.SelectionLength); }
			set
			{
				int start = m_Editor.Box.SelectionStart;
				m_Editor.Select(start, Math.Max(0, m_Editor.ToBox(value) - start));
			}
		}

		public int Length { get { return EndOffset - StartOffset; } }
		public TextRange TextRange { get { return new TextRange(StartOffset, EndOffset); } }

		public EditPosition StartEditPosition
		{
			get { DocumentPosition p = m_Editor.Document.OffsetToPosition(StartOffset); return new EditPosition(p.Line, p.Character); }
		}

		public EditPosition EndEditPosition
		{
			get { DocumentPosition p = m_Editor.Document.OffsetToPosition(EndOffset); return new EditPosition(p.Line, p.Character); }
		}
	}

	public class Caret
	{
		readonly SyntaxEditor m_Editor;
		internal Caret(SyntaxEditor editor) { m_Editor = editor; }

		public int Offset
		{
			get { return m_Editor.ToDocument(m_Editor.Box.SelectionStart + m_Editor.Box.SelectionLength); }
			set { m_Editor.Select(m_Editor.ToBox(value), 0); }
		}

		public DocumentPosition DocumentPosition
		{
			get { return m_Editor.Document.OffsetToPosition(Offset); }
		}
	}

	/// <summary>The view of the document in the editor.</summary>
	public class EditorView
	{
		readonly SyntaxEditor m_Editor;
		readonly Selection m_Selection;

		internal EditorView(SyntaxEditor editor)
		{
			m_Editor = editor;
			m_Selection = new Selection(editor);
		}

		public Selection Selection { get { return m_Selection; } }
		public EditorViewFindReplace FindReplace { get { return new EditorViewFindReplace(m_Editor); } }
		public Rectangle Bounds { get { return m_Editor.Box.Bounds; } }

		int VisibleLines
		{
			get { return Math.Max(1, m_Editor.Box.ClientSize.Height / Math.Max(1, m_Editor.Box.Font.Height)); }
		}

		public int FirstVisibleDisplayLineIndex
		{
			get { return m_Editor.Box.GetLineFromCharIndex(m_Editor.Box.GetCharIndexFromPosition(new Point(1, 1))); }
			set
			{
				RichTextBox box = m_Editor.Box;
				int line = Math.Max(0, Math.Min(value, box.Lines.Length - 1));
				int keepStart = box.SelectionStart, keepLength = box.SelectionLength;
				// Scrolling to the end first makes the caret's line the top one. The box's caret moves only to
				// scroll: the editor's selection is kept and raises no change (a handler that scrolls would recurse).
				m_Editor.MovingCaret = true;
				try
				{
					box.Select(box.TextLength, 0);
					box.ScrollToCaret();
					box.Select(Math.Max(0, box.GetFirstCharIndexFromLine(line)), 0);
					box.ScrollToCaret();
					box.Select(keepStart, keepLength);
				}
				finally
				{
					m_Editor.MovingCaret = false;
				}
			}
		}

		public void ScrollPageUp()
		{
			FirstVisibleDisplayLineIndex = Math.Max(0, FirstVisibleDisplayLineIndex - VisibleLines);
		}

		public void ScrollToCaret()
		{
			m_Editor.Box.ScrollToCaret();
		}

		/// <summary>The number of whole lines the view shows.</summary>
		public int VisibleDisplayLineCount { get { return VisibleLines; } }

		public int DisplayLineHeight { get { return Math.Max(1, m_Editor.Box.Font.Height); } }

		public string SelectedText { get { return m_Editor.Box.SelectedText; } }

		/// <summary>The token at the caret; null where there is none.</summary>
		public IToken GetCurrentToken()
		{
			return m_Editor.Document.Tokens.GetTokenAtOffset(m_Editor.Caret.Offset);
		}

		/// <summary>The bounds of the character at the document offset, in the view's coordinates.</summary>
		public Rectangle GetCharacterBounds(int offset)
		{
			RichTextBox box = m_Editor.Box;
			int index = Math.Max(0, Math.Min(m_Editor.ToBox(offset), box.TextLength));
			Point point = box.GetPositionFromCharIndex(index);
			int width = index < box.TextLength ? TextRenderer.MeasureText(box.Text.Substring(index, 1), box.Font).Width : 1;
			return new Rectangle(point.X, point.Y, width, DisplayLineHeight);
		}

		/// <summary>How far the widest line reaches past the view, in pixels (0 when all fit).</summary>
		public int HorizontalScrollBarMaximum
		{
			get
			{
				RichTextBox box = m_Editor.Box;
				int widest = 0;
				foreach (string line in box.Lines)
					widest = Math.Max(widest, TextRenderer.MeasureText(line, box.Font).Width);
				return Math.Max(0, widest - box.ClientSize.Width);
			}
		}

		/// <summary>
		/// The horizontal scroll offset in pixels; setting it brings the column at that offset of the
		/// first visible line into view.
		/// </summary>
		public int FirstVisibleX
		{
			get
			{
				RichTextBox box = m_Editor.Box;
				int first = box.GetFirstCharIndexFromLine(Math.Max(0, FirstVisibleDisplayLineIndex));
				return first < 0 ? 0 : Math.Max(0, -box.GetPositionFromCharIndex(first).X);
			}
			set
			{
				RichTextBox box = m_Editor.Box;
				int line = Math.Max(0, FirstVisibleDisplayLineIndex);
				int first = box.GetFirstCharIndexFromLine(line);
				if (first < 0)
					return;
				int charWidth = Math.Max(1, TextRenderer.MeasureText("x", box.Font).Width);
				int length = line < box.Lines.Length ? box.Lines[line].Length : 0;
				int keepStart = box.SelectionStart, keepLength = box.SelectionLength;
				m_Editor.MovingCaret = true;
				try
				{
					box.Select(first + Math.Min(length, Math.Max(0, value) / charWidth), 0);
					box.ScrollToCaret();
					box.Select(keepStart, keepLength);
				}
				finally
				{
					m_Editor.MovingCaret = false;
				}
			}
		}
	}

	/// <summary>Shows a highlighting style on a sample text.</summary>
	public class TextStylePreview : Control
	{
		HighlightingStyle m_Style;

		public TextStylePreview()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
		}

		public HighlightingStyle HighlightingStyle
		{
			get { return m_Style; }
			set { m_Style = value; Invalidate(); }
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Color back = m_Style != null && m_Style.BackColor != Color.Empty ? m_Style.BackColor : SystemColors.Window;
			Color fore = m_Style != null && m_Style.ForeColor != Color.Empty ? m_Style.ForeColor : SystemColors.WindowText;
			FontStyle style = FontStyle.Regular;
			if (m_Style != null && m_Style.Bold == ActiproSoftware.ComponentModel.DefaultableBoolean.True)
				style |= FontStyle.Bold;
			if (m_Style != null && m_Style.Italic == ActiproSoftware.ComponentModel.DefaultableBoolean.True)
				style |= FontStyle.Italic;
			using (Brush brush = new SolidBrush(back))
				e.Graphics.FillRectangle(brush, ClientRectangle);
			using (Font font = new Font(Font, style))
				TextRenderer.DrawText(e.Graphics, Text, font, ClientRectangle, fore, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
			if (m_Style != null && m_Style.BorderColor != Color.Empty && m_Style.BorderStyle != HighlightingStyleLineStyle.None)
				using (Pen pen = new Pen(m_Style.BorderColor))
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
		}
	}

	/// <summary>A drop-down list of the installed font families.</summary>
	public class FontDropDownList : ComboBox
	{
		/// <summary>One entry of the list; it shows the family name.</summary>
		public class FontFamilyData
		{
			public FontFamilyData(string name)
			{
				Name = name;
			}

			public string Name { get; private set; }

			public override string ToString()
			{
				return Name;
			}
		}

		public FontDropDownList()
		{
			DropDownStyle = ComboBoxStyle.DropDownList;
			using (InstalledFontCollection fonts = new InstalledFontCollection())
				foreach (FontFamily family in fonts.Families)
					Items.Add(new FontFamilyData(family.Name));
		}
	}

	/// <summary>
	/// The code editor: edits its Document, shows the lines' back colours and the colours of the span
	/// indicators, and a margin with line numbers and indicator glyphs.
	/// </summary>
	public class SyntaxEditor : UserControl
	{
		readonly RichTextBox m_Box = new RichTextBox();
		readonly Panel m_Margin = new Panel();
		readonly EditorView m_View;
		readonly Caret m_Caret;
		Document m_Document;
		bool m_Syncing;
		int m_PaintSuspended;
		bool m_LineNumbersVisible;
		bool m_IndicatorsVisible = true;
		int m_LineNumberWidth = 40;
		ScrollBarType m_ScrollBars = ScrollBarType.Both;
		bool m_ContextMenu = true;

		public SyntaxEditor()
		{
			m_View = new EditorView(this);
			m_Caret = new Caret(this);
			m_Box.Dock = DockStyle.Fill;
			m_Box.AcceptsTab = true;
			m_Box.WordWrap = false;
			m_Box.DetectUrls = false;
			m_Box.BorderStyle = System.Windows.Forms.BorderStyle.None;
			m_Box.TextChanged += Box_TextChanged;
			m_Box.SelectionChanged += (s, e) => { if (!MovingCaret) OnSelectionChanged(new SelectionEventArgs(m_View.Selection)); };
			m_Box.VScroll += (s, e) => { m_Margin.Invalidate(); OnViewVerticalScroll(new EditorViewEventArgs(m_View)); };
			m_Box.HScroll += (s, e) => { if (ViewHorizontalScroll != null) ViewHorizontalScroll(this, new EditorViewEventArgs(m_View)); };
			m_Margin.Dock = DockStyle.Left;
			m_Margin.Paint += Margin_Paint;
			Controls.Add(m_Box);
			Controls.Add(m_Margin);
			DefaultContextMenuEnabled = true;
			Document = new Document();
			UpdateMargin();
		}

		internal RichTextBox Box { get { return m_Box; } }

		/// <summary>
		/// True while the box's caret is moved in steps (to scroll the view, or to place the caret, where the box tells of
		/// the new start before the old selection length is gone): the editor's selection change is not raised meanwhile.
		/// </summary>
		internal bool MovingCaret { get; set; }

		/// <summary>Selects in the box, then tells of the new selection once.</summary>
		internal void Select(int start, int length)
		{
			MovingCaret = true;
			try
			{
				m_Box.Select(start, length);
			}
			finally
			{
				MovingCaret = false;
			}
			OnSelectionChanged(new SelectionEventArgs(m_View.Selection));
		}

		public event EditorViewEventHandler ViewVerticalScroll;
		public event EditorViewEventHandler ViewHorizontalScroll;
		public event SelectionEventHandler SelectionChanged;
		public event EventHandler DocumentModifiedChanged;

		public Document Document
		{
			get { return m_Document; }
			set
			{
				if (m_Document != null)
				{
					m_Document.TextChanged -= Document_TextChanged;
					m_Document.ModifiedChanged -= Document_ModifiedChanged;
					m_Document.StylesChanged -= Document_StylesChanged;
				}
				m_Document = value ?? new Document();
				m_Document.TextChanged += Document_TextChanged;
				m_Document.StylesChanged += Document_StylesChanged;
				m_Document.ModifiedChanged += Document_ModifiedChanged;
				m_Box.ReadOnly = m_Document.ReadOnly;
				Document_TextChanged(m_Document, EventArgs.Empty);
			}
		}

		public EditorView SelectedView { get { return m_View; } }
		public Caret Caret { get { return m_Caret; } }

		public bool LineNumberMarginVisible
		{
			get { return m_LineNumbersVisible; }
			set { m_LineNumbersVisible = value; UpdateMargin(); }
		}

		public int LineNumberMarginWidth
		{
			get { return m_LineNumberWidth; }
			set { m_LineNumberWidth = value; UpdateMargin(); }
		}

		public bool IndicatorMarginVisible
		{
			get { return m_IndicatorsVisible; }
			set { m_IndicatorsVisible = value; UpdateMargin(); }
		}

		/// <summary>When true, the editor offers Cut, Copy, Paste and Select All on right click.</summary>
		public bool DefaultContextMenuEnabled
		{
			get { return m_ContextMenu; }
			set
			{
				m_ContextMenu = value;
				if (!value)
				{
					m_Box.ContextMenuStrip = null;
					return;
				}
				ContextMenuStrip menu = new ContextMenuStrip();
				menu.Items.Add("Cut", null, (s, e) => m_Box.Cut());
				menu.Items.Add("Copy", null, (s, e) => m_Box.Copy());
				menu.Items.Add("Paste", null, (s, e) => m_Box.Paste());
				menu.Items.Add("Select All", null, (s, e) => m_Box.SelectAll());
				m_Box.ContextMenuStrip = menu;
			}
		}

		public ScrollBarType ScrollBarType
		{
			get { return m_ScrollBars; }
			set
			{
				m_ScrollBars = value;
				switch (value)
				{
					case ScrollBarType.None: m_Box.ScrollBars = RichTextBoxScrollBars.None; break;
					case ScrollBarType.Horizontal: m_Box.ScrollBars = RichTextBoxScrollBars.Horizontal; break;
					case ScrollBarType.Vertical: m_Box.ScrollBars = RichTextBoxScrollBars.Vertical; break;
					default: m_Box.ScrollBars = RichTextBoxScrollBars.Both; break;
				}
			}
		}

		/// <summary>
		/// Setting SplitType here only stores the value, so the editor always keeps its single
		/// view; ActiproSoftware's SyntaxEditor splits itself into two or four views for the split
		/// types other than None.
		/// </summary>
		public SyntaxEditorSplitType SplitType { get; set; }

		ToolStrip m_Buttons;
		EditorViewButtonCollection m_LeftButtons;

		/// <summary>Paints the line-number margin's background before the numbers.</summary>
		public VisualStudio2005SyntaxEditorRenderer Renderer { get; set; }

		/// <summary>The line numbers' font; the text's font when not set.</summary>
		public Font LineNumberMarginFont { get; set; }

		public event EditorViewButtonLinkEventHandler ViewButtonLinkClicked;

		/// <summary>Toggle buttons shown along the editor's bottom edge; a click raises ViewButtonLinkClicked.</summary>
		public EditorViewButtonCollection ScrollBarLeftButtons
		{
			get
			{
				if (m_LeftButtons == null)
					m_LeftButtons = new EditorViewButtonCollection(AddViewButton);
				return m_LeftButtons;
			}
		}

		void AddViewButton(EditorViewButtonCommand command)
		{
			if (m_Buttons == null)
			{
				m_Buttons = new ToolStrip();
				m_Buttons.Dock = DockStyle.Bottom;
				m_Buttons.GripStyle = ToolStripGripStyle.Hidden;
				Controls.Add(m_Buttons);
			}
			ToolStripButton button = new ToolStripButton(command.Name, command.Image);
			button.ToolTipText = command.ToolTipText;
			button.DisplayStyle = command.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			button.Checked = command.Checked;
			button.Click += (s, e) =>
			{
				if (ViewButtonLinkClicked != null)
					ViewButtonLinkClicked(this, new EditorViewButtonLinkEventArgs(new EditorViewButtonLink(command)));
				button.Checked = command.Checked;
			};
			m_Buttons.Items.Add(button);
		}
		/// <summary>
		/// Both whitespace flags only hold a value here and change nothing in the box, so spaces
		/// and tabs are never marked; ActiproSoftware's SyntaxEditor draws visible marks for them
		/// when these are true.
		/// </summary>
		public bool WhitespaceSpacesVisible { get; set; }
		public bool WhitespaceTabsVisible { get; set; }
		/// <summary>
		/// ScrollPastDocumentEnd is stored but has no effect here, so the view stops at the last
		/// line as the box's own scrolling does; ActiproSoftware's SyntaxEditor lets the view
		/// scroll beyond the document's end when it is true.
		/// </summary>
		public bool ScrollPastDocumentEnd { get; set; }

		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = value; m_Box.Font = value; m_Margin.Invalidate(); }
		}

		public void SuspendPainting()
		{
			m_PaintSuspended++;
		}

		public void ResumePainting()
		{
			if (m_PaintSuspended > 0 && --m_PaintSuspended == 0)
			{
				ShowStyles();
				m_Margin.Invalidate();
			}
		}

		protected virtual void OnDocumentModifiedChanged(EventArgs e)
		{
			if (DocumentModifiedChanged != null)
				DocumentModifiedChanged(this, e);
		}

		protected virtual void OnViewVerticalScroll(EditorViewEventArgs e)
		{
			if (ViewVerticalScroll != null)
				ViewVerticalScroll(this, e);
		}

		protected virtual void OnSelectionChanged(SelectionEventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		bool m_StylesPending;

		/// <summary>Shows changed colours once the current batch of changes is done.</summary>
		void Document_StylesChanged(object sender, EventArgs e)
		{
			if (!IsHandleCreated)
				return;
			if (m_StylesPending)
				return;
			m_StylesPending = true;
			BeginInvoke(new MethodInvoker(() => { m_StylesPending = false; ShowStyles(); m_Margin.Invalidate(); }));
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			ShowStyles();
		}

		void Document_ModifiedChanged(object sender, EventArgs e)
		{
			OnDocumentModifiedChanged(e);
		}

		void Document_TextChanged(object sender, EventArgs e)
		{
			if (m_Syncing)
				return;
			m_Syncing = true;
			try
			{
				m_Box.Text = m_Document.Text.Replace("\r\n", "\n");
			}
			finally
			{
				m_Syncing = false;
			}
			ShowStyles();
			m_Margin.Invalidate();
		}

		void Box_TextChanged(object sender, EventArgs e)
		{
			if (m_Syncing)
				return;
			m_Syncing = true;
			try
			{
				m_Document.SetText(m_Box.Text, true);
			}
			finally
			{
				m_Syncing = false;
			}
			m_Margin.Invalidate();
		}

		/// <summary>The offset in the box of a document offset: the box holds no carriage returns.</summary>
		internal int ToBox(int documentOffset)
		{
			string text = m_Document.Text;
			int offset = Math.Max(0, Math.Min(documentOffset, text.Length));
			int returns = 0;
			for (int i = 0; i < offset; i++)
				if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
					returns++;
			return offset - returns;
		}

		internal int ToDocument(int boxOffset)
		{
			string text = m_Document.Text;
			int box = 0, i = 0;
			for (; i < text.Length && box < boxOffset; i++)
			{
				if (text[i] == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
					continue;
				box++;
			}
			return i;
		}

		/// <summary>Colours the text: each line's back colour, then the indicators, lowest layer first.</summary>
		internal void ShowStyles()
		{
			if (m_PaintSuspended > 0 || m_Document == null)
				return;
			int keepStart = m_Box.SelectionStart, keepLength = m_Box.SelectionLength;
			m_Syncing = true;
			// The box's selection only marks the ranges to colour and is given back: no selection change.
			bool moving = MovingCaret;
			MovingCaret = true;
			try
			{
				m_Box.SelectAll();
				m_Box.SelectionBackColor = m_Box.BackColor;
				m_Box.SelectionColor = m_Box.ForeColor;
				foreach (DocumentLine line in m_Document.Lines)
				{
					if (line.BackColor.IsEmpty)
						continue;
					m_Box.Select(ToBox(line.StartOffset), Math.Max(1, line.Length));
					m_Box.SelectionBackColor = line.BackColor;
				}
				foreach (SpanIndicatorLayer layer in m_Document.SpanIndicatorLayers)
				{
					foreach (SpanIndicatorPlacement span in layer)
					{
						HighlightingStyleResolver resolver = span.Indicator.Resolve();
						m_Box.Select(ToBox(span.Offset), Math.Max(1, ToBox(span.Offset + span.Length) - ToBox(span.Offset)));
						if (!resolver.BackColor.IsEmpty)
							m_Box.SelectionBackColor = resolver.BackColor;
						if (!resolver.ForeColor.IsEmpty)
							m_Box.SelectionColor = resolver.ForeColor;
					}
				}
				m_Box.Select(keepStart, keepLength);
			}
			finally
			{
				m_Syncing = false;
				MovingCaret = moving;
			}
		}

		void UpdateMargin()
		{
			int width = (m_LineNumbersVisible ? m_LineNumberWidth : 0) + (m_IndicatorsVisible ? 16 : 0);
			m_Margin.Width = width;
			m_Margin.Visible = width > 0;
			m_Margin.Invalidate();
		}

		/// <summary>Draws the glyphs of the indicators and the line numbers of the lines in view.</summary>
		void Margin_Paint(object sender, PaintEventArgs e)
		{
			if (m_Document == null)
				return;
			int lineHeight = Math.Max(1, m_Box.Font.Height);
			int glyphWidth = m_IndicatorsVisible ? 16 : 0;
			if (Renderer != null && m_LineNumbersVisible)
				Renderer.DrawLineNumberMarginBackground(e, new Rectangle(glyphWidth, 0, m_LineNumberWidth, m_Margin.Height), m_View);
			foreach (DocumentLine line in m_Document.Lines)
			{
				int y = m_Box.GetPositionFromCharIndex(ToBox(line.StartOffset)).Y;
				if (y < -lineHeight || y > m_Margin.Height)
					continue;
				if (m_IndicatorsVisible)
				{
					foreach (SpanIndicatorLayer layer in m_Document.SpanIndicatorLayers)
						foreach (SpanIndicatorPlacement span in layer)
							if (span.Indicator.HasGlyph && span.Offset >= line.StartOffset && span.Offset <= line.EndOffset)
								span.Indicator.DrawGlyph(e, new Rectangle(0, y, glyphWidth, lineHeight));
				}
				if (m_LineNumbersVisible)
				{
					string number = line.CustomLineNumber ?? (line.Index + 1).ToString();
					TextRenderer.DrawText(e.Graphics, number, LineNumberMarginFont ?? m_Box.Font, new Rectangle(glyphWidth, y, m_LineNumberWidth - 4, lineHeight), SystemColors.GrayText, TextFormatFlags.Right);
				}
			}
		}
	}
}
