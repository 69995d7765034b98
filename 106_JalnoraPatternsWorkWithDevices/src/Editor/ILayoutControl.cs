/*
 * Contract for controls in a layout built from pattern instance elements: they are initialized and
 * loaded from an element, can approve or refuse a KBObject being added, and follow the parent's
 * back color.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using System.Drawing;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public interface ILayoutControl
	{
		string CellChildName	{ get; }
		string CustomAttributeFromValue { get; }

		void Initialize(PatternInstanceElement elem);
		void LoadItem(PatternInstanceElement elem);
		bool OnControlAdding(KBObject obj);
		void OnParentBackColorChanged(Color color);
	}
}
