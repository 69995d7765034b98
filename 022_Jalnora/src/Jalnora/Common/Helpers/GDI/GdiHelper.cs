/*
 * Converts between bitmaps and icons. ToIcon builds a one-entry MultiIcon from the bitmap, and
 * ToBitmap keeps the result of each Icon.ToBitmap call, keyed by the Icon instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.IconLib;

namespace Jalnora.Common.Helpers.GDI
{
    public class GdiHelper
    {
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr handle);

		[DllImport("gdi32.dll", CharSet=CharSet.Auto)]
		public static extern IntPtr DeleteObject(IntPtr hObject);

		public static Icon ToIcon(Bitmap bmp)
		{
			MultiIcon mIcon = new MultiIcon();
			// The name only labels the single icon inside the temporary container.
			SingleIcon sIcon = mIcon.Add("dummy");

			sIcon.CreateFrom(bmp, IconOutputFormat.Vista);
			
			return sIcon.Icon;
		}
    	
		/// <summary>
		/// Entries are never removed, so each converted bitmap stays alive, and shared with every
		/// caller, for the life of the process.
		/// </summary>
		private static Dictionary<Icon, Bitmap> m_Bitmaps = new Dictionary<Icon, Bitmap>();
		public static Bitmap ToBitmap(Icon ico)
		{
			if (ico == null)
			{
				return null;
			}

			Bitmap bmp;
			if (!m_Bitmaps.TryGetValue(ico, out bmp))
			{
				bmp = ico.ToBitmap();
				m_Bitmaps[ico] = bmp;
			}

			return bmp;
		}


    }
}
