using System.Drawing;

namespace Jalnora.Core.UI.Resources
{
	/// <summary>
	/// The IDE's images that the comparer draws (the default marks, the properties page): blank
	/// 16x16 placeholders, drawn once and kept.
	/// </summary>
	public static class Images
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

		public static Icon Default { get { return BlankIcon; } }
		public static Icon DefaultDisabledOverlay { get { return BlankIcon; } }
		public static Icon DefaultEnabledOverlay { get { return BlankIcon; } }
		public static Icon Properties { get { return BlankIcon; } }
	}
}
