/*
 * Contract for a layout's root: it exposes the element factory and hosting editor, selects a
 * control's parent, and shows a context menu at a point.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Editors;
using Jalnora.Packages.Patterns.Custom;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutRoot
	{
		IPatternElementFactory Factory { get; }
		BaseEditor Site { get; }
		void SelectParent(System.Windows.Forms.Control c);
		void ShowContextMenu(System.Windows.Forms.Control c, System.Drawing.Point pt);
	}
}
