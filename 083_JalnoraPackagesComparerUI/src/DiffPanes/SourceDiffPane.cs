/*
 * Shows one side of a comparison as read-only text in a syntax editor, with each line numbered by
 * its line in the compared file and colored by its kind of change. Assigning Lines rebuilds the
 * document text from the DiffViewLines, then queues indicator and line-number updates through
 * RunOnEditor so they run in call order after the text is set. The pane's own scroll bars mirror
 * the editor view, and scroll changes on either side are forwarded to Scroll subscribers so a
 * paired pane can follow. Caret moves become a DiffViewPosition raised as PositionChanged, with
 * m_HandlingSelection blocking re-entry. Copy, select-all, find and go-to-line are served through
 * ICommandTarget, and the find options are shared by all instances through a static field.
 */
namespace Jalnora.Packages.Comparer.UI.DiffPanes
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Windows.Forms;

	using ActiproSoftware.ComponentModel;
	using ActiproSoftware.SyntaxEditor;

	using Jalnora.Architecture.UI.Framework.Language;
	using Jalnora.Architecture.UI.Framework.Packages;
	using Jalnora.Architecture.UI.Framework.Services;
	using Jalnora.Architecture.Common.Comparer;
	using Jalnora.Architecture.UI.Framework.Commands;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.FrameworkDE;
	using Jalnora.FrameworkDE.Comparer;
	using Jalnora.FrameworkDE.Comparer.Helpers;
	using Jalnora.FrameworkDE.FindReplace;
	using Jalnora.FrameworkDE.Text;
	using Jalnora.Packages.Comparer.UI.Configuration;
	using Jalnora.Packages.Comparer.UI.Helpers;

	internal class SourceDiffPane : UserControl, IDiffPane, ICommandTarget, 
		IScrollableDiffPane<SourceDiffPane>
	{
		#region Members
		private BaseSyntaxEditor syntaxEditor;
		private DevExpress.XtraEditors.VScrollBar vScroll;
		private DevExpress.XtraEditors.HScrollBar hScroll;

		/// <summary>
		/// Document line i holds the text of m_Lines[i], because the text is built one line per
		/// entry; null means no content and LinesCount is then 0.
		/// </summary>
		private DiffViewLines m_Lines;
		/// <summary>
		/// Re-entry guard: true while a selection change is processed and between
		/// BeforeHighlightUpdate and AfterHighlightUpdate; while true, the Position and
		/// FocusedIndex setters do nothing.
		/// </summary>
		private bool m_HandlingSelection;
		private readonly SpanIndicatorLayer m_Indicators;
		/// <summary>
		/// Set when the client area falls below 100 pixels in either dimension; the next resize
		/// back to at least 100x100 places the controls explicitly.
		/// </summary>
		private bool m_FixLayout;
		/// <summary>
		/// Static, so find text and direction carry over between all panes; created on the first
		/// Find or selection search.
		/// </summary>
		private static IFindReplaceOptions m_FindReplaceOptions;
		/// <summary>
		/// Count of lines with a real number (not -1); it is reset at once in UpdateDiffIndicators
		/// and counted up as each queued line handler runs; it enables GoToLine and bounds
		/// GoToLineForm.
		/// </summary>
		private int m_NonEmptyLines;
		/// <summary>
		/// Backing delegate for the explicit Scroll event; raised by both editor scroll handlers
		/// and both bar handlers.
		/// </summary>
		private EventHandler m_ScrollHandler;
		/// <summary>
		/// Last caret position recorded by SyntaxEditorSelectionChanged; the Position setter moves
		/// the caret but does not write this field.
		/// </summary>
		private DiffViewPosition m_Position;

		#endregion

		#region Controls initialization

		/// <summary>
		/// Places the two 17-pixel scroll bars along the right and bottom edges of a 150x150 pane,
		/// leaving 133x133 for the editor, and anchors all three so that split holds on resize. The
		/// editor's mouse, key and scroll events and the bars' ValueChanged are hooked here, so
		/// scrolling from either side reaches the handlers below.
		/// </summary>
		private void InitializeComponent()
		{
			Document document = new Document();
			this.syntaxEditor = new BaseSyntaxEditor();
			this.vScroll = new DevExpress.XtraEditors.VScrollBar();
			this.hScroll = new DevExpress.XtraEditors.HScrollBar();
			this.SuspendLayout();

			this.syntaxEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
			this.syntaxEditor.DefaultContextMenuEnabled = false;
			document.ReadOnly = true;
			this.syntaxEditor.Document = document;
			this.syntaxEditor.IndicatorMarginVisible = false;
			this.syntaxEditor.LineNumberMarginVisible = true;
			this.syntaxEditor.Location = new System.Drawing.Point(0, 0);
			this.syntaxEditor.Name = "syntaxEditor";
			this.syntaxEditor.ScrollBarType = ActiproSoftware.SyntaxEditor.ScrollBarType.Auto;
			this.syntaxEditor.Size = new System.Drawing.Size(133, 133);
			this.syntaxEditor.SplitType = SyntaxEditorSplitType.None;
			this.syntaxEditor.TabIndex = 0;
			this.syntaxEditor.MouseUp += new MouseEventHandler(this.SyntaxEditorMouseUp);
			this.syntaxEditor.ViewVerticalScroll += new EditorViewEventHandler(this.SyntaxEditorVerticalScroll);
			this.syntaxEditor.KeyUp += new KeyEventHandler(this.SyntaxEditorKeyUp);
			this.syntaxEditor.ViewHorizontalScroll += new EditorViewEventHandler(this.SyntaxEditorHorizontalScroll);

			this.vScroll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right));
			this.vScroll.Location = new System.Drawing.Point(133, 0);
			this.vScroll.Name = "vScroll";
			this.vScroll.Size = new System.Drawing.Size(17, 133);
			this.vScroll.TabIndex = 1;
			this.vScroll.ValueChanged += new EventHandler(this.VScrollValueChanged);

			this.hScroll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
			this.hScroll.Location = new System.Drawing.Point(0, 133);
			this.hScroll.Name = "hScroll";
			this.hScroll.Size = new System.Drawing.Size(133, 17);
			this.hScroll.TabIndex = 2;
			this.hScroll.SmallChange = 10;
			this.hScroll.LargeChange = 100;
			this.hScroll.ValueChanged += new EventHandler(this.HScrollValueChanged);
			
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Size = new System.Drawing.Size(150, 150);

			this.Controls.Add(this.hScroll);
			this.Controls.Add(this.vScroll);
			this.Controls.Add(this.syntaxEditor);
			this.Name = "SourceDiffPane";
			this.ResumeLayout(false);
		}

		#endregion

		#region Construction + Destruction

		public SourceDiffPane()
		{
			this.InitializeComponent();
			this.m_Position = DiffViewPosition.Empty;

			// The layer is attached to the document once; later updates only clear and refill it.
			this.m_Indicators = new SpanIndicatorLayer("Diff", 1000);
			this.syntaxEditor.Document.SpanIndicatorLayers.Add(this.m_Indicators);
		}

		#endregion

		#region Document

		/// <summary>
		/// Joins each line's Text with AppendLine, so the document ends with an empty line after
		/// the last diff line; for lines "a" and "b" the document has three lines, the third empty.
		/// When removeHandler is true, SelectionChanged is detached first so replacing the text
		/// raises no position events; it is attached again only when there are lines, which is also
		/// the first attachment on an initial load.
		/// </summary>
		private void InitDocument(bool removeHandler)
		{
			if (removeHandler)
				this.syntaxEditor.SelectionChanged -= this.SyntaxEditorSelectionChanged;

			// With no lines the empty text clears the document.
			string newText = string.Empty;
			if (this.m_Lines != null)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				foreach (var line in this.m_Lines)
					sb.AppendLine(line.Text);

				newText = sb.ToString();
			}

			this.SetSource(newText);

			// True clears every indicator, not only those under the "Diff" key, since all the old
			// text is gone.
			this.UpdateDiffIndicators(true);

			if (this.m_Lines != null)
				this.syntaxEditor.SelectionChanged += this.SyntaxEditorSelectionChanged;
		}

		/// <summary>
		/// Recomputes the layout and scroll ranges on each resize and always raises
		/// MaxVisibleLinesChanged, whether or not the visible count changed.
		/// </summary>
		protected override void OnClientSizeChanged(EventArgs e)
		{
			base.OnClientSizeChanged(e);

			if (this.ClientSize.Height < 100 || this.ClientSize.Width < 100)
			{
				this.m_FixLayout = true;
			}
			else
			{
				// Setting Anchor to None, placing the control, then restoring Anchor makes
				// WinForms record the anchor distances from the new bounds. For a 400x300 client
				// area the editor becomes 383x283, hScroll sits at (0,283) sized 383x17, and
				// vScroll at (383,0) sized 17x283.
				if (this.m_FixLayout)
				{
					this.m_FixLayout = false;
					this.syntaxEditor.Anchor = AnchorStyles.None;
					this.syntaxEditor.Location = System.Drawing.Point.Empty;
					this.syntaxEditor.Size = System.Drawing.Size.Subtract(this.ClientSize,
						new System.Drawing.Size(17, 17));
					this.syntaxEditor.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right));
					this.hScroll.Anchor = AnchorStyles.None;
					this.hScroll.Location = new System.Drawing.Point(0, this.ClientSize.Height - 17);
					this.hScroll.Size = new System.Drawing.Size(this.ClientSize.Width - 17, 17);
					this.hScroll.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right));
					this.vScroll.Anchor = AnchorStyles.None;
					this.vScroll.Location = new System.Drawing.Point(this.ClientSize.Width - 17, 0);
					this.vScroll.Size = new System.Drawing.Size(17, this.ClientSize.Height - 17);
					this.vScroll.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Right));
				}
			}

			// The bar is enabled only when the view shows fewer display lines than there are diff
			// lines; with 200 lines and a LargeChange of 10 the maximum is 200 - 10 + 4 = 194, and
			// a disabled bar gets 0.
			this.vScroll.Enabled = this.syntaxEditor.SelectedView.VisibleDisplayLineCount < this.LinesCount;
			this.vScroll.Maximum = this.vScroll.Enabled ? this.LinesCount - this.vScroll.LargeChange + 4 : 0;
			this.hScroll.Maximum = this.syntaxEditor.SelectedView.HorizontalScrollBarMaximum;

			if (this.MaxVisibleLinesChanged != null)
				this.MaxVisibleLinesChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Sets the text on the editor's message loop, then gives the trailing empty line an empty
		/// custom line number; the index check covers a document with no lines.
		/// </summary>
		private void SetSource(string text)
		{
			Action updateSource = () =>
										 {
											 this.syntaxEditor.Document.Text = text;

											 int lastLineIndex = this.syntaxEditor.Document.Lines.Count - 1;
											 if (lastLineIndex >= 0)
												 this.syntaxEditor.Document.Lines[lastLineIndex].CustomLineNumber = string.Empty;
										 };

			this.RunOnEditor(updateSource);
		}

		/// <summary>
		/// Queues the work on the editor's message loop once the editor has a window; a pane not shown yet (no
		/// handle, where BeginInvoke throws) runs it at once, so the order of the calls is kept either way.
		/// </summary>
		private void RunOnEditor(Delegate work, params object[] args)
		{
			// Both paths pass args to work, so a queued Action<int> receives its own index.
			if (this.syntaxEditor.IsHandleCreated)
				this.syntaxEditor.BeginInvoke(work, args);
			else
				work.DynamicInvoke(args);
		}

		/// <summary>
		/// Counts diff lines, not document lines; the document has one more, the trailing empty
		/// line.
		/// </summary>
		public int LinesCount
		{
			get { return this.m_Lines == null ? 0 : this.m_Lines.Count; }
		}

		/// <summary>
		/// Sets focus to a line and an item within
		/// </summary>
		public DiffViewPosition Position
		{
			get { return this.m_Position; }
			// Moves the caret to value.Line with the column clamped to the line length, so column
			// 40 on a 12-character line lands at 12; m_Position updates only when the caret move
			// raises SelectionChanged. value.Line must index an existing document line.
			set
			{
				if (this.m_HandlingSelection || value == this.m_Position)
					return;

				DocumentLine line = this.syntaxEditor.Document.Lines[value.Line];
				int lineItemIndex = Math.Min(value.Column, line.Length);

				this.syntaxEditor.Caret.Offset = this.syntaxEditor.Document.PositionToOffset(new DocumentPosition(value.Line, lineItemIndex));
			}
		}

		public DiffViewLines Lines
		{
			get { return this.m_Lines; }
			// Replacing existing lines needs a full reload because only then is SelectionChanged
			// attached and must be detached. LinesChanged fires after the rebuild has been queued
			// or run.
			set
			{
				if (this.m_Lines == value)
					return;

				bool fullReload = this.m_Lines != null;
				this.m_Lines = value;
				this.InitDocument(fullReload);

				if (this.LinesChanged != null)
					this.LinesChanged(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Index of the focused line
		/// </summary>
		public int FocusedIndex
		{
			get { return this.Position.Line; }
			// Keeps the caret's current column, clamped to the new line's length, and does nothing
			// when the caret is already on that line; the getter reads m_Position, which follows
			// the caret only through SelectionChanged.
			set
			{
				if (this.m_HandlingSelection)
					return;
				DocumentPosition docPos = this.syntaxEditor.Caret.DocumentPosition;
				if (docPos.Line == value)
					return;

				DocumentLine line = this.syntaxEditor.Document.Lines[value];
				int lineItemIndex = Math.Min(this.syntaxEditor.Caret.DocumentPosition.Character, line.Length);

				this.syntaxEditor.Caret.Offset = this.syntaxEditor.Document.PositionToOffset(new DocumentPosition(value, lineItemIndex));
			}
		}

		#endregion

		#region Syntax language

		public SyntaxLanguage SyntaxLanguage
		{
			get { return this.syntaxEditor.Document.Language; }
			set { this.syntaxEditor.Document.Language = value; }
		}

		#endregion

		#region ICommandTarget Members

		/// <summary>
		/// Returns true, with the state set, for each command this pane serves and false for the
		/// rest. Copy is enabled only when the selection is non-empty and covers at least one
		/// numbered line; FindNext and FindPrevious need shared options with non-empty text.
		/// </summary>
		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (cmdKey == CommandKeys.Core.SelectAll ||
				cmdKey == CommandKeys.Core.Find)
			{
				status.State = CommandState.Enabled;
				return true;
			}
			else if (cmdKey == CommandKeys.Core.GoToLine)
			{
				status.Enable(this.m_NonEmptyLines > 0);
				return true;
			}
			else if (cmdKey == CommandKeys.Core.Copy)
			{
				status.Enable(this.syntaxEditor.SelectedView.Selection.Length > 0 && this.GetSelectedLines().Any());
				return true;
			}
			else if (cmdKey == CommandKeys.Core.FindNext ||
					 cmdKey == CommandKeys.Core.FindPrevious)
			{
				status.Enable(m_FindReplaceOptions != null && m_FindReplaceOptions.FindText != string.Empty);
				return true;
			}
			else if (cmdKey == CommandKeys.Core.FindPreviousSelection
					 || cmdKey == CommandKeys.Core.FindNextSelection)
			{
				status.Enable(this.syntaxEditor.SelectedView.SelectedText != string.Empty);
				return true;
			}
			return false;
		}

		/// <summary>
		/// Runs the commands listed in QueryState; returns true once a command is handled, even
		/// when it changes nothing.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey == CommandKeys.Core.Copy)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder();
				// Pieces are joined without separators because every line but the last already
				// carries its line break from GetSelectedLines; orphan lines are left out.
				foreach (string text in this.GetSelectedLines())
					sb.Append(text);

				Clipboard.SetText(sb.ToString(), TextDataFormat.UnicodeText);
				return true;
			}

			if (cmdKey == CommandKeys.Core.SelectAll)
			{
				// Selects from the first line's start to the end of the last diff line, leaving
				// out the trailing empty line; with no lines nothing changes.
				if (this.LinesCount > 0)
				{
					this.syntaxEditor.SelectedView.Selection.StartOffset = this.syntaxEditor.Document.Lines[0].StartOffset;
					this.syntaxEditor.SelectedView.Selection.EndOffset = this.syntaxEditor.Document.Lines[this.LinesCount - 1].EndOffset;
				}

				return true;
			}

			if (cmdKey == CommandKeys.Core.Find)
			{
				if (m_FindReplaceOptions == null)
					m_FindReplaceOptions = new Jalnora.FrameworkDE.FindReplace.FindReplaceOptions();

				// The search text comes from the selection, else from the non-whitespace token at
				// the caret; otherwise the earlier shared text is kept.
				if (this.syntaxEditor.SelectedView.Selection.Length > 0)
				{
					m_FindReplaceOptions.FindText = this.syntaxEditor.SelectedView.SelectedText;
				}
				else
				{
					var token = this.syntaxEditor.SelectedView.GetCurrentToken();
					if (token != null && !token.IsWhitespace)
						m_FindReplaceOptions.FindText = this.syntaxEditor.Document.GetTokenText(token);
				}

				// The modeless form runs its searches through PerformFindReplace with the shared
				// options; Closed is hooked to CurrentDialogClose.
				var ff = new Jalnora.FrameworkDE.FindReplace.FindForm(this.PerformFindReplace, m_FindReplaceOptions);
				ff.Closed += new EventHandler(CurrentDialogClose);
				if (!ff.Visible)
					ff.Show(this);
				else
					ff.Focus();

				return true;
			}

			if (cmdKey == CommandKeys.Core.FindNext)
			{
				// Forces the direction on the shared options before repeating the last search.
				if (m_FindReplaceOptions.SearchUp)
					m_FindReplaceOptions.SearchUp = false;
				UIServices.FindReplace.Find(this.PerformFindReplace, m_FindReplaceOptions);
				return true;
			}
			
			if (cmdKey == CommandKeys.Core.FindPrevious)
			{
				if (!m_FindReplaceOptions.SearchUp)
					m_FindReplaceOptions.SearchUp = true;
				UIServices.FindReplace.Find(this.PerformFindReplace, m_FindReplaceOptions);
				return true;
			}

			if (cmdKey == CommandKeys.Core.FindPreviousSelection)
			{
				if (m_FindReplaceOptions == null)
					m_FindReplaceOptions = new Jalnora.FrameworkDE.FindReplace.FindReplaceOptions();

				if (!m_FindReplaceOptions.SearchUp)
					m_FindReplaceOptions.SearchUp = true;

				// The selection replaces the shared find text, so a later FindNext searches for it
				// too.
				m_FindReplaceOptions.FindText = this.syntaxEditor.SelectedView.SelectedText;

				UIServices.FindReplace.Find(this.PerformFindReplace, m_FindReplaceOptions);

				return true;
			}

			if (cmdKey == CommandKeys.Core.FindNextSelection)
			{
				if (m_FindReplaceOptions == null)
					m_FindReplaceOptions = new Jalnora.FrameworkDE.FindReplace.FindReplaceOptions();

				if (m_FindReplaceOptions.SearchUp)
					m_FindReplaceOptions.SearchUp = false;

				m_FindReplaceOptions.FindText = this.syntaxEditor.SelectedView.SelectedText;

				UIServices.FindReplace.Find(this.PerformFindReplace, m_FindReplaceOptions);

				return true;
			}

			if (cmdKey == CommandKeys.Core.GoToLine)
			{
				// The dialog gets the count of numbered lines and the current line as 1-based.
				using (GoToLineForm gtlf = new GoToLineForm(this.m_NonEmptyLines, this.FocusedIndex + 1))
				{
					if (gtlf.ShowDialog(this) == DialogResult.OK)
					{
						int lineNumber = gtlf.SelectedLine;
						// The dialog returns the chosen line of the compared file less one (0-based),
						// not an index; the search starts at that index because orphan lines only shift
						// real lines further down, so a match is never above it.
						for (int index = lineNumber; index < this.LinesCount; index++)
						{
							DiffViewLine line = this.Lines[index];
							if (lineNumber == line.Number - 1)
							{
								this.FocusedIndex = index;
								break;
							}
						}
					}
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Yields lazily, so Copy's Any() in QueryState reads only up to the first numbered line.
		/// The first line starts at the selection start and the last ends at the selection end;
		/// lines in between run from their start to EndOffset + 1, which takes in the line break.
		/// </summary>
		private IEnumerable<string> GetSelectedLines()
		{
			var document = this.syntaxEditor.Document;
			var selection = this.syntaxEditor.SelectedView.Selection;
			var selectionStart = selection.StartEditPosition;
			var selectionEnd = selection.EndEditPosition;
			for (int i = selectionStart.Line; i <= selectionEnd.Line; i++)
			{
				var diffLine = this.Lines[i];
				if (diffLine.Number == -1) //orphan line
					continue;
				var docLine = document.Lines[i];
				int startOffset = i == selectionStart.Line ? selection.StartOffset : docLine.StartOffset;
				int endOffset = i == selectionEnd.Line ? selection.EndOffset : docLine.EndOffset + 1;

				yield return this.syntaxEditor.Document.GetSubstring(startOffset, endOffset - startOffset);
			}
		}

		#endregion

		#region IDiffPane Members

		/// <summary>
		/// Subscribing or unsubscribing throws InvalidOperationException; the pane never raises
		/// this event.
		/// </summary>
		event EventHandler IDiffPane.MinimumSizeChanged
		{
			add { throw new InvalidOperationException(); }
			remove { throw new InvalidOperationException(); }
		}

		/// <summary>
		/// Both update brackets do nothing; changes are not batched.
		/// </summary>
		void IDiffPane.BeginUpdate()
		{
		}

		void IDiffPane.EndUpdate()
		{
		}

		/// <summary>
		/// Display line height in pixels, from the editor view, which callers can use to line up
		/// panes.
		/// </summary>
		float IDiffPane.LineHeight
		{
			get { return this.syntaxEditor.SelectedView.DisplayLineHeight; }
		}

		int IDiffPane.FirstLineStart
		{
			get { return 0; }
		}

		/// <summary>
		/// Recolors after the sides swap without rebuilding the text; UpdateDiffIndicators(false)
		/// clears only indicators under the "Diff" key, then re-marks each line.
		/// </summary>
		public void SwapSides()
		{
			if (this.m_Lines == null) return;

			this.m_Lines.SwapSides();
			this.OnColorChanged();
		}

		public void OnColorChanged()
		{
			this.UpdateDiffIndicators(false);
		}

		private void UpdateDiffIndicators(bool fullReload)
		{
			Action clearIndicators = () =>
			{
				if (fullReload)
					this.m_Indicators.Clear();
				else
					this.m_Indicators.Clear("Diff");
			};

			this.RunOnEditor(clearIndicators);

			// With no lines only the clear is queued.
			if (this.m_Lines == null) return;

			this.m_NonEmptyLines = 0;

			Action<int> handler =  null;

			for (int index = 0; index < this.m_Lines.Count; index++)
			{
				// The lambda is built once and receives the index as an argument; capturing the
				// for variable would give every deferred call the final index, since one variable
				// serves all iterations.
				if (handler == null)
				{
					handler = (index2) =>
					{
						DiffViewLine line = this.m_Lines[index2];
						DocumentLine dline = this.syntaxEditor.Document.Lines[index2];
						if (line.Number == -1)
						{
							dline.CustomLineNumber = string.Empty;
							this.m_Indicators.Add(new OrphanLineIndicator(), new TextRange(dline.StartOffset, dline.StartOffset + 1), false);
						}
						else
						{
							dline.CustomLineNumber = line.Number.ToString();
							this.m_NonEmptyLines++;

							if (line.LineType != NodeType.Unmodified)
							{
								var lineColor = ConfigurationOptions.Options.GetBackColorForEditType(line.LineType);
								this.m_Indicators.Add(new HighlightingStyleSpanIndicator("Diff", 
									new ActiproSoftware.SyntaxEditor.HighlightingStyle("Diff", null, System.Drawing.Color.Empty, lineColor)), 
									new TextRange(dline.StartOffset, dline.EndOffset + 1), false);
							}
						}
					};
				}
				
				this.RunOnEditor(handler, index);
			}
		}

		/// <summary>
		/// Empties the text directly, not through RunOnEditor; m_Lines and the indicators are left
		/// as they are.
		/// </summary>
		public void Release()
		{
			this.syntaxEditor.Document.Text = string.Empty;
		}

		#endregion

		#region Events

		public event EventHandler PositionChanged;

		public event EventHandler LineClicked;

		public event EventHandler LineDoubleClicked;

		public event EventHandler LinesChanged;

		#endregion

		#region Event handling

		/// <summary>
		/// FixCaretPosition can move the caret and selection, which raises this event again; the
		/// flag makes that inner call return at once. PositionChanged fires only when the recorded
		/// line or column actually changed.
		/// </summary>
		private void SyntaxEditorSelectionChanged(object sender, SelectionEventArgs e)
		{
			if (this.m_HandlingSelection)
				return;

			this.m_HandlingSelection = true;

			try
			{
				//Fix for the issue: Non reproducible IndexOutOfRangeException in Line 462 in ActiproSoftware.Windows.Forms.SyntaxEditor.Implementation.EditorView.SetScrollBarBounds

				if (this.hScroll.Maximum < this.syntaxEditor.SelectedView.HorizontalScrollBarMaximum)
					this.hScroll.Maximum = this.syntaxEditor.SelectedView.HorizontalScrollBarMaximum;

				this.FixCaretPosition();

				var oldPosition = this.Position;
				this.m_Position = new DiffViewPosition(this.syntaxEditor.Caret.DocumentPosition.Line,
					this.syntaxEditor.Caret.DocumentPosition.Character);
				if (oldPosition != this.m_Position && 
					this.PositionChanged != null)
					this.PositionChanged(this, EventArgs.Empty);
			}
			finally
			{
				this.m_HandlingSelection = false;
			}
		}

		/// <summary>
		/// PointToScreen uses the pane, not the editor, which gives the same point because the
		/// editor sits at (0,0).
		/// </summary>
		private void SyntaxEditorMouseUp(object sender, MouseEventArgs e)
		{
			if (!this.syntaxEditor.Focused)
				this.syntaxEditor.Focus();

			if (e.Button == MouseButtons.Right)
				ShowContextMenu(this.PointToScreen(e.Location), false);
		}

		/// <summary>
		/// The Apps key without modifiers opens the menu at the bottom-right of the character at
		/// the selection end.
		/// </summary>
		private void SyntaxEditorKeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode != Keys.Apps || e.Modifiers != Keys.None)
				return;

			var lastCharBounds = this.syntaxEditor.SelectedView.GetCharacterBounds(this.syntaxEditor.SelectedView.Selection.EndOffset);
			ShowContextMenu(this.PointToScreen(new System.Drawing.Point(lastCharBounds.Right, lastCharBounds.Bottom)), true);
		}

		/// <summary>
		/// The equal check stops the loop with VScrollValueChanged, which sets the view from the
		/// bar; the maximum is raised first so the new value fits the bar's range.
		/// </summary>
		private void SyntaxEditorVerticalScroll(object sender, EditorViewEventArgs e)
		{
			if (this.vScroll.Value == this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex)
				return;

			if (this.vScroll.Maximum < this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex)
				this.vScroll.Maximum = this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex;

			this.vScroll.Value = this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex;
			if (this.m_ScrollHandler != null)
				this.m_ScrollHandler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Same sync for the horizontal axis; the maximum grows to the larger of the view's maximum
		/// and its current X.
		/// </summary>
		private void SyntaxEditorHorizontalScroll(object sender, EditorViewEventArgs e)
		{
			var view = this.syntaxEditor.SelectedView;
			if (this.hScroll.Value == view.FirstVisibleX)
				return;

			if (this.hScroll.Maximum < view.FirstVisibleX)
				this.hScroll.Maximum = System.Math.Max(view.HorizontalScrollBarMaximum, view.FirstVisibleX);

			this.hScroll.Value = view.FirstVisibleX;
			if (this.m_ScrollHandler != null)
				this.m_ScrollHandler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Both paths open the ComparerUI "ComparerPaneContext" menu at the screen point; the
		/// keyboard path uses the overload with a leading 0 argument.
		/// </summary>
		private static void ShowContextMenu(System.Drawing.Point screenPoint, bool fromKeyboard)
		{
			if (fromKeyboard)
			{
				UIServices.Menu.ShowContextMenu(0,
					UIPackageGuid.ComparerUI, "ComparerPaneContext", screenPoint);
				return;
			}
			
			UIServices.Menu.ShowContextMenu(UIPackageGuid.ComparerUI, "ComparerPaneContext", screenPoint);
		}

		private void FixCaretPosition()
		{
			if (this.LinesCount <= 0)
				return;

			if (this.syntaxEditor.Caret.DocumentPosition.Line < this.LinesCount)
				return;

			int caretOffset = this.syntaxEditor.SelectedView.Selection.TextRange.StartOffset;
			// The assignment both moves the caret and gives the offset used below.
			int endOfLastLine = (this.syntaxEditor.Caret.Offset = this.syntaxEditor.Document.Lines[this.LinesCount - 1].EndOffset);
			this.syntaxEditor.SelectedView.ScrollToCaret();

			if (caretOffset >= endOfLastLine)
				return;

			this.syntaxEditor.SelectedView.Selection.StartOffset = caretOffset;
			this.syntaxEditor.SelectedView.Selection.EndOffset = endOfLastLine;
		}

		#endregion

		#region Configuration

		/// <summary>
		/// Copies the settings into the language's own style object with that key, changing it in
		/// place; an unknown key or null does nothing. Booleans map to True or False, never
		/// Default.
		/// </summary>
		public void TryUpdateHighlightingStyle(IHighlightingStyle highlightingStyle)
		{
			if (highlightingStyle == null || !syntaxEditor.Document.Language.HighlightingStyles.Contains(highlightingStyle.Key))
				return;

			ActiproSoftware.SyntaxEditor.HighlightingStyle styleSeverity = syntaxEditor.Document.Language.HighlightingStyles[highlightingStyle.Key];
			styleSeverity.BackColor = highlightingStyle.BackColor;
			styleSeverity.Bold = highlightingStyle.Bold ? DefaultableBoolean.True : DefaultableBoolean.False;
			styleSeverity.BorderColor = highlightingStyle.BorderColor;
			styleSeverity.BorderCornerStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromCornerStyle(highlightingStyle.BorderCornerStyle);
			styleSeverity.BorderStyle = Jalnora.FrameworkDE.Text.HighlightingStyle.ConvertFromLineStyle(highlightingStyle.BorderStyle);
			styleSeverity.ForeColor = highlightingStyle.ForeColor;
			styleSeverity.Italic = highlightingStyle.Italic ? DefaultableBoolean.True : DefaultableBoolean.False;
			styleSeverity.Name = highlightingStyle.Name;
		}

		public void UpdateConfiguration(ILanguageConfig config)
		{
			this.syntaxEditor.LineNumberMarginVisible = true;
			this.UpdateMarginWidth(config);
			this.UpdateTabSize(config);
			this.UpdateFont(config);

			// Outlining stays off because the scroll code uses display-line indexes as diff-line
			// indexes, which holds only while no region is collapsed.
			this.syntaxEditor.Document.Outlining.Mode = OutliningMode.None;
		}

		public void UpdateFont(IBasicLanguageConfig config)
		{
			using (new DocumentUpdatingLanguage(this.syntaxEditor.Document))
			{
				// The old font is not disposed: it may be the shared default font that other controls still paint with.
				this.syntaxEditor.Font = config.Font;
			}
		}

		public void UpdateMarginWidth(IBasicLanguageConfig config)
		{
			this.syntaxEditor.LineNumberMarginWidth = config.LineNumbersMarginWidth;
		}

		public void UpdateTabSize(IBasicLanguageConfig config)
		{
			this.syntaxEditor.Document.TabSize = config.TabSize;
		}

		/// <summary>
		/// Must be paired with AfterHighlightUpdate; the handler is detached only when lines exist,
		/// since only then is it attached.
		/// </summary>
		public void BeforeHighlightUpdate()
		{
			this.syntaxEditor.Document.Language.IsUpdating = true;
			this.m_HandlingSelection = true;
			if (this.m_Lines != null)
				this.syntaxEditor.SelectionChanged -= this.SyntaxEditorSelectionChanged;
		}

        /// <summary>
        /// FixCaretPosition runs before the handler is attached again, so its caret moves raise no
        /// PositionChanged.
        /// </summary>
        public void AfterHighlightUpdate()
		{
			this.syntaxEditor.Document.Language.IsUpdating = false;
			this.m_HandlingSelection = false;

			this.FixCaretPosition();

			if (this.m_Lines != null)
				this.syntaxEditor.SelectionChanged += this.SyntaxEditorSelectionChanged;
		}

		#endregion

		#region Find&&Replace
		/// <summary>
		/// Callback for the find form and UIServices.FindReplace; FindAll marks hits with bookmarks
		/// or with GrammarErrorSpanIndicator spans. Any other action type leaves the result set
		/// null and returns null.
		/// </summary>
		private IFindReplaceResult PerformFindReplace(IFindReplaceOptions options,
			FindReplaceActionType actionType)
		{
			ActiproSoftware.SyntaxEditor.FindReplaceOptions searchOptions = CreateFindReplaceOptions(options);
			FindReplaceResultSet resultSet = null;

			switch (actionType)
			{
				case FindReplaceActionType.Find:
                    resultSet = this.syntaxEditor.SelectedView.FindReplace.Find(searchOptions);
					break;
				case FindReplaceActionType.FindAll:
					if (options.MarkWithBookmarks)
                        resultSet = this.syntaxEditor.SelectedView.FindReplace.MarkAll(searchOptions);
					else
                        resultSet = this.syntaxEditor.SelectedView.FindReplace.MarkAll(searchOptions, typeof(GrammarErrorSpanIndicator));
					break;
			}

			if (resultSet != null)
				return new Jalnora.FrameworkDE.FindReplace.FindReplaceResult(resultSet.Count, resultSet.PastSearchStartOffset, resultSet.PastDocumentEnd, resultSet.ReplaceOccurred);

			return null;
		}

		/// <summary>
		/// Search-type flags are tested in order Normal, RegularExpression, then Wildcard, so
		/// options with both Normal and RegularExpression set search normally.
		/// </summary>
		private static ActiproSoftware.SyntaxEditor.FindReplaceOptions CreateFindReplaceOptions(IFindReplaceOptions options)
		{
			ActiproSoftware.SyntaxEditor.FindReplaceOptions searchOptions = new ActiproSoftware.SyntaxEditor.FindReplaceOptions();

			searchOptions.ChangeSelection = options.ChangeSelection;
			searchOptions.FindText = options.FindText;
			searchOptions.MatchCase = options.MatchCase;
			searchOptions.MatchWholeWord = options.MatchWholeWord;
			searchOptions.ReplaceText = options.ReplaceText;
			searchOptions.SearchHiddenText = options.SearchHiddenText;
			searchOptions.SearchInSelection = options.SearchInSelection;

			if ((options.SearchType & Jalnora.Architecture.UI.Framework.Services.FindReplaceSearchType.Normal) == Jalnora.Architecture.UI.Framework.Services.FindReplaceSearchType.Normal)
				searchOptions.SearchType = ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Normal;
			else if ((options.SearchType & Jalnora.Architecture.UI.Framework.Services.FindReplaceSearchType.RegularExpression) == Jalnora.Architecture.UI.Framework.Services.FindReplaceSearchType.RegularExpression)
				searchOptions.SearchType = ActiproSoftware.SyntaxEditor.FindReplaceSearchType.RegularExpression;
			else
				searchOptions.SearchType = ActiproSoftware.SyntaxEditor.FindReplaceSearchType.Wildcard;

			searchOptions.SearchUp = options.SearchUp;
			return searchOptions;
		}

		private static void CurrentDialogClose(object sender, EventArgs e)
		{
			var form = (Jalnora.Architecture.UI.Framework.Services.FindForm)sender;
			form.Dispose();
		}
		#endregion

		#region IScrollableDiffPane<DiffPane> Members

		/// <summary>
		/// The bar drives the view; the equal check stops the loop with SyntaxEditorVerticalScroll,
		/// and Scroll lets a paired pane follow.
		/// </summary>
		private void VScrollValueChanged(object sender, EventArgs e)
		{
			if (this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex == this.vScroll.Value)
				return;

			this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex = this.vScroll.Value;

			if (this.m_ScrollHandler != null)
				this.m_ScrollHandler(this, EventArgs.Empty);
		}

		/// <summary>
		/// Setting Value while clamping raises ValueChanged again; the inner call applies the
		/// clamped value and the outer one then finds the view already there and returns.
		/// </summary>
		private void HScrollValueChanged(object sender, EventArgs e)
		{
			if (this.hScroll.Value > this.syntaxEditor.SelectedView.HorizontalScrollBarMaximum)
				this.hScroll.Value = this.syntaxEditor.SelectedView.HorizontalScrollBarMaximum;

			if (this.syntaxEditor.SelectedView.FirstVisibleX == this.hScroll.Value)
				return;

			this.syntaxEditor.SelectedView.FirstVisibleX = this.hScroll.Value;

			if (this.m_ScrollHandler != null)
				this.m_ScrollHandler(this, EventArgs.Empty);
		}

		/// <summary>
		/// X is the view's first visible horizontal position, Y its first visible display line.
		/// </summary>
		public System.Drawing.Point ScrollPosition
		{
			get
			{
				var view = this.syntaxEditor.SelectedView;
				return new System.Drawing.Point(view.FirstVisibleX, this.FirstVisibleLine);
			}
			set
			{
				var view = this.syntaxEditor.SelectedView;
				view.FirstVisibleX = value.X;
				view.FirstVisibleDisplayLineIndex = value.Y;
			}
		}

		public void ScrollToLineIndex(int lineIndex, bool forced)
		{
			var visibleIndex = this.FirstVisibleLine;
			var maxVisibleLines = this.MaxVisibleLines;
			var lastVisibleIndex = (visibleIndex + maxVisibleLines) - 1;

			if (lineIndex < visibleIndex || forced)
			{
				this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex = lineIndex;
				return;
			}
			else if (lineIndex > lastVisibleIndex)
			{
				this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex = Math.Min(lineIndex, this.LinesCount) - maxVisibleLines + 1;
			}
		}

		public void RedrawView()
		{
		}

		/// <summary>
		/// The generic interface asks for the pane type, so the pane returns itself.
		/// </summary>
		public SourceDiffPane DiffPane
		{
			get { return this; }
		}

		public int MaxVisibleLines
		{
			get { return this.syntaxEditor.SelectedView.VisibleDisplayLineCount; }
		}

		public int FirstVisibleLine
		{
			get { return this.syntaxEditor.SelectedView.FirstVisibleDisplayLineIndex; }
		}

		event EventHandler IScrollableDiffPane<SourceDiffPane>.Scroll
		{
			add { this.m_ScrollHandler += value; }
			remove { this.m_ScrollHandler -= value; }
		}

		public event EventHandler MaxVisibleLinesChanged;

		/// <summary>
		/// The explicit members below forward to the Control members of the same name.
		/// </summary>
		void IScrollableDiffPane<SourceDiffPane>.SuspendLayout()
		{
			this.SuspendLayout();
		}

		void IScrollableDiffPane<SourceDiffPane>.ResumeLayout(bool performLayout)
		{
			this.ResumeLayout(performLayout);
		}

		string IScrollableDiffPane<SourceDiffPane>.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}

		#endregion
	}
}
