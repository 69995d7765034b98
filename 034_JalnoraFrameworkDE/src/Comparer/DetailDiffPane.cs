/*
 * Shows one pair of compared lines in a read-only two-line SyntaxEditor, left text above right,
 * with line numbers, background colours and character-level highlights for changed pairs. SetData
 * stores the pair, sets a flag and invalidates; the next OnPaint calls UpdateData, which rebuilds
 * the document text and span indicators. Edit scripts for changed pairs are cached under an
 * order-insensitive key and swapped in place when the sides come back reversed. Font, tab size,
 * margin width and highlighting styles follow a text editor configuration whose change events stay
 * subscribed until Release. Scroll and selection handlers keep the view on the first two lines,
 * and the Copy command copies the selected text.
 */
using System;
using ActiproSoftware.ComponentModel;
using ActiproSoftware.SyntaxEditor;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Architecture.Common.Services;
using Jalnora.FrameworkDE.Comparer.Helpers;
using Jalnora.FrameworkDE.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Text;
using System.Linq;

namespace Jalnora.FrameworkDE.Comparer
{
	public class DetailDiffPane : UserControl, ICommandTarget
	{
		/// <summary>
		/// Holds the texts of a line pair; Equals and GetHashCode ignore order, so ("a","b") and
		/// ("b","a") are the same dictionary key.
		/// </summary>
		private class LineCouple
		{
			private string m_LeftLine;

			private string m_RightLine;

			public LineCouple(string leftLine, string rightLine)
			{
				m_LeftLine = leftLine;
				m_RightLine = rightLine;
			}

			public override bool Equals(object obj)
			{
				if (((obj == null) || (base.GetType() != obj.GetType())))
				{
					return false;
				}


				LineCouple other = ((LineCouple)(obj));
				// Matches either in the same order or crosswise.
				return (((m_LeftLine == other.m_LeftLine) && (m_RightLine == other.m_RightLine)) || ((m_LeftLine == other.m_RightLine) && (m_RightLine == other.m_LeftLine)));
			}

			public override int GetHashCode()
			{
				// XOR is symmetric, so a swapped pair hashes to the same value, which keeps a key
				// valid after SwapSides mutates it inside the dictionary.
				return (m_LeftLine.GetHashCode() ^ m_RightLine.GetHashCode());
			}

			public void SwapSides()
			{
				string leftLine = m_LeftLine;
				m_LeftLine = m_RightLine;
				m_RightLine = leftLine;
			}

			/// <summary>
			/// Only the left text is compared: for stored ("x","y"), a request for ("y","x")
			/// returns true.
			/// </summary>
			public bool NeedsSwapping(string leftLine, string rightLine)
			{
				return (leftLine != m_LeftLine);
			}
		}

		/// <summary>
		/// Pairs a cached edit script with the key object it was stored under, so both can be
		/// flipped together.
		/// </summary>
		private class DetailCache
		{
			private readonly DetailDiffPane.LineCouple m_Lines;

			private readonly EditScript m_Script;

			public DetailCache(LineCouple lines, EditScript script)
			{
				m_Lines = lines;
				m_Script = script;
			}

			public EditScript GetScript(string leftLine, string rightLine)
			{
				// Swaps the key and the script together so StartA/StartB in the returned script
				// refer to the current left and right texts.
				if (m_Lines.NeedsSwapping(leftLine, rightLine))
				{
					m_Lines.SwapSides();
					m_Script.SwapSides();
				}

				return m_Script;
			}
		}

		private readonly SpanIndicator m_OrphanIndicator;

		private readonly SpanIndicatorLayer m_Indicators;

		private bool m_FixingScroll;

		private ILanguageConfig m_TextEditorConfig;

		/// <summary>
		/// Key and DetailCache share the same LineCouple instance, so swapping through the cache
		/// also reorders the stored key.
		/// </summary>
		private readonly IDictionary<LineCouple, DetailCache> m_LineScripts;

		/// <summary>
		/// Set by SetData and consumed by the next OnPaint, so the document is rebuilt once per new
		/// pair.
		/// </summary>
		private bool m_UpdateData;

		private DiffViewLine m_LeftLine;

		private DiffViewLine m_RightLine;

		private BaseSyntaxEditor syntaxEditor;

