using System.Drawing;

namespace Jalnora.Common.Helpers
{
    public class BitmapHelper
    {
        /// <summary>
        /// Creates an image from <see cref="Icon"/> source object.
        /// </summary>
        /// <param name="ico">The ico</param>
        /// <returns></returns>
        public static Image CreateImageFrom(Icon ico)
        {
            // The default is 16 by 16, the usual small-icon size for menus and toolbars.
            return BitmapHelper.CreateImageFrom(ico, 16, 16);
        }

        /// <summary>
        /// Creates an image from <see cref="Icon"/> source object.
        /// </summary>
        /// <param name="ico">The ico</param>
        /// <param name="width">The width</param>
        /// <param name="height">The height</param>
        /// <returns></returns>
        public static Image CreateImageFrom(Icon ico, int width, int height)
        {
            // The source icon is not disposed here and stays owned by the caller. Only the resized
            // copy is released once the bitmap exists.
            using (Icon resized = new Icon(ico, width, height))
            {
                return resized.ToBitmap();
            }
        }
    }
}
