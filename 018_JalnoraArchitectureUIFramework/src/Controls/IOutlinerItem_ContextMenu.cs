/*
 * Lets an outliner item show its own context menu at a given point.
 */
using System.Drawing;

namespace Jalnora.Architecture.UI.Framework.Controls
{
	public interface IOutlinerItem_ContextMenu : IOutlinerItem
	{
		void ShowContextMenu(Point pt);
	}
}
