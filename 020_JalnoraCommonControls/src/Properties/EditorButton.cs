using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Controls.Properties
{
	/// <summary>
	/// Subclass of a button that knows how to paint itself as either a combo-button
	/// or a dialog-edit button.
	/// </summary>
	internal class EditorButton : Button
	{
		private bool m_dialog;
		private bool m_pushed;

		/// <summary>
		/// Initializes a new instance of the <see cref="EditorButton"/> class.
		/// </summary>
		public EditorButton()
		{
			// Selectable while TabStop is false: a click can focus the button, but Tab skips it.
			SetStyle(ControlStyles.Selectable, true);
			BackColor = SystemColors.Control;
			ForeColor = SystemColors.ControlText;
			TabStop = false;
			// Keeps the button from acting as the form's default button, so Enter does not click
			// it.
			IsDefault = false;
			m_dialog = false;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Gets or sets a value indicating whether this is a dialog-based
		/// button, or a combo-based button.
		/// </summary>
		/// <value></value>
		/// <returns>true if dialog-styled, otherwise false.</returns>
		public bool IsDialog
		{
			get
			{
				return m_dialog;
			}
			set
			{
				m_dialog = value; 
				// Repaints at once so the switch between dots and combo arrow shows without
				// waiting for another paint.
				Invalidate();
			}
		}

		/// <summary>
		/// Handles the <see cref="Control.MouseDown"/> event.
		/// </summary>
		/// <param name="arg">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseDown(MouseEventArgs arg)
		{
			base.OnMouseDown(arg);
			if (arg.Button == MouseButtons.Left)
			{
				// Only the left button drives the pushed look. Other buttons neither set nor clear
				// it.
				m_pushed = true;
				Invalidate();
			}
		}

		/// <summary>
		/// Handles the <see cref="Control.MouseUp"/> event.
		/// </summary>
		/// <param name="arg">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		protected override void OnMouseUp(MouseEventArgs arg)
		{
			base.OnMouseUp(arg);
			if (arg.Button == MouseButtons.Left)
			{
				m_pushed = false;
				Invalidate();
			}
		}

		/// <summary>
		/// Paints the button in either a combo-styled manner or a Dialog styled.
		/// </summary>
		/// <param name="pe">Contains the paint event args.</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe) 
		{
			Graphics graphics = pe.Graphics;
			Rectangle bounds = ClientRectangle;
			if (m_dialog)
			{
				// draw the ... dots on the button
				base.OnPaint(pe);
				// The three 2x2 dots at x, x+4 and x+8 span 10 px, hence the -5. For example,
				// width 17 gives x = 3 and the dots cover 3 to 12.
				int x = bounds.X + (bounds.Width / 2) - 5;
				int y = bounds.Bottom - 5;
				using (Brush brush = new SolidBrush(this.Enabled ? SystemColors.ControlText : SystemColors.GrayText)) 
				{
					graphics.FillRectangle(brush, x, y, 2, 2);
					graphics.FillRectangle(brush, x + 4, y, 2, 2);
					graphics.FillRectangle(brush, x + 8, y, 2, 2);
				}
				return;
			}
			// Disabled overrides pushed, so a disabled button never draws pressed.
			ButtonState state = (!this.Enabled) ? ButtonState.Inactive : (m_pushed ? ButtonState.Pushed : ButtonState.Normal);
			ControlPaint.DrawComboButton(graphics, this.ClientRectangle, state);
		}
	}
}