		public DetailDiffPane()
		{
			InitializeComponent();

			// Needs syntaxEditor from InitializeComponent, and runs before the indicator layer
			// exists.
			UpdateConfiguration();

			m_OrphanIndicator = new OrphanLineIndicator();
			m_Indicators = new SpanIndicatorLayer("Orphan", 1000);

			syntaxEditor.Document.SpanIndicatorLayers.Add(m_Indicators);

			foreach (DocumentLine line in syntaxEditor.Document.Lines)
			{
				// Blanks the numbers of the initial empty document until data arrives.
				line.CustomLineNumber = string.Empty;
			}

			m_LineScripts = new Dictionary<LineCouple, DetailCache>();
		}

		public void Release()
		{
			// Detaches from the configuration's events so it no longer calls back into this pane.
			RemoveConfigHandlers();
		}

		public void SetData(DiffViewLine leftLine, DiffViewLine rightLine)
		{
			m_LeftLine = leftLine;
			m_RightLine = rightLine;
			m_UpdateData = true;
			Invalidate();
			// Posts a forced repaint so UpdateData runs soon rather than waiting for the next
			// paint; it is skipped if the window handle does not exist yet.
			UIServices.Environment.BeginInvoke(new Action(
				delegate
				{
					if (IsHandleCreated)
					{
						Update();
					}
				}));
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			if (m_UpdateData)
			{
				m_UpdateData = false;
				UpdateData();
			}

			base.OnPaint(e);
		}

		private void UpdateData()
		{
			m_Indicators.Clear();

			string leftLine = string.Join(" \\n ", m_LeftLine.Text.Split(new[] { '\n' }));
			string rightLine = string.Join(" \\n ", m_RightLine.Text.Split(new[] { '\n' }));
			// The trailing newline leaves an empty third line, index 2, handled by
			// FormatExtraLine.
			syntaxEditor.Document.Text = leftLine + Environment.NewLine + rightLine + Environment.NewLine;

			FormatLine(m_LeftLine, 0);
			FormatLine(m_RightLine, 1);
			FormatExtraLine(2);

			switch (m_LeftLine.LineType)
			{
				// The left line's type selects the case: an inserted pair colours the whole right
				// line, a deleted pair the whole left line.
				case NodeType.Inserted:
					AddOrphanIndicator(1, UIServices.Comparer.ColorOptions.InsertedForeColor);
					break;
				case NodeType.Deleted:
					AddOrphanIndicator(0, UIServices.Comparer.ColorOptions.DeletedForeColor);
					break;
				case NodeType.Changed:

					EditScript editScript = GetEditScript(m_LeftLine, m_RightLine);
					int count = editScript.Count;
					// Only Changed pairs get character highlights; other types keep just the line
					// colours from FormatLine.
					var style = new ActiproSoftware.SyntaxEditor.HighlightingStyle("Diff", null, UIServices.Comparer.ColorOptions.ChangedForeColor, UIServices.Comparer.ColorOptions.ChangedBackColor);
					for (int i = 0; i < count; i++)
					{
						Edit edit = editScript[i];
						// Every edit except an insertion has text on the left at StartA; every
						// edit except a deletion has text on the right at StartB. Both use the
						// same Length.
						if (edit.Type != NodeType.Inserted)
						{
							AddDiffIndicator(syntaxEditor.Document.Lines[0], edit.StartA, edit.Length, style);
						}

						if (edit.Type != NodeType.Deleted)
						{
							AddDiffIndicator(syntaxEditor.Document.Lines[1], edit.StartB, edit.Length, style);
						}
					}

					break;
			}
		}

		private EditScript GetEditScript(DiffViewLine leftLine, DiffViewLine rightLine)
		{
			string left = leftLine.Text;
			string right = rightLine.Text;
			DetailDiffPane.LineCouple couple = new DetailDiffPane.LineCouple(left, right);

			DetailCache cache;
			if (!m_LineScripts.TryGetValue(couple, out cache))
			{
				// The diff is computed once per distinct pair; later requests, in either order,
				// reuse the cached script.
				cache = new DetailCache(couple, TextDiff.Execute(leftLine, rightLine));
				m_LineScripts.Add(couple, cache);
			}

			return cache.GetScript(left, right);
		}

