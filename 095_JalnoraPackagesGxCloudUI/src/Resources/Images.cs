using System.Drawing;

namespace Jalnora.Packages.GxCloud.UI.Resources
{
	/// <summary>
	/// The cloud UI package's images: blank 16x16 placeholders, drawn once and kept.
	/// </summary>
	internal static class Images
	{
		static Icon s_BlankIcon;

		static Icon BlankIcon
		{
			get
			{
				if (s_BlankIcon == null)
				{
					using (Bitmap bitmap = new Bitmap(16, 16))
					{
						using (Graphics g = Graphics.FromImage(bitmap))
							g.Clear(Color.Transparent);
						s_BlankIcon = Icon.FromHandle(bitmap.GetHicon());
					}
				}
				return s_BlankIcon;
			}
		}

		internal static Icon CloudApplication { get { return BlankIcon; } }
		internal static Icon CloudDeploys { get { return BlankIcon; } }
	}
}
