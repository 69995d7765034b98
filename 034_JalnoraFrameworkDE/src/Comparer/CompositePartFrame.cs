/*
 * Shows several comparer views as the tabs of one tab control inside a part frame. The
 * constructors only store the views. CompareParts runs each view's own comparison, wraps each
 * view's control in a page and tab, builds the tab control, and merges the views' modes into one
 * result. SwapSides, OnColorChanged and Release are passed on to every view, and Release also
 * removes and disposes the tab control. The active view is found by matching the selected tab's
 * text to the view name stored with each tab.
 */
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Infragistics.Win.UltraWinTabControl;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Jalnora.FrameworkDE.Comparer
{
	public sealed class CompositePartFrame : ComparerPartFrame
	{
		private readonly IList<IComparerView> m_Views;

		private UltraTabControl m_TabControl;
		private UltraTabSharedControlsPage m_SharedControlsPage;
		/// <summary>
		/// Pairs each view name with its tab wrapper, in the same order as the views; ActiveView
		/// looks entries up by this name.
		/// </summary>
		private readonly ICollection<KeyValuePair<string, UltraTabView>> m_Tabs;

		#region Constructor
		public CompositePartFrame
		(
			string name,
			Icon pageIcon,
			IList<IComparerView> views,
			Func<bool> hasDifferences
		)
			: base(name, pageIcon, hasDifferences)
		{
			m_Views = views;

			if (m_Views.Count < 1)
				throw new ArgumentException("views");

			m_Tabs = new List<KeyValuePair<string, UltraTabView>>(m_Views.Count);
		}


		public CompositePartFrame
		(
			string name,
			IFrameIconProvider iconProvider,
			IList<IComparerView> views,
			Func<bool> hasDifferences
		)
			: base(name, iconProvider, hasDifferences)
		{
			m_Views = views;

			if (m_Views.Count < 1)
				throw new ArgumentException("views");

			m_Tabs = new List<KeyValuePair<string, UltraTabView>>(m_Views.Count);
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region Part UI Management Methods
		protected override PartMode CompareParts()
		{
			m_TabControl = new UltraTabControl();
			m_SharedControlsPage = new UltraTabSharedControlsPage();

			SuspendLayout();

			((System.ComponentModel.ISupportInitialize)(m_TabControl)).BeginInit();

			m_TabControl.SuspendLayout();


			PartMode result = PartMode.Disabled;

			// Each element must be a ComparerView, because the loop casts every view to that type.
			foreach (ComparerView view in m_Views)
			{
				var mode = view.CompareParts();
				// The first view's mode is always taken, and a later view replaces it when its
				// mode is Active or the current result is Disabled. For example, modes Disabled,
				// Active, Disabled give Disabled, then Active, then Active.
				if (result == PartMode.Disabled || mode == PartMode.Active)
					result = mode;

				// This layout stays suspended until the tab control is built, and the matching
				// ResumeLayout calls run near the end.
				view.Control.SuspendLayout();

				m_Tabs.Add(
					new KeyValuePair<string, UltraTabView>(
						view.Name,
						new UltraTabView(view)));

				view.Control.Location = Point.Empty;
				view.Control.Dock = DockStyle.Fill;
			}

			m_TabControl.Controls.Add(m_SharedControlsPage);

			foreach(var c in GetPages())
				m_TabControl.Controls.Add(c);

			m_TabControl.Dock = DockStyle.Fill;
			m_TabControl.Location = new Point(0, 0);
			m_TabControl.Name = "m_TabControl";

			m_TabControl.AllowTabClosing = false;
			m_TabControl.SharedControlsPage = m_SharedControlsPage;
			m_TabControl.TabIndex = 0;
			m_TabControl.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.LeftBottom;

			m_TabControl.Tabs.AddRange(GetTabsArray());

			Controls.Add(m_TabControl);

			// Each page was suspended in the UltraTabView constructor, so its layout is resumed
			// here.
			foreach(var c in GetPages())
				c.ResumeLayout(false);


			((System.ComponentModel.ISupportInitialize)(m_TabControl)).EndInit();
			m_TabControl.ResumeLayout(false);
			foreach (IComparerView view in m_Views)
				view.Control.ResumeLayout(false);

			ResumeLayout(true);

			return result;
		}

		private IEnumerable<UltraTabPageControl> GetPages()
		{
			return m_Tabs.Select(pair => pair.Value.PageControl);
		}

		private UltraTab[] GetTabsArray()
		{
			UltraTab[] parts = new UltraTab[m_Tabs.Count];
			// Aggregate serves as an indexed copy that fills the array in m_Tabs order, using the
			// running index as its accumulator.
			m_Tabs.Select(pair => pair.Value.Tab)
				  .Aggregate(0,
							 (i, tab) =>
							 {
								 parts[i] = tab;
								 return i+1;
							 });
			return parts;
		}

		public override void SwapSides()
		{
			base.SwapSides();

			foreach (ComparerView view in m_Views)
				view.SwapSides();
		}

		public override void OnColorChanged()
		{
			base.OnColorChanged();

			foreach(ComparerView view in m_Views)
				view.OnColorChanged();
		}


		public override void Release()
		{
			base.Release();

			// The tab control is null before CompareParts runs or after an earlier Release, so
			// views are released only while it exists.
			if (null == m_TabControl)
				return;

			foreach(ComparerView view in m_Views)
				view.Release();

			Controls.Remove(m_TabControl);
			m_TabControl.Dispose();
			m_TabControl = null;
		}
		#endregion

		protected override IComparerView ActiveView
		{
			get
			{
				// Returns null before CompareParts, after Release, or when no tab is selected.
				if (null == m_TabControl || null == m_TabControl.ActiveTab)
					return null;
				// If two views share a name, the first one is returned. First throws if no stored
				// name matches the tab text.
				return m_Tabs.First(pair => pair.Key == m_TabControl.ActiveTab.Text).Value.View;
			}
		}

		/// <summary>
		/// Holds one view together with its page and tab. The tab text is the view name, which
		/// ActiveView relies on.
		/// </summary>
		private class UltraTabView
		{
			public UltraTabView(ComparerView view)
			{
				View = view;

				PageControl = new UltraTabPageControl();
				PageControl.SuspendLayout();

				PageControl.Controls.Add(View.Control);
				PageControl.Name = "PageControl";

				View.Control.Dock = DockStyle.Fill;
				View.Control.Location = Point.Empty;

				Tab = new UltraTab()
							 {
								 TabPage = PageControl,
								 Text = View.Name
							 };
			}

			public ComparerView View { get; private set; }
			public UltraTab Tab { get; private set; }
			public UltraTabPageControl PageControl { get; private set; }
		}
	}
}