		private void AddOrphanIndicator(int lineIndex, Color foreColor)
		{
			DocumentLine line = syntaxEditor.Document.Lines[lineIndex];
			TextRange lineTextRange = line.TextRange;
			// An empty line gets no highlight.
			if (lineTextRange.Length > 0)
			{
				AddDiffIndicator(line, 0, line.TextRange.Length, new ActiproSoftware.SyntaxEditor.HighlightingStyle("Diff", null, foreColor, Color.Empty));
			}
		}

		private void AddDiffIndicator(DocumentLine docLine, int editStart, int editLength, ActiproSoftware.SyntaxEditor.HighlightingStyle style)
		{
			if (editLength > 0)
			{
				m_Indicators.Add(new HighlightingStyleSpanIndicator("Diff", style), docLine.StartOffset + editStart, editLength);
			}
		}

		private void FormatLine(DiffViewLine diffLine, int lineIndex)
		{
			DocumentLine line = syntaxEditor.Document.Lines[lineIndex];
			// Number -1 marks a line with no counterpart: no number is shown and a one-character
			// orphan indicator is placed at its start.
			if (diffLine.Number == -1)
			{
				line.CustomLineNumber = string.Empty;
				m_Indicators.Add(m_OrphanIndicator, line.StartOffset, 1);
			}
			else
			{
				line.CustomLineNumber = diffLine.Number.ToString();
				line.BackColor = UIServices.Comparer.ColorOptions.GetBackColorForEditType(diffLine.LineType);
			}
		}

		private void FormatExtraLine(int lineIndex)
		{
			// Clears the number of the trailing empty line that UpdateData's final newline
			// creates.
			if (syntaxEditor.Document.Lines.Count >= lineIndex)
			{
				DocumentLine line = syntaxEditor.Document.Lines[lineIndex];
				line.CustomLineNumber = string.Empty;
			}
		}

		private void SyntaxEditorViewVerticalScroll(object sender, EditorViewEventArgs e)
		{
			if (m_FixingScroll)
			{
				return;
			}

			// Setting FirstVisibleDisplayLineIndex below raises this event again; the flag makes
			// that nested call return at once.
			m_FixingScroll = true;
			try
			{
				if (syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex != 0)
				{
					syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex = 0;
				}
			}
			finally
			{
				m_FixingScroll = false;
			}
		}

		private void SyntaxEditorSelectionChanged(object sender, SelectionEventArgs e1)
		{
			// Don't enlarge selection above line 2
			if (syntaxEditor.Caret.DocumentPosition.Line < 2)
			{
				return;
			}

			syntaxEditor.SelectedView.ScrollPageUp();
			// The selection start is read before the caret moves, so the original anchor can be
			// restored afterwards.
			int expectedSelectionStart = syntaxEditor.SelectedView.Selection.TextRange.StartOffset;
			int line2End = syntaxEditor.Caret.Offset = syntaxEditor.Document.Lines[1].EndOffset;
			syntaxEditor.SelectedView.ScrollToCaret();
			if (expectedSelectionStart >= line2End)
			{
				return;
			}

			syntaxEditor.SelectedView.Selection.StartOffset = expectedSelectionStart;
			syntaxEditor.SelectedView.Selection.EndOffset = line2End;
		}

		private void LoadConfiguration()
		{
			// Unsubscribes from the old configuration before replacing it, so both objects never
			// have handlers attached.
			RemoveConfigHandlers();

			m_TextEditorConfig = TextEditorConfigManager.LoadConfiguration("Default", null);
			// A "Default" configuration flagged to use the general settings is replaced by the
			// general configuration.
			if (m_TextEditorConfig.UseGeneralConfig)
			{
				m_TextEditorConfig = TextEditorConfigManager.LoadGeneralConfiguration();
			}

			AddConfigHandlers();
		}

		private void AddConfigHandlers()
		{
			if (m_TextEditorConfig == null)
			{
				return;
			}

			m_TextEditorConfig.TabSizeChanged += TextEditorConfigTabSizeChanged;
			m_TextEditorConfig.LineNumbersMarginWidthChanged += TextEditorConfigLineNumbersMarginWidthChanged;
			m_TextEditorConfig.FontFamilyChanged += TextEditorConfigDefaultFontChanged;
			m_TextEditorConfig.FontSizeChanged += TextEditorConfigDefaultFontChanged;
			m_TextEditorConfig.HighlightingStyleUpdated += TextEditorConfigHighlightingStyleUpdated;
		}

