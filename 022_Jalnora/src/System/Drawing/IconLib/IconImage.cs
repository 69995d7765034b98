using System.Drawing.IconLib.BitmapEncoders;

namespace System.Drawing.IconLib
{
    /// <summary>
    /// One image of an icon.
    /// </summary>
    [Author("Doe, Jane")]
    public class IconImage
    {
        private ImageEncoder m_Encoder = new BMPEncoder();

        internal ImageEncoder Encoder
        {
            get { return m_Encoder; }
        }

        public int Width
        {
            get { return m_Encoder.Width; }
        }

        public int Height
        {
            get { return m_Encoder.Height; }
        }

        public IconImageFormat IconImageFormat
        {
            get { return m_Encoder.IconImageFormat; }
            set
            {
                if (value == m_Encoder.IconImageFormat)
                    return;
                ImageEncoder encoder = value == IconImageFormat.PNG ? (ImageEncoder)new PNGEncoder() : new BMPEncoder();
                encoder.CopyFrom(m_Encoder);
                m_Encoder = encoder;
            }
        }

        /// <summary>
        /// Takes the image from bitmap; the mask is not used, as the bitmap's own alpha and the
        /// transparent color give the transparency.
        /// </summary>
        public void Set(Bitmap bitmap, Bitmap bitmapMask, Color transparentColor)
        {
            m_Encoder.SetBitmap(bitmap, transparentColor);
        }

        public Icon Icon
        {
            get { return m_Encoder.Icon; }
        }
    }
}
