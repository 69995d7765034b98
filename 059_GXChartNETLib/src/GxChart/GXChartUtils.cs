namespace GxChart
{
	using System.Drawing;
	using System.Drawing.Imaging;

	/// <summary>
	/// Shared helpers: the default series palette and the image encoder lookup.
	/// </summary>
	public class GXChartUtils
	{
		/// <summary>
		/// A new array of the default colours each time, since charts overwrite their copy by position
		/// ("colors" property). Series i takes colour i; pie slices take colour c+1 for category c.
		/// </summary>
		public static Color[] createDefaultColorArray()
		{
			return new Color[]{
				Color.FromArgb(0x33, 0x66, 0xCC), Color.FromArgb(0xDC, 0x39, 0x12), Color.FromArgb(0xFF, 0x99, 0x00),
				Color.FromArgb(0x10, 0x96, 0x18), Color.FromArgb(0x99, 0x00, 0x99), Color.FromArgb(0x00, 0x99, 0xC6),
				Color.FromArgb(0xDD, 0x44, 0x77), Color.FromArgb(0x66, 0xAA, 0x00), Color.FromArgb(0xB8, 0x2E, 0x2E),
				Color.FromArgb(0x31, 0x63, 0x95), Color.FromArgb(0x99, 0x44, 0x99), Color.FromArgb(0x22, 0xAA, 0x99),
				Color.FromArgb(0xAA, 0xAA, 0x11), Color.FromArgb(0x66, 0x33, 0xCC), Color.FromArgb(0xE6, 0x73, 0x00),
				Color.FromArgb(0x8B, 0x07, 0x07), Color.FromArgb(0x65, 0x10, 0x67), Color.FromArgb(0x32, 0x92, 0x62),
				Color.FromArgb(0x55, 0x74, 0xA6), Color.FromArgb(0x3B, 0x3E, 0xAC)};
		}

		/// <summary>
		/// The installed encoder for a MIME type such as "image/png", or null when there is none.
		/// </summary>
		public static ImageCodecInfo GetEncoderInfo(string mimeType)
		{
			foreach (ImageCodecInfo ici in ImageCodecInfo.GetImageEncoders())
				if (string.Compare(ici.MimeType, mimeType, true) == 0)
					return ici;
			return null;
		}
	}
}
