using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.FrameworkDE.Controls;

namespace Jalnora.FrameworkDE.Comparer
{
	/// <summary>
	/// The page of the comparer window for one part. Its views are built when the page is first
	/// shown; commands and the selection go to the active view; the title is marked while the two
	/// sides differ. A page of one view shows that view; CompositePartFrame shows several in tabs.
	/// </summary>
	public class ComparerPartFrame : GxTabPage, IComparerPartFrame, ISelectionContainer, ICommandTarget
	{
		private readonly string m_Name;
		private readonly Func<bool> m_HasDifferences;
		private readonly IFrameIconProvider m_IconProvider;
		private Icon m_PageIcon;
		private bool m_EditorCreated;
		private bool m_MarkedDifferent;

		protected ComparerPartFrame(string name, Icon pageIcon, Func<bool> hasDifferences)
		{
			m_Name = name;
			m_PageIcon = pageIcon;
			m_HasDifferences = hasDifferences;
			Title = name;
		}

		protected ComparerPartFrame(string name, IFrameIconProvider iconProvider, Func<bool> hasDifferences)
			: this(name, (Icon)null, hasDifferences)
		{
			m_IconProvider = iconProvider;
		}

		public ComparerPartFrame(string name, Icon pageIcon, IComparerView view, Func<bool> hasDifferences)
			: this(name, pageIcon, hasDifferences)
		{
			m_View = view;
		}

		public ComparerPartFrame(string name, IFrameIconProvider iconProvider, IComparerView view, Func<bool> hasDifferences)
			: this(name, iconProvider, hasDifferences)
		{
			m_View = view;
		}

		private readonly IComparerView m_View;

		/// <summary>
		/// The page's name: the part's name (either side's, the left first).
		/// </summary>
		public static string PageName(IGxDocumentPart leftDoc, IGxDocumentPart rightDoc)
		{
			IGxDocumentPart doc = leftDoc ?? rightDoc;
			return doc == null ? string.Empty : doc.Name;
		}

		public Icon Icon
		{
			get { return m_IconProvider != null && m_PageIcon == null ? m_IconProvider.Icon : m_PageIcon; }
			set { m_PageIcon = value; }
		}

		/// <summary>
		/// Builds the views and compares the parts; the mode tells whether the sides differ.
		/// </summary>
		protected virtual PartMode CompareParts()
		{
			PartMode mode = m_View.CompareParts();
			Control control = m_View.Control;
			if (control != null)
			{
				control.Dock = DockStyle.Fill;
				Controls.Add(control);
			}
			return mode;
		}

		PartMode IComparerPartFrame.CompareParts()
		{
			return CompareParts();
		}

		/// <summary>
		/// The view whose tab is active, or null before the views are built.
		/// </summary>
		protected virtual IComparerView ActiveView
		{
			get { return m_View; }
		}

		public bool HasDifferences()
		{
			IHasDifferencesProviderOverride differencesOverride = m_View as IHasDifferencesProviderOverride;
			if (differencesOverride != null)
				return differencesOverride.HasDifferences();
			return m_HasDifferences != null && m_HasDifferences();
		}

		/// <summary>
		/// Marks the title while the sides differ; callable from any thread.
		/// </summary>
		public void SetHasDifferences(bool hasDifferences)
		{
			if (InvokeRequired)
			{
				BeginInvoke(new Action<bool>(SetHasDifferences), hasDifferences);
				return;
			}

			m_MarkedDifferent = hasDifferences;
			Title = hasDifferences ? m_Name + " *" : m_Name;
		}

		public bool IsMarkedDifferent
		{
			get { return m_MarkedDifferent; }
		}

		/// <summary>
		/// The views are built the first time the page is shown.
		/// </summary>
		public override void CreateEditor()
		{
			if (m_EditorCreated)
				return;

			m_EditorCreated = true;
			CompareParts();
		}

		public virtual void SwapSides()
		{
			if (m_IconProvider != null)
				m_IconProvider.SwapSides();
			if (m_View != null)
				m_View.SwapSides();
		}

		public virtual void OnColorChanged()
		{
			if (m_View != null)
				m_View.OnColorChanged();
			Invalidate(true);
		}

		public override void Release()
		{
			m_EditorCreated = false;
			if (m_View != null)
				m_View.Release();
			base.Release();
		}

		#region ICommandTarget Members

		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget target = ActiveView as ICommandTarget;
			return target != null && target.Exec(cmdKey, commandData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget target = ActiveView as ICommandTarget;
			return target != null && target.QueryState(cmdKey, commandData, ref status);
		}

		#endregion

		#region ISelectionContainer Members

		private ISelectionContainer ActiveSelection
		{
			get
			{
				IComparerView view = ActiveView;
				return view == null ? null : view.Control as ISelectionContainer;
			}
		}

		public int Count
		{
			get { return ActiveSelection == null ? 0 : ActiveSelection.Count; }
		}

		public object SelectedObject
		{
			get { return ActiveSelection == null ? null : ActiveSelection.SelectedObject; }
		}

		public ICollection SelectedObjects
		{
			get { return ActiveSelection == null ? new object[0] : ActiveSelection.SelectedObjects; }
		}

		public ICollection ObjectsToSave
		{
			get { return ActiveSelection == null ? new object[0] : ActiveSelection.ObjectsToSave; }
		}

		public bool KeepSelection
		{
			get { return ActiveSelection != null && ActiveSelection.KeepSelection; }
		}

		public object Context
		{
			get { return ActiveSelection == null ? null : ActiveSelection.Context; }
		}

		public event EventHandler SelectionChanged;

		/// <summary>
		/// Raised when the selection of the active view changes.
		/// </summary>
		protected void OnSelectionChanged(EventArgs e)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, e);
		}

		#endregion
	}
}
