using System.Drawing;

namespace Jalnora.Packages.Comparer.UI.Resources
{
	/// <summary>
	/// The comparer's button images (swap sides, the difference filters): blank 16x16 placeholders,
	/// drawn once and kept.
	/// </summary>
	public static class Images
	{
		static Bitmap s_Blank;

		static Bitmap Blank
		{
			get
			{
				if (s_Blank == null)
				{
					Bitmap bitmap = new Bitmap(16, 16);
					using (Graphics g = Graphics.FromImage(bitmap))
						g.Clear(Color.Transparent);
					s_Blank = bitmap;
				}
				return s_Blank;
			}
		}

		public static Bitmap Swap { get { return Blank; } }
		public static Bitmap FilterEqual { get { return Blank; } }
		public static Bitmap FilterLeftOrphans { get { return Blank; } }
		public static Bitmap FilterRightOrphans { get { return Blank; } }
		public static Bitmap FilterModified { get { return Blank; } }
	}
}
