using System.Drawing;

namespace Jalnora.Common.Helpers.GDI
{
	public static class BitmapExtensions
	{
		/// <summary>
		/// The bitmap as an icon (see GdiHelper.ToIcon).
		/// </summary>
		public static Icon ToIcon(this Bitmap bitmap)
		{
			return GdiHelper.ToIcon(bitmap);
		}
	}
}
