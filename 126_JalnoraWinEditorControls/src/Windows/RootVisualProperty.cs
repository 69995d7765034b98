/*
 * Defines a property whose value is never read back from a control, and which syncs against the
 * control's parent rather than the control itself.
 */
using Jalnora.Architecture.Common.Objects;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Helpers.Controls;
using Jalnora.Common.Properties;
using System.Drawing.Design;
using CaldaTro.Common.Objects;
using Jalnora.WinEditor.Controls.Properties;
using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.WinEditor.Controls.Windows
{
	public class RootVisualProperty : VisualProperty
	{
		public RootVisualProperty(string internalName, string visualName) : base(internalName, visualName)
		{ }

		public override bool CanGetFromControl
		{
			get { return false; }
		}

		public override Control GetControlToSync(Control control)
		{
			// A control with no parent falls back to whatever the base class selects.
			if (control.Parent != null)
				return control.Parent;

			return base.GetControlToSync(control);
		}
	}
}
