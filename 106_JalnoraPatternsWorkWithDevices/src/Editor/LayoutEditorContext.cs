/*
 * Holds the state a table layout editor shares: a design surface and its designer host, the
 * pattern element tree being edited, the element factory, and the most recently clicked table,
 * element and cell. The click setters clear a cached parent table, which the ClickTableParent and
 * ClickPositionParent getters then recompute on demand. Load must run before CheckNullTable,
 * because that method uses LayoutRoot and Factory. Dispose writes the hot-track setting back to
 * the user settings and disposes the surface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Patterns.WorkWithDevices.Helpers;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class LayoutEditorContext
	{
		private const string HOT_TRACK_ACTIVE_SETTING = "WorkWithDevicesLayoutHotTrack";

		#region Events

		#region ClickTable
		private PatternInstanceElement m_ClickTable;
		public PatternInstanceElement ClickTable
		{
			get
			{
				return m_ClickTable;
			}
			set
			{
				// Clearing the cached parent makes the next ClickTableParent or
				// ClickPositionParent read recompute it from the new click state.
				m_ClickTable = value;
				m_ClickTableParent = null;
			}
		}
		#endregion

		#region ClickElement
		private PatternInstanceElement m_ClickElement;
		public PatternInstanceElement ClickElement
		{
			get
			{
				return m_ClickElement;
			}
			set
			{
				m_ClickElement = value;
				m_ClickTableParent = null;
			}
		}
		#endregion

		#region ClickPosition
		private TableLayoutPanelCellPosition m_ClickPosition;
		public TableLayoutPanelCellPosition ClickPosition
		{
			get
			{
				return m_ClickPosition;
			}
			set
			{
				m_ClickPosition = value;
				m_ClickTableParent = null;
			}
		}
		#endregion

		#region ClickTableParent
		private PatternInstanceElement m_ClickTableParent;
		private TableLayoutPanelCellPosition m_ClickPositionParent;

		/// <summary>
		/// The parent is substituted only when the clicked element is the clicked table, the click
		/// is outside any cell (negative row or column), and the element sits in a LayoutTableCell,
		/// inside a LayoutTableRow, inside a table element. Otherwise the clicked table and
		/// position are used unchanged. For example, a nested table clicked on its border, placed
		/// in cell 1 of row 2 of an outer table, resolves to the outer table at row 2, column 1.
		/// </summary>
		private void CheckClickTableParent()
		{
			if (m_ClickTableParent == null && m_ClickElement != null)
			{
				if (m_ClickElement == m_ClickTable)
				{
					if (m_ClickPosition.Row < 0 || m_ClickPosition.Column < 0)
					{
						if (m_ClickElement.Parent != null && m_ClickElement.Parent.Type == "LayoutTableCell" &&
							m_ClickElement.Parent.Parent != null && m_ClickElement.Parent.Parent.Type == "LayoutTableRow" &&
							m_ClickElement.Parent.Parent.Parent != null && LayoutReferenceHelper.IsTableElement(m_ClickElement.Parent.Parent.Parent))
						{
							m_ClickTableParent = m_ClickElement.Parent.Parent.Parent;
							m_ClickPositionParent.Row = m_ClickElement.Parent.Parent.Index;
							m_ClickPositionParent.Column = m_ClickElement.Parent.Index;
							// Returning here skips the fallback below, so the parent position
							// found above is kept.
							return;
						}
					}
				}
				m_ClickTableParent = m_ClickTable;
				m_ClickPositionParent = m_ClickPosition;
			}
		}
		public PatternInstanceElement ClickTableParent
		{
			get
			{
				CheckClickTableParent();
				return m_ClickTableParent;
			}
		}
		public TableLayoutPanelCellPosition ClickPositionParent
		{
			get
			{
				CheckClickTableParent();
				return m_ClickPositionParent;
			}
		}
		#endregion
		#endregion

		#region Properties
		// Main objects
		public BaseEditor Site { get; private set; }
		public DesignSurface Surface { get; private set; }
		public IDesignerHost Host { get; private set; }
		public IPatternElementFactory Factory { get; private set; }
		public PatternInstanceElement LayoutRoot { get; private set; }

		// Customized parameters
		public ILayoutEditorConfiguration Configuration { get; private set; }
		public IMultiFormEditor MultiFormEditor
		{
			get { return Site as IMultiFormEditor; }
		}

		// Flags
		public int IgnoreChanges { get; set; }
		public bool UpdateControlNeeded { get; set; }
		public bool HotTrackActive { get; set; }
		#endregion

		#region Public Methods
		public LayoutEditorContext(BaseEditor site, ILayoutEditorConfiguration configuration)
		{
			Site = site;

			Surface = new DesignSurface();
			Host = Surface.GetService(typeof(IDesignerHost)) as IDesignerHost;
			// The stored preference is read here, with true passed as the second argument, and
			// Dispose saves it back.
			HotTrackActive = ConfigurationHelper.GetUserSetting(HOT_TRACK_ACTIVE_SETTING, true);

			Configuration = configuration;
		}

		public void Load(PatternInstanceElement layoutRoot, IPatternElementFactory factory)
		{
			LayoutRoot = layoutRoot;
			Factory = factory;
		}

		/// <summary>
		/// The service is looked up on the designer host; the result is null when no service of
		/// type T is registered.
		/// </summary>
		public T Get<T>() where T : class
		{
			return Host.GetService(typeof(T)) as T;
		}

		public PatternInstanceElement CheckNullTable(PatternInstanceElement table)
		{
			// There is a reference: return.
			if (table != null)
				return table;

			// Return the first child if exists or create a simple one.
			table = LayoutRoot.SelectSingleElement("table");
			if (table != null)
				return table;
			// No table child exists, so the factory creates one under the root.
			return Factory.AddNewElement(LayoutRoot, "table");
		}

		public IEnumerable<Control> GetSelectedControls()
		{
			ISelectionService selectionService = Get<ISelectionService>();
			if (selectionService != null)
			{
				// The foreach casts each selected component to Control.
				foreach (Control control in selectionService.GetSelectedComponents())
					yield return control;
			}
		}

		public PatternInstanceElement GetSelectedElement()
		{
			// Only the first selected control is used; the result is null if nothing is selected
			// or its Tag is not a PatternInstanceElement.
			foreach (Control control in GetSelectedControls())
				return control.Tag as PatternInstanceElement;
			return null;
		}

		public void Dispose()
		{
			// Save settings.
			ConfigurationHelper.SetUserSetting(HOT_TRACK_ACTIVE_SETTING, HotTrackActive);

			// End session
			Surface.Dispose();
		}

		public bool OnSimpleGrid
		{
			get { return ClickTable != null && ClickTable.Type == "LayoutSimpleGrid"; }
		}

		public InsertPosition InsertPosition
		{
			get
			{
				// An occupied cell in the first column moves the insert to the next row with
				// AddRow, e.g. column 0, row 3 becomes column 0, row 4. Any other occupied cell
				// moves to the next column with IncreaseColumn, e.g. column 2, row 3 becomes
				// column 3, row 3.
				InsertPosition position = new InsertPosition(ClickPosition);

				// If it's not a free cell, update the position to a suitable place.
				if (!PatternTableHelper.IsFreePatternCell(ClickTable, position))
				{
					if (position.Column <= 0)
					{
						// If it belongs to the first column, insert a row.
						position.Set(0, position.Row + 1, InsertOption.AddRow);
					}
					else
					{
						// Otherwise, push ahead and insert to the next column.
						position.Set(position.Column + 1, position.Row, InsertOption.IncreaseColumn);
					}
				}

				return position;
			}
		}
		#endregion
	}
}
