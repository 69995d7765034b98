using System.Drawing;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	// Fix: 11980: This control is to fix a bug with the '[' and '@' key not working during label edition.
	/// <summary>
	/// Tailored editing control for desinger label editing.
	/// </summary>
	public class DesignerInlineEditor : GoControl
	{
		// Field members
		private bool m_Painted = false;

		/// <summary>
		/// Inline label editor whose control is positioned once per edit session.
		/// </summary>
		public override void DoEndEdit(GoView view)
		{
			base.DoEndEdit(view);

			// Repaint everything again after the end edit.
			m_Painted = false;
		}

		public override void Paint(System.Drawing.Graphics g, GoView view)
		{
			// Don't paint on overview.
			if (!(view is GoOverview))
			{
				System.Windows.Forms.Control control = GetControl(view);

				// Fix: 12722
				if (control != null && !m_Painted)
				{
					RectangleF rect = Bounds;

					// Fix 6820: Custom edit area for object.
					TextShape textShape = EditedObject as TextShape;

					if (textShape != null && textShape.BoundsController != null)
					{
						// Text shapes with a bounds controller edit in the controller's area
						// instead of the label bounds.
						rect = textShape.BoundsController.GetMaxBounds();
					}

					Rectangle viewRect = view.ConvertDocToView(rect);
					control.Bounds = viewRect;
					control.Visible = true;
					m_Painted = true;
				}
			}
		}
	}
}
