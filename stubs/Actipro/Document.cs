// Stand-in for ActiproSoftware.SyntaxEditor documents: the text, its lines and tokens, and the span
// indicators laid over it. Only the members the IDE shell (part 034) and the debugger's performance window
// (part 085) call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ActiproSoftware.SyntaxEditor
{
	public struct TextRange
	{
		public TextRange(int startOffset, int endOffset) : this() { StartOffset = startOffset; EndOffset = endOffset; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public int Length { get { return EndOffset - StartOffset; } }
	}

	/// <summary>A line of a document; EndOffset is the offset of its line break (or the end of the text).</summary>
	public class DocumentLine
	{
		readonly Document m_Document;

		internal DocumentLine(Document document, int index, int startOffset, int endOffset)
		{
			m_Document = document;
			Index = index;
			StartOffset = startOffset;
			EndOffset = endOffset;
		}

		public int Index { get; private set; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public int Length { get { return EndOffset - StartOffset; } }
		public TextRange TextRange { get { return new TextRange(StartOffset, EndOffset); } }
		public string Text { get { return m_Document.GetSubstring(StartOffset, Length); } }

		/// <summary>Shown in the line number margin instead of the line's number when not null.</summary>
		public string CustomLineNumber { get; set; }

		Color m_BackColor;
		public Color BackColor
		{
			get { return m_BackColor; }
			set { m_BackColor = value; m_Document.OnStylesChanged(); }
		}
	}

	public class DocumentLineCollection : IEnumerable<DocumentLine>
	{
		readonly List<DocumentLine> m_Lines;
		internal DocumentLineCollection(List<DocumentLine> lines) { m_Lines = lines; }
		public int Count { get { return m_Lines.Count; } }
		public DocumentLine this[int index] { get { return m_Lines[index]; } }
		public IEnumerator<DocumentLine> GetEnumerator() { return m_Lines.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The text of an editor, with its language, lines, tokens and indicator layers.</summary>
	public class Document
	{
		string m_Text = string.Empty;
		bool m_Modified;
		SyntaxLanguage m_Language = new SyntaxLanguage();
		DocumentLineCollection m_Lines;
		TokenCollection m_Tokens;
		readonly SpanIndicatorLayerCollection m_Layers;
		readonly DocumentOutlining m_Outlining = new DocumentOutlining();

		public Document()
		{
			TabSize = 4;
			m_Layers = new SpanIndicatorLayerCollection(this);
		}

		public event EventHandler TextChanged;

		/// <summary>Raised when line colours or indicators change, so the editor shows them again.</summary>
		internal event EventHandler StylesChanged;

		internal void OnStylesChanged()
		{
			if (StylesChanged != null)
				StylesChanged(this, EventArgs.Empty);
		}
		public event EventHandler ModifiedChanged;

		public string Text
		{
			get { return m_Text; }
			set { SetText(value, false); }
		}

		internal void SetText(string text, bool byUser)
		{
			text = text ?? string.Empty;
			if (text == m_Text)
				return;
			m_Text = text;
			m_Lines = null;
			m_Tokens = null;
			if (TextChanged != null)
				TextChanged(this, EventArgs.Empty);
			if (byUser)
				Modified = true;
		}

		public int Length { get { return m_Text.Length; } }
		public int TabSize { get; set; }
		/// <summary>An editor showing a read-only document takes no typing.</summary>
		public bool ReadOnly { get; set; }
		public SpanIndicatorLayerCollection SpanIndicatorLayers { get { return m_Layers; } }
		public DocumentOutlining Outlining { get { return m_Outlining; } }

		public bool Modified
		{
			get { return m_Modified; }
			set
			{
				if (m_Modified == value)
					return;
				m_Modified = value;
				if (ModifiedChanged != null)
					ModifiedChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Takes the language of a definition file: its highlighting styles, read from the elements
		/// named Style with a Key (and ForeColor, BackColor, Bold, Italic). The key of an encrypted
		/// file is not used.
		/// </summary>
		public void LoadLanguageFromXml(string path, int encryptionKey)
		{
			SyntaxLanguage language = new SyntaxLanguage();
			System.Xml.XmlDocument definition = new System.Xml.XmlDocument();
			using (System.IO.FileStream stream = System.IO.File.OpenRead(path))
				definition.Load(stream);
			// Only Style elements are read here. SyntaxEditor also builds the language's lexical
			// states and patterns from the same definition file.
			foreach (System.Xml.XmlElement style in definition.SelectNodes("//*[local-name()='Style'][@Key]"))
			{
				HighlightingStyle highlighting = new HighlightingStyle(style.GetAttribute("Key"), style.GetAttribute("Name"),
					ReadColor(style, "ForeColor"), ReadColor(style, "BackColor"));
				highlighting.Bold = style.GetAttribute("Bold") == "True" ? ActiproSoftware.ComponentModel.DefaultableBoolean.True : ActiproSoftware.ComponentModel.DefaultableBoolean.Default;
				highlighting.Italic = style.GetAttribute("Italic") == "True" ? ActiproSoftware.ComponentModel.DefaultableBoolean.True : ActiproSoftware.ComponentModel.DefaultableBoolean.Default;
				language.HighlightingStyles.Add(highlighting);
			}
			Language = language;
		}

		static Color ReadColor(System.Xml.XmlElement element, string name)
		{
			string value = element.GetAttribute(name);
			return value.Length == 0 ? Color.Empty : ColorTranslator.FromHtml(value);
		}

		public SyntaxLanguage Language
		{
			get { return m_Language; }
			set { m_Language = value ?? new SyntaxLanguage(); m_Tokens = null; }
		}

		public DocumentLineCollection Lines
		{
			get
			{
				if (m_Lines == null)
				{
					List<DocumentLine> lines = new List<DocumentLine>();
					int start = 0;
					for (int i = 0; i < m_Text.Length; i++)
					{
						if (m_Text[i] == '\n')
						{
							int end = i > start && m_Text[i - 1] == '\r' ? i - 1 : i;
							lines.Add(new DocumentLine(this, lines.Count, start, end));
							start = i + 1;
						}
					}
					lines.Add(new DocumentLine(this, lines.Count, start, m_Text.Length));
					m_Lines = new DocumentLineCollection(lines);
				}
				return m_Lines;
			}
		}

		public TokenCollection Tokens
		{
			get
			{
				if (m_Tokens == null)
					m_Tokens = new TokenCollection(m_Language.Tokenize(m_Text));
				return m_Tokens;
			}
		}

		public string GetSubstring(int offset, int length)
		{
			offset = Math.Max(0, Math.Min(offset, m_Text.Length));
			length = Math.Max(0, Math.Min(length, m_Text.Length - offset));
			return m_Text.Substring(offset, length);
		}

		public string GetTokenText(IToken token)
		{
			return GetSubstring(token.StartOffset, token.Length);
		}

		public TextStream GetTextStream(int offset)
		{
			return new TextStream(this, offset);
		}

		/// <summary>The line and character of an offset.</summary>
		/// <summary>The offset of the position (its column kept within its line).</summary>
		public int PositionToOffset(DocumentPosition position)
		{
			DocumentLineCollection lines = Lines;
			if (lines.Count == 0)
				return 0;
			DocumentLine line = lines[Math.Max(0, Math.Min(position.Line, lines.Count - 1))];
			return line.StartOffset + Math.Max(0, Math.Min(position.Character, line.Length));
		}

		public DocumentPosition OffsetToPosition(int offset)
		{
			DocumentLineCollection lines = Lines;
			for (int i = lines.Count - 1; i >= 0; i--)
				if (lines[i].StartOffset <= offset)
					return new DocumentPosition(i, offset - lines[i].StartOffset);
			return new DocumentPosition(0, 0);
		}
	}

	public struct DocumentPosition
	{
		public DocumentPosition(int line, int character) : this() { Line = line; Character = character; }
		public int Line { get; private set; }
		public int Character { get; private set; }
	}

	/// <summary>A marker over a span of text: its colours, border, glyph and marks.</summary>
	public class SpanIndicator
	{
		public SpanIndicator(string name) { Name = name; }

		public string Name { get; private set; }
		public object Tag { get; set; }
		public virtual bool HasFontChange { get { return true; } }
		public virtual bool HasGlyph { get { return false; } }
		protected virtual bool AllowZeroLength { get { return false; } }
		internal bool ZeroLengthAllowed { get { return AllowZeroLength; } }

		/// <summary>Draws the indicator's glyph in the indicator margin.</summary>
		public virtual void DrawGlyph(PaintEventArgs e, Rectangle bounds)
		{
		}

		protected virtual void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
		}

		protected virtual void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
		}

		/// <summary>Draws the indicator's marks over the text of one display line.</summary>
		protected virtual void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange)
		{
		}

		/// <summary>The colours and border the indicator gives its span.</summary>
		internal HighlightingStyleResolver Resolve()
		{
			HighlightingStyleResolver resolver = new HighlightingStyleResolver();
			ApplyHighlightingStyleColors(resolver);
			ApplyHighlightingStyleAdornments(resolver);
			return resolver;
		}

		internal void Draw(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange)
		{
			DrawMarks(e, view, bounds, displayLineIndex, textRange);
		}
	}

	/// <summary>An indicator with fixed colours, for breakpoints and the current statement.</summary>
	public class ColoredSpanIndicator : SpanIndicator
	{
		public ColoredSpanIndicator(string name, Color foreColor, Color backColor) : base(name)
		{
			ForeColor = foreColor;
			BackColor = backColor;
			Enabled = true;
		}

		public Color ForeColor { get; set; }
		public Color BackColor { get; set; }
		public bool Enabled { get; set; }
		public override bool HasGlyph { get { return true; } }

		public override void DrawGlyph(PaintEventArgs e, Rectangle bounds)
		{
			using (Brush brush = new SolidBrush(Enabled ? BackColor : SystemColors.ControlDark))
				e.Graphics.FillEllipse(brush, bounds.X + 1, bounds.Y + 1, Math.Max(1, bounds.Height - 2), Math.Max(1, bounds.Height - 2));
		}

		protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
			resolver.SetForeColor(ForeColor);
			resolver.SetBackColor(BackColor);
		}
	}

	public class BreakpointSpanIndicator : ColoredSpanIndicator
	{
		public BreakpointSpanIndicator(string name, Color foreColor, Color backColor) : base(name, foreColor, backColor) { }
	}

	public class CurrentStatementSpanIndicator : ColoredSpanIndicator
	{
		public CurrentStatementSpanIndicator(string name, Color foreColor, Color backColor) : base(name, foreColor, backColor) { }
	}

	/// <summary>A wavy red line under the span.</summary>
	public class SyntaxErrorSpanIndicator : SpanIndicator
	{
		public SyntaxErrorSpanIndicator() : base("SyntaxError") { }

		protected override void DrawMarks(PaintEventArgs e, EditorView view, Rectangle bounds, int displayLineIndex, TextRange textRange)
		{
			int y = bounds.Bottom - 2;
			for (int x = bounds.Left; x < bounds.Right - 2; x += 4)
			{
				e.Graphics.DrawLine(Pens.Red, x, y, x + 2, y - 2);
				e.Graphics.DrawLine(Pens.Red, x + 2, y - 2, x + 4, y);
			}
		}
	}

	/// <summary>Shows its span in a highlighting style.</summary>
	public class HighlightingStyleSpanIndicator : SpanIndicator
	{
		public HighlightingStyleSpanIndicator(string name, HighlightingStyle style) : base(name) { HighlightingStyle = style; }

		public HighlightingStyle HighlightingStyle { get; private set; }

		protected override void ApplyHighlightingStyleColors(HighlightingStyleResolver resolver)
		{
			if (HighlightingStyle.ForeColor != Color.Empty)
				resolver.SetForeColor(HighlightingStyle.ForeColor);
			if (HighlightingStyle.BackColor != Color.Empty)
				resolver.SetBackColor(HighlightingStyle.BackColor);
		}

		protected override void ApplyHighlightingStyleAdornments(HighlightingStyleResolver resolver)
		{
			if (HighlightingStyle.BorderColor != Color.Empty)
				resolver.ApplyBorder(HighlightingStyle.BorderColor, HighlightingStyle.BorderStyle, HighlightingStyle.BorderCornerStyle);
		}
	}

	/// <summary>An indicator placed over a span of a layer.</summary>
	public class SpanIndicatorPlacement
	{
		/// <summary>
		/// Offset and Length never change after Add in this stub, even when the document's text is
		/// replaced. In SyntaxEditor, span indicators move with edits to the text.
		/// </summary>
		internal SpanIndicatorPlacement(SpanIndicator indicator, int offset, int length) { Indicator = indicator; Offset = offset; Length = length; }
		public SpanIndicator Indicator { get; private set; }
		public int Offset { get; private set; }
		public int Length { get; private set; }
	}

	/// <summary>A named layer of indicators; layers of higher priority draw over lower ones.</summary>
	public class SpanIndicatorLayer : IEnumerable<SpanIndicatorPlacement>
	{
		readonly List<SpanIndicatorPlacement> m_Spans = new List<SpanIndicatorPlacement>();

		internal Document Owner { get; set; }

		public SpanIndicatorLayer(string key, int displayPriority)
		{
			Key = key;
			DisplayPriority = displayPriority;
		}

		public string Key { get; private set; }
		public int DisplayPriority { get; private set; }
		public int Count { get { return m_Spans.Count; } }

		public void Add(SpanIndicator indicator, int offset, int length)
		{
			if (length <= 0 && !indicator.ZeroLengthAllowed)
				throw new ArgumentOutOfRangeException("length");
			m_Spans.Add(new SpanIndicatorPlacement(indicator, offset, length));
			if (Owner != null)
				Owner.OnStylesChanged();
		}

		public void Clear()
		{
			m_Spans.Clear();
			if (Owner != null)
				Owner.OnStylesChanged();
		}

		/// <summary>Removes the indicators of that name.</summary>
		public void Clear(string indicatorName)
		{
			m_Spans.RemoveAll(span => span.Indicator.Name == indicatorName);
			if (Owner != null)
				Owner.OnStylesChanged();
		}

		/// <summary>Adds the indicator over the range (the flag, whether it may merge with others, is not kept).</summary>
		public void Add(SpanIndicator indicator, TextRange textRange, bool canMerge)
		{
			Add(indicator, textRange.StartOffset, Math.Max(0, Math.Min(textRange.EndOffset, Owner == null ? textRange.EndOffset : Owner.Length) - textRange.StartOffset));
		}

		public IEnumerator<SpanIndicatorPlacement> GetEnumerator() { return m_Spans.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class SpanIndicatorLayerCollection : IEnumerable<SpanIndicatorLayer>
	{
		readonly List<SpanIndicatorLayer> m_Layers = new List<SpanIndicatorLayer>();
		readonly Document m_Document;
		internal SpanIndicatorLayerCollection(Document document) { m_Document = document; }
		public int Count { get { return m_Layers.Count; } }

		public void Add(SpanIndicatorLayer layer)
		{
			layer.Owner = m_Document;
			m_Layers.Add(layer);
			m_Layers.Sort((a, b) => a.DisplayPriority.CompareTo(b.DisplayPriority));
		}

		public IEnumerator<SpanIndicatorLayer> GetEnumerator() { return m_Layers.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
