using System.Windows.Forms;
using System.Drawing;

namespace Jalnora.Common.Controls.Properties
{
	/// <summary>
	/// Provides the ability to preview an object on a <see cref="PropertyEditor"/>.
	/// </summary>
	internal class PreviewControl : Button
	{
		private PropertyEditor editor;

		/// <summary>
		/// Create an instance based on a given <see cref="PropertyEditor"/>.
		/// </summary>
		/// <param name="editor"></param>
		public PreviewControl( PropertyEditor editor )
		{
			this.editor = editor;
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// Paint an image to our control in the <see cref="PropertyEditor"/> location.
		/// </summary>
		/// <param name="pe"></param>
		protected override void OnPaint( PaintEventArgs pe )
		{
			Rectangle bounds = ClientRectangle;
			// The background is filled first, since PaintValue need not cover the whole area.
			// base.OnPaint is never called, so no button face is drawn.
			using ( Brush brush = new SolidBrush( editor.BackColor ))
			{
				pe.Graphics.FillRectangle(brush, bounds );
				editor.Editor.PaintValue( editor.Value, pe.Graphics, bounds );
				// Drawn last so the painted value cannot cover it. The -1 keeps the right and
				// bottom edges inside the client area.
				pe.Graphics.DrawRectangle(SystemPens.WindowText, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height -1);
			}
		}
	}
}
