/*
 * Shows an orders part editor and a filters part editor for one pattern element in a split
 * control, and routes selection, updates and commands to them. The part editors are not kept in
 * fields: they are found each time by walking the control tree, so any DataPartEditor nested
 * anywhere below counts. Commands and state queries go only to the focused editor. With none
 * focused, they report unhandled.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class DataEditor : UserControl, IEditorWithState, ICommandTarget, IPatternFragmentLoader
	{
		private BaseEditor m_Site;
		private PatternInstanceElement m_RootElem;

		public DataEditor(BaseEditor site)
		{
			m_Site = site;
			InitializeComponent();
		}

		private void InitializeComponent()
		{
			Dock = DockStyle.Fill;
		}

		/// <summary>
		/// Returns the first focused editor in traversal order, or null.
		/// </summary>
		private DataPartEditor FocusedEditor
		{
			get
			{
				foreach (DataPartEditor editor in Editors)
				{
					if (editor.HasFocus)
					{
						return editor;
					}
				}
				return null;
			}
		}

		IEnumerable<DataPartEditor> Editors
		{
			get
			{
				return GetEditors(this);
			}
		}

		/// <summary>
		/// Depth-first traversal, yielding a control before its descendants.
		/// </summary>
		IEnumerable<DataPartEditor> GetEditors(Control control)
		{
			DataPartEditor editor = control as DataPartEditor;
			if (editor != null)
			{
				yield return editor;
			}
			foreach (Control child in control.Controls)
			{
				foreach (DataPartEditor childEditor in GetEditors(child))
				{
					yield return childEditor;
				}
			}
		}

		/// <summary>
		/// Nothing to defer while the fragment loads.
		/// </summary>
		public void OnStartLoading()
		{
		}

		public void OnEndLoading()
		{
		}

		public void Load(PatternInstanceElement elem, Jalnora.Packages.Patterns.Custom.IPatternElementFactory factory)
		{
			m_RootElem = elem;

			DataPartEditor orders = new DataPartEditor(new OrdersController(elem, factory, m_Site, null, true));
			DataPartEditor filters = new DataPartEditor(new FiltersController(elem, factory, m_Site, null, true));

			Control splitControl = new SplitControl(orders, filters, "WorkWithDevicesAdvancedSplitOFp", true, 50, false);
			
			// The width is set before sizing the split so it keeps a 10-pixel margin on each side,
			// e.g. a width of 500 gives a split width of 480. Anchoring on all four sides keeps
			// those margins when the control resizes.
			Width = 500;

			splitControl.Dock = DockStyle.None;
			splitControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			splitControl.Location = new Point(10, 10);
			splitControl.Size = new Size(Width - 20, Height - 20);

			Controls.Add(splitControl);
		}
		public PatternInstanceElement SelectedElement
		{
			get
			{
				return DataPartController.GetSelectedElementFromSite(m_Site);
			}
			// The value goes to the first part editor whose root is the value or one of its
			// ancestors; null or unmatched values are ignored.
			set
			{
				if (value != null)
				{
					foreach (DataPartEditor part in Editors)
					{
						if (Contains(part.RootElement, value))
						{
							part.SelectedElement = value;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Follows inner's parent chain and is true when outer is inner or any of its ancestors; it
		/// stops false at a null parent.
		/// </summary>
		bool Contains(PatternInstanceElement outer, PatternInstanceElement inner)
		{
			return inner != null && (outer == inner || Contains(outer, inner.Parent));
		}

		public PatternInstanceElement RootElement
		{
			get
			{
				return m_RootElem;
			}
		}

		/// <summary>
		/// Stops at the first editor that fails, so later editors are not updated.
		/// </summary>
		public bool UpdateControl()
		{
			foreach (DataPartEditor editor in Editors)
			{
				if (!editor.UpdateControl())
				{
					return false;
				}
			}
			return true;
		}

		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			DataPartEditor editor = FocusedEditor;
			return editor != null && editor.Exec(cmdKey, cmdData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			DataPartEditor editor = FocusedEditor;
			return editor != null && editor.QueryState(cmdKey, cmdData, ref status);
		}
	}
}
