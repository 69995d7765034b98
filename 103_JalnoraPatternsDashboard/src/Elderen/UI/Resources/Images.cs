using System.Drawing;

namespace Elderen.UI.Resources
{
	/// <summary>
	/// The IDE's object images the dashboard pattern shows; blank placeholders (the images are not
	/// in the tree).
	/// </summary>
	internal static class Images
	{
		private static Icon ms_ObjectDashboard;

		public static Icon ObjectDashboard
		{
			get
			{
				if (ms_ObjectDashboard == null)
				{
					using (Bitmap blank = new Bitmap(16, 16))
						ms_ObjectDashboard = Icon.FromHandle(blank.GetHicon());
				}
				return ms_ObjectDashboard;
			}
		}
	}
}
