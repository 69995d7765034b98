using System.Drawing;

namespace Jalnora.Gam.Packager.UI.Properties
{
    /// <summary>
    /// The wizard's images. No image file ships with the part, so the GAM mark the headers show
    /// is drawn here: a plain badge with the product's short name.
    /// </summary>
    internal class Resources
    {
        private static Bitmap _Gam;

        internal static Bitmap gam
        {
            get
            {
                if (_Gam == null)
                {
                    _Gam = new Bitmap(48, 48);
                    using (Graphics graphics = Graphics.FromImage(_Gam))
                    using (Font font = new Font(FontFamily.GenericSansSerif, 11, FontStyle.Bold))
                    using (StringFormat format = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                    {
                        graphics.Clear(Color.Transparent);
                        graphics.FillEllipse(Brushes.SteelBlue, 1, 1, 46, 46);
                        graphics.DrawString("GAM", font, Brushes.White, new RectangleF(0, 0, 48, 48), format);
                    }
                }
                return _Gam;
            }
        }
    }
}
