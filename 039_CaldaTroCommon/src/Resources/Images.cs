/*
 * Serves every KB object image as one of two shared blanks, created on first use and then reused.
 * The 16x16 transparent bitmap is made by Blank, and BlankIcon wraps that same bitmap as an icon.
 * Each public Icon property returns BlankIcon, and each public Bitmap property returns Blank.
 */
using System.Drawing;

namespace CaldaTro.Common.Resources
{
	/// <summary>
	/// The images of the KB object model: blank placeholders, 16x16, drawn once and kept.
	/// </summary>
	public static class Images
	{
		/// <summary>
		/// Null until Blank is first read; after that it holds the one bitmap that every Bitmap
		/// property returns.
		/// </summary>
		static Bitmap s_Blank;
		/// <summary>
		/// Null until BlankIcon is first read; after that it holds the one icon that every Icon
		/// property returns.
		/// </summary>
		static Icon s_BlankIcon;

		static Bitmap Blank
		{
			get
			{
				if (s_Blank == null)
				{
					// A new Bitmap of this size is 32-bit ARGB, so clearing it to Transparent
					// leaves every pixel with alpha zero.
					Bitmap bitmap = new Bitmap(16, 16);
					using (Graphics g = Graphics.FromImage(bitmap))
						g.Clear(Color.Transparent);
					s_Blank = bitmap;
				}
				return s_Blank;
			}
		}

		static Icon BlankIcon
		{
			get
			{
				// The icon is built from Blank, so reading BlankIcon first also creates the
				// bitmap.
				if (s_BlankIcon == null)
					s_BlankIcon = Icon.FromHandle(Blank.GetHicon());
				return s_BlankIcon;
			}
		}

		/// <summary>
		/// Callers share these instances, so disposing or changing one affects every property that
		/// returns it.
		/// </summary>
		public static Icon StatusOk { get { return BlankIcon; } }
		public static Icon StatusError { get { return BlankIcon; } }
		public static Icon StatusWarning { get { return BlankIcon; } }
		public static Icon StatusNotFound { get { return BlankIcon; } }
		public static Icon StatusEqual { get { return BlankIcon; } }
		public static Icon StatusEqualWarning { get { return BlankIcon; } }
		public static Icon WebFormPart { get { return BlankIcon; } }
		public static Icon WinFormPart { get { return BlankIcon; } }
		public static Icon UserControl { get { return BlankIcon; } }
		public static Icon HelpPart { get { return BlankIcon; } }
		public static Icon LayoutPart { get { return BlankIcon; } }
		public static Icon ConditionsPart { get { return BlankIcon; } }
		public static Icon EventsPart { get { return BlankIcon; } }
		public static Icon RulesPart { get { return BlankIcon; } }
		public static Icon VariablesPart { get { return BlankIcon; } }
		public static Icon SDT { get { return BlankIcon; } }
		public static Icon SmartDevices { get { return BlankIcon; } }
		public static Icon Transaction { get { return BlankIcon; } }
		public static Icon MasterPage { get { return BlankIcon; } }
		public static Icon WebComponent { get { return BlankIcon; } }
		public static Icon Theme { get { return BlankIcon; } }
		public static Icon ThemeSD { get { return BlankIcon; } }
		public static Icon Environments { get { return BlankIcon; } }
		public static Icon DataStores { get { return BlankIcon; } }
		public static Bitmap Form_Win_Type { get { return Blank; } }
		public static Bitmap Form_Text_Type { get { return Blank; } }
		public static Bitmap Form_Mobile_Type { get { return Blank; } }
		public static Bitmap NoImageError { get { return Blank; } }
		public static Bitmap color_type2_background { get { return Blank; } }
	}
}
