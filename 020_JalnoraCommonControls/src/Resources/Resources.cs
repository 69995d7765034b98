using System.Drawing;

namespace Jalnora.Common.Controls.Resources
{
    /// <summary>
    /// The images of the controls. The image files are not in the repository: each is a blank
    /// placeholder of its size.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Error { get { return Blank(32); } }
        internal static Bitmap Warning { get { return Blank(32); } }
        internal static Bitmap OK { get { return Blank(32); } }
        internal static Bitmap LoadInfo { get { return Blank(32); } }
        internal static Bitmap Wait { get { return Blank(32); } }

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
