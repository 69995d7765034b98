using System;
using System.Drawing;
using Nevron.Diagram;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// A button drawn as its image (centred on a point of a connector); a click raises Clicked.
	/// </summary>
	public class ImageButtonShape : NShape
	{
		private readonly Image image;

		public event EventHandler Clicked;

		public ImageButtonShape(NPointF location, Image image)
		{
			this.image = image;
			float width = image != null ? image.Width : 16;
			float height = image != null ? image.Height : 16;
			Bounds = new NRectangleF(location.X, location.Y, width, height);
		}

		protected override bool OnClick()
		{
			if (Clicked != null)
				Clicked(this, EventArgs.Empty);
			return true;
		}

		protected override void Paint(Graphics g, NDrawingDocument document)
		{
			RectangleF r = Bounds.ToRectangleF();
			if (image != null)
				g.DrawImage(image, r);
			else
				g.DrawRectangle(Pens.Black, r.X, r.Y, r.Width, r.Height);
		}
	}
}
