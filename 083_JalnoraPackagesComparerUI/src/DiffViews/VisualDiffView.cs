/*
 * Shows the two document parts side by side in a splitter of visual panes, and builds that control
 * only when CompareParts runs. Until then Control returns null, and SwapSides, OnColorChanged and
 * Release all allow for that. Release disposes the splitter and clears the field, so a later
 * CompareParts builds a fresh one from the current, possibly swapped, sides.
 */
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Packages.Comparer.UI.DiffPanes;

namespace Jalnora.Packages.Comparer.UI
{
	/// <summary>
	/// Both sides shown in the part's own editor, read only, side by side.
	/// </summary>
	internal class VisualDiffView : ComparerView
	{
		private IGxDocumentPart m_Left;
		private IGxDocumentPart m_Right;
		private DiffSplitter<VisualDiffPane> m_Splitter;

		public VisualDiffView(string name, IGxDocumentPart left, IGxDocumentPart right)
			: base(name)
		{
			m_Left = left;
			m_Right = right;
		}

		public override Control Control { get { return m_Splitter; } }

		public override PartMode CompareParts()
		{
			m_Splitter = new DiffSplitter<VisualDiffPane>(new VisualDiffPane(m_Left), new VisualDiffPane(m_Right));
			m_Splitter.Dock = DockStyle.Fill;
			return PartMode.Compared;
		}

		public override void SwapSides()
		{
			// Swapping the stored parts as well as the panes keeps any later rebuild in step with
			// what is on screen.
			IGxDocumentPart left = m_Left;
			m_Left = m_Right;
			m_Right = left;
			if (m_Splitter != null)
				m_Splitter.SwapSides();
		}

		public override void OnColorChanged()
		{
			if (m_Splitter != null)
				m_Splitter.OnColorChanged();
		}

		public override void Release()
		{
			if (m_Splitter != null)
			{
				m_Splitter.Release();
				m_Splitter.Dispose();
				m_Splitter = null;
			}
		}
	}
}