		private void RemoveConfigHandlers()
		{
			if (m_TextEditorConfig == null)
			{
				return;
			}

			m_TextEditorConfig.TabSizeChanged -= TextEditorConfigTabSizeChanged;
			m_TextEditorConfig.LineNumbersMarginWidthChanged -= TextEditorConfigLineNumbersMarginWidthChanged;
			m_TextEditorConfig.FontFamilyChanged -= TextEditorConfigDefaultFontChanged;
			m_TextEditorConfig.FontSizeChanged -= TextEditorConfigDefaultFontChanged;
			m_TextEditorConfig.HighlightingStyleUpdated -= TextEditorConfigHighlightingStyleUpdated;
		}

		private void UpdateConfiguration()
		{
			// The configuration is loaded only once; later calls reuse m_TextEditorConfig.
			if (m_TextEditorConfig == null)
			{
				LoadConfiguration();
			}

			syntaxEditor.LineNumberMarginVisible = true;

			UpdateMarginWidth(m_TextEditorConfig);
			UpdateTabSize(m_TextEditorConfig);
			UpdateFont(m_TextEditorConfig, true);

			foreach (IHighlightingStyle highlightingStyle in m_TextEditorConfig.GetHighlightingStyles())
			{
				TryUpdateHighlightingStyle(highlightingStyle);
			}

			// Folding is turned off so neither diff line can be collapsed.
			syntaxEditor.Document.Outlining.Mode = OutliningMode.None;
		}

		private void UpdateFont(IBasicLanguageConfig config, bool updateHeight)
		{
			using (new DocumentUpdatingLanguage(syntaxEditor.Document))
			{
				// Family and style come from the configuration, but the size is always 10 points.
				var editorFont = new Font(config.Font.FontFamily, 10f, config.Font.Style);
				if (editorFont.Equals(syntaxEditor.Font))
				{
					// An identical font is disposed and the editor keeps its current one.
					editorFont.Dispose();
				}
				else
				{
					syntaxEditor.Font = editorFont;
					// A real font change always forces the height update, even from the
					// font-changed handler, which passes false.
					updateHeight = true;
				}

				if (updateHeight)
				{
					// Resizes the pane to the editor's height scaled by ScreenDPI.ScaleHeight.
					Height = ScreenDPI.ScaleHeight(syntaxEditor.Height);
				}
			}
		}

		private void UpdateMarginWidth(IBasicLanguageConfig config)
		{
			syntaxEditor.LineNumberMarginWidth = config.LineNumbersMarginWidth;
		}

		private void UpdateTabSize(IBasicLanguageConfig config)
		{
			syntaxEditor.Document.TabSize = config.TabSize;
		}

		private void TryUpdateHighlightingStyle(IHighlightingStyle highlightingStyle)
		{
			// Styles whose key the current language does not define are ignored.
			if ((highlightingStyle == null) ||
				(!syntaxEditor.Document.Language.HighlightingStyles.Contains(highlightingStyle.Key)))
			{
				return;
			}

			ActiproSoftware.SyntaxEditor.HighlightingStyle style2 = syntaxEditor.Document.Language.HighlightingStyles[highlightingStyle.Key];
			using (new DocumentUpdatingLanguage(syntaxEditor.Document))
			{
				style2.BackColor = highlightingStyle.BackColor;
				// Bold and Italic are always set to True or False, never to Default.
				style2.Bold = highlightingStyle.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
				style2.BorderColor = highlightingStyle.BorderColor;
				style2.BorderCornerStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromCornerStyle(highlightingStyle.BorderCornerStyle);
				style2.BorderStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromLineStyle(highlightingStyle.BorderStyle);
				style2.ForeColor = highlightingStyle.ForeColor;
				style2.Italic = highlightingStyle.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
				style2.Name = highlightingStyle.Name;
			}
		}

		private void TextEditorConfigHighlightingStyleUpdated(object sender, HighlightingStyleEventArgs e)
		{
			if ((e == null) || (e.HighlightingStyle == null))
			{
				return;
			}

			TryUpdateHighlightingStyle(e.HighlightingStyle);
		}

		private void TextEditorConfigDefaultFontChanged(object sender, EventArgs e)
		{
			UpdateFont(m_TextEditorConfig, false);
		}

