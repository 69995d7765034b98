using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.UI.Framework.Language;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.FrameworkDE.Comparer.Controls;
using Jalnora.FrameworkDE.Text;
using Jalnora.Packages.Comparer.UI.DiffPanes;

namespace Jalnora.Packages.Comparer.UI
{
	/// <summary>
	/// The text of both sides (the lines the given function reads from each) side by side, line by
	/// line, with the comparer's marks.
	/// </summary>
	internal class SourceDiffView<T> : ComparerView
	{
		private T m_Left;
		private T m_Right;
		private readonly Func<T, IList<string>> m_GetLines;
		private DiffControl<SourceDiffPane> m_DiffControl;

		public SourceDiffView(string name, T left, T right, Func<T, IList<string>> getLines)
			: base(name)
		{
			m_Left = left;
			m_Right = right;
			m_GetLines = getLines;
		}

		public override Control Control { get { return m_DiffControl; } }

		/// <summary>
		/// The text editor configuration the panes take (font, tabs, margin); "Default" when none.
		/// </summary>
		public string ConfigName { get; set; }

		/// <summary>
		/// The language of the source, whose configuration initializer fills a new configuration.
		/// </summary>
		public ILanguageInfo LanguageInfo { get; set; }

		/// <summary>
		/// Different when any line of either side isn't equal; Equal otherwise.
		/// </summary>
		public override PartMode CompareParts()
		{
			DiffViewLines leftLines, rightLines;
			BLServices.Comparer.CompareSource(m_GetLines(m_Left), m_GetLines(m_Right), out leftLines, out rightLines);

			SourceDiffPane leftPane = new SourceDiffPane();
			SourceDiffPane rightPane = new SourceDiffPane();
			ILanguageConfig config = TextEditorConfigManager.LoadConfiguration(ConfigName ?? "Default", LanguageInfo == null ? null : LanguageInfo.ConfigInitializer);
			if (config.UseGeneralConfig)
				config = TextEditorConfigManager.LoadGeneralConfiguration();
			leftPane.UpdateConfiguration(config);
			rightPane.UpdateConfiguration(config);
			leftPane.Lines = leftLines;
			rightPane.Lines = rightLines;
			m_DiffControl = new DiffControl<SourceDiffPane>(leftPane, rightPane, true);
			m_DiffControl.Dock = DockStyle.Fill;

			bool different = leftLines.Concat(rightLines).Any(line => line.LineType != NodeType.Equal);
			return different ? PartMode.Different : PartMode.Equal;
		}

		public override void SwapSides()
		{
			T left = m_Left;
			m_Left = m_Right;
			m_Right = left;
			if (m_DiffControl != null)
				m_DiffControl.SwapSides();
		}

		public override void OnColorChanged()
		{
			if (m_DiffControl != null)
				m_DiffControl.OnColorChanged();
		}

		public override void Release()
		{
			if (m_DiffControl != null)
			{
				m_DiffControl.Release();
				m_DiffControl.Dispose();
				m_DiffControl = null;
			}
		}
	}
}
