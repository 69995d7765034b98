/*
 * Maps zoom percentages to one-based positions in a fixed list and back. For example, 150 maps to
 * 3, and 3 maps back to 150.
 */
using System;

namespace Jalnora.Common.Helpers.Zoom
{
	/// <summary>
	/// Description of ZoomHelper.
	/// </summary>
	public class ZoomHelper
    {
        private static int[] zoomFactors = new int[] { 50, 100, 150, 200, 300, 400, 800 };

        public static int ZoomFactorToIndex(int zoomFactor)
        {
            for (int i = 0; i < zoomFactors.Length; i++)
            {
                if (zoomFactor == zoomFactors[i])
                {
                    return i + 1;
                }
            }
            // An unlisted factor gives 8, one past the last position. ZoomFactorFromIndex(8) then
            // falls into its catch and yields 100.
            return 8;
        }

        public static int ZoomFactorToIndex(float zoomFactor)
        {
            // 1.5f rounds to 150, which gives index 3.
            return ZoomHelper.ZoomFactorToIndex((int)Math.Round((double)(zoomFactor * 100f)));
        }

        public static int ZoomFactorFromIndex(object indexObj)
        {
            try
            {
                // A value that is not a numeric string, or an out-of-range index, lands in the
                // catch and gives 100.
                int index = int.Parse((string)indexObj);
                return zoomFactors[index - 1];
            }
            catch
            {
                return 100;
            }
        }
	}
}