		private void TextEditorConfigLineNumbersMarginWidthChanged(object sender, EventArgs e)
		{
			UpdateMarginWidth(m_TextEditorConfig);
		}

		private void TextEditorConfigTabSizeChanged(object sender, EventArgs e)
		{
			UpdateTabSize(m_TextEditorConfig);
		}

		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			// Only Copy is handled; returning false passes other commands on.
			if (cmdKey == CommandKeys.Core.Copy)
			{
				var sb = new StringBuilder();
				foreach (string line in GetSelectedLines())
				{
					sb.Append(line);
				}

				// The selected pieces are joined with nothing in between; line breaks come from
				// GetSelectedLines itself.
				Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
				return true;
			}

			return false;
		}

		private IEnumerable<string> GetSelectedLines()
		{
			ActiproSoftware.SyntaxEditor.Document document = syntaxEditor.Document;
			ActiproSoftware.SyntaxEditor.Selection selection = syntaxEditor.SelectedView.Selection;
			EditPosition selectionStart = selection.StartEditPosition;
			EditPosition selectionEnd = selection.EndEditPosition;
			// Yields one piece per line the selection touches, cut at the selection start on the
			// first line and at the selection end on the last.
			for (int i = selectionStart.Line; i <= selectionEnd.Line; i++)
			{
				DocumentLine docLine = document.Lines[i];
				int startOffset = (i == selectionStart.Line) ? selection.StartOffset : docLine.StartOffset;
				// Middle and first lines of a multi-line selection run one character past
				// EndOffset, so the character after the line's end offset is copied too.
				int endOffset = (i == selectionEnd.Line) ? selection.EndOffset : docLine.EndOffset + 1;

				string substring = syntaxEditor.Document.GetSubstring(startOffset, endOffset - startOffset);
				yield return substring;
			}
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			if (cmdKey == CommandKeys.Core.Copy)
			{
				// Copy is enabled only for a non-empty selection that yields at least one line
				// piece.
				status.Enable((syntaxEditor.SelectedView.Selection.Length > 0) && GetSelectedLines().Any());
				return true;
			}

			return false;
		}

		/// <summary>
		/// Builds a read-only editor filling the pane, with only a horizontal scroll bar, no
		/// splitting, no context menu, and visible spaces and tabs. It also hooks the scroll and
		/// selection handlers that hold the view on the two diff lines.
		/// </summary>
		private void InitializeComponent()
		{
            ActiproSoftware.SyntaxEditor.Document document1 = new ActiproSoftware.SyntaxEditor.Document();
            this.syntaxEditor = new Jalnora.FrameworkDE.Text.BaseSyntaxEditor();
            this.SuspendLayout();
            // 
            // syntaxEditor
            // 
            this.syntaxEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            document1.ReadOnly = true;
            this.syntaxEditor.Document = document1;
            this.syntaxEditor.IndicatorMarginVisible = false;
            this.syntaxEditor.LineNumberMarginVisible = true;
            this.syntaxEditor.DefaultContextMenuEnabled = false;
            this.syntaxEditor.Location = new System.Drawing.Point(0, 0);
            this.syntaxEditor.Name = "syntaxEditor";
            this.syntaxEditor.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.Horizontal;
            this.syntaxEditor.Size = new System.Drawing.Size(150, 46);
            this.syntaxEditor.SplitType = ActiproSoftware.SyntaxEditor.SyntaxEditorSplitType.None;
            this.syntaxEditor.TabIndex = 0;
            this.syntaxEditor.WhitespaceSpacesVisible = true;
            this.syntaxEditor.WhitespaceTabsVisible = true;
            this.syntaxEditor.VerticalScroll.Visible = false;
            this.syntaxEditor.ScrollPastDocumentEnd = false;
            this.syntaxEditor.ViewVerticalScroll += new ActiproSoftware.SyntaxEditor.EditorViewEventHandler(this.SyntaxEditorViewVerticalScroll);
            this.syntaxEditor.SelectionChanged += new ActiproSoftware.SyntaxEditor.SelectionEventHandler(this.SyntaxEditorSelectionChanged);
            // 
            // DetailDiffPane
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.syntaxEditor);
            this.Name = "DetailDiffPane";
            this.ResumeLayout(false);
        }
	}
}
