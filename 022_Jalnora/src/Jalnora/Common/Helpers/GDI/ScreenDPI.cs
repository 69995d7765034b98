/*
 * Reads the screen's logical pixels per inch through GDI and caches them in a static Size, falling
 * back to 96 by 96 when no screen device can be queried. Size, Width and Height all go through
 * EnsureValues, which queries only while the cache is empty, so callers need no setup step.
 * ScaleWidth and ScaleHeight convert a measure laid out at 96 pixels per inch to the cached
 * density, with rounding.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;

using Jalnora.Common.Helpers;

namespace Jalnora.Common.Helpers.GDI
{
    public class ScreenDPI
    {
        // PInvoke Spy begin
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [DllImport("gdi32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
        // PInvoke Spy end

        enum DeviceCap
        {
            // http://www.pinvoke.net/default.aspx/gdi32.GetDeviceCaps
            LOGPIXELSX = 88, // Logical pixels/inch in X
            LOGPIXELSY = 90	// Logical pixels/inch in Y
        }

        public static Size Size
        {
            get
            {
                EnsureValues();
                return dpiSize;
            }
        }

        public static int Width
        {
            get { return Size.Width; }
        }

        public static int Height
        {
            get { return Size.Height; }
        }


        /// <summary>
        /// Multiply integer by, divide to decimal, add 0.5 and convert to int
        /// </summary>
        static int MulRoundDiv(float n1, float n2, float n3)
        {
            // Adding half the divisor before the truncating cast rounds to nearest, so 10 at 120
            // DPI gives (1200 + 48) / 96 = 13 for an exact 12.5.
            return (int)(((n1 * n2) + (n3 / 2f)) / n3);
        }

        public static int ScaleWidth(int width)
        {
            return MulRoundDiv(width, Width, 96f);
        }

        public static int ScaleHeight(int height)
        {
            return MulRoundDiv(height, Height, 96f);
        }

        static void EnsureValues()
        {
            // A non-empty cache means an earlier call already ran; a reading of zero on both axes
            // leaves it empty, so the query repeats on the next call.
            if (!dpiSize.IsEmpty) {
                return;}

            // set default values
            dpiSize.Width = 96;
            dpiSize.Height = 96;

            IntPtr dc;
            try
            {
                dc = GetDC(IntPtr.Zero);
            }
            catch (EntryPointNotFoundException)
            {
                // No screen device call on this platform (Mono on X11): the defaults stand, as
                // when no device is returned.
                return;
            }
            if (0 == dc.ToInt32()) {
                return;}

            try
            {
                int tmp;
                tmp = GetDeviceCaps(dc, (int)DeviceCap.LOGPIXELSX);
                // A negative reading is skipped so that axis keeps 96, while zero is stored as
                // read.
                if (0 <= tmp) {
                    dpiSize.Width = tmp;}
                tmp = GetDeviceCaps(dc, (int)DeviceCap.LOGPIXELSY);
                if (0 <= tmp) {
                    dpiSize.Height = tmp;}
            }
            finally
            {
                // The finally block releases the device context even when GetDeviceCaps throws.
                ReleaseDC(IntPtr.Zero, dc);
            }
        }
        private static Size dpiSize;
    }
}
