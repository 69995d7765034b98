/*
 * Contract for working out where dragged controls would land in a container at a point: the target
 * cell rectangle and the insert position.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface IDragLayoutEngine
	{
		Rectangle GetDropCellRectangle(object container, Point pt, IEnumerable<Control> dragControls);
		InsertPosition GetDropPosition(object container, Point pt, IEnumerable<Control> dragControls);
	}
}
