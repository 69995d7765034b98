/*
 * Extends ILayoutControl with cell-grid operations for item containers: mapping points and
 * controls to TableLayoutPanel cell positions, computing a control's drop position, removing
 * controls, checking whether an item may be inserted, and holding the backing pattern element.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common;
using System.Windows.Forms;
using System.Drawing;
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutItemContainer : ILayoutControl
	{
		TableLayoutPanelCellPosition GetCellPositionAtPoint(Point pt);
		TableLayoutPanelCellPosition CellPosition(Control c);
		InsertPosition GetDropPosition(Control c);
		void RemoveControl(Control control);
		bool CanInsertItem(Object item);
		PatternInstanceElement Element { get; set; }
		/// <summary>
		/// PointToClient and Focus have the same signatures as the Control methods, so a Control
		/// subclass can satisfy them with its inherited members.
		/// </summary>
		Point PointToClient(Point pt);
		bool Focus();
	}
}
