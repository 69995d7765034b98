/*
 * Overrides the sync-target lookup of a character visual property so the control's parent is
 * returned whenever it has one.
 */
using Jalnora.WinEditor.Controls.Text;
using System.Windows.Forms;
using Jalnora.WinEditor.Controls;

namespace Jalnora.WinEditor.Controls.Windows
{
	class CanvasTextCharVisualProperty : TextCharVisualProperty
	{
		public CanvasTextCharVisualProperty(string internalName, int pixelPerChar)
			: base(internalName, pixelPerChar)
		{
		}

		public override Control GetControlToSync(Control control)
		{
			// A control with no parent is returned itself, so the result is never null.
			if (control.Parent == null)
				return (control);

			return (control.Parent);
		}
	}
}
