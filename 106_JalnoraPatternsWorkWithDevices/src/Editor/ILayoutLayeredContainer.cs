/*
 * Contract for layered containers that report the current child control at a point.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutLayeredContainer
	{
		Control GetCurrentChildAtPoint(Point pt);
	}
}
