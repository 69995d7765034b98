/*
 * Contracts for one side of a diff view. IDiffPane is a disposable command target that holds
 * lines, a view position and a focused index, raises events when they change, and brackets batched
 * changes with BeginUpdate and EndUpdate. IScrollableDiffPane wraps such a pane, which must also
 * be a WinForms UserControl, and adds docking, a scroll position and the range of visible lines.
 */
using System;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.Common.Comparer;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.Comparer
{
	public interface IDiffPane : ICommandTarget, IDisposable
	{
		int			LinesCount {get;}

		DiffViewPosition	Position {get; set;}
		DiffViewLines		Lines	{get;}

		int			FocusedIndex {get; set;}

		void SwapSides();
		void OnColorChanged();
		void Release();

		event EventHandler	PositionChanged;
		event EventHandler	LineClicked;
		event EventHandler	LineDoubleClicked;
		event EventHandler  LinesChanged;
		void BeginUpdate();
		void EndUpdate();

		float LineHeight {get;}
		
        int FirstLineStart { get; }

        event EventHandler MinimumSizeChanged;
	}

	public interface IScrollableDiffPane<TDiffPane> where TDiffPane : System.Windows.Forms.UserControl, IDiffPane
	{
		void SuspendLayout();
		void ResumeLayout(bool performLayout);

		DockStyle	Dock { get; set;}
		String		Name { get;	set;	}

		System.Drawing.Point	ScrollPosition {get; set;}

		void ScrollToLineIndex(int lineIndex, bool forced);
		void RedrawView();
		TDiffPane DiffPane {get;}

		int MaxVisibleLines {get;}
		int FirstVisibleLine {get;}

		event EventHandler Scroll;
		event EventHandler MaxVisibleLinesChanged;
		
	}

}
