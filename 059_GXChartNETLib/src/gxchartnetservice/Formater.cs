/*
 * Clones the installed UI culture's number format on first use and returns that same copy
 * afterwards.
 */
using System.Globalization;

namespace gxchartnetservice
{
	internal class Formater
	{
		private static NumberFormatInfo ni;

		public static NumberFormatInfo NI
		{
			get
			{
				if (ni == null)
				{
					CultureInfo culture = CultureInfo.InstalledUICulture;
					ni = (NumberFormatInfo)culture.NumberFormat.Clone();
				}
				return ni;
			}
		}
	}
}
