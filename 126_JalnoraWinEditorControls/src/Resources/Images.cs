using System.Drawing;

namespace Jalnora.WinEditor.Controls.Resources
{
	/// <summary>
	/// The controls' images. No image file ships: the prompt button's image (three dots) is drawn
	/// here.
	/// </summary>
	internal static class Images
	{
		private static Bitmap s_PromptButton;

		public static Bitmap PromptButton
		{
			get
			{
				if (s_PromptButton == null)
				{
					Bitmap bitmap = new Bitmap(16, 16);
					using (Graphics g = Graphics.FromImage(bitmap))
					{
						g.Clear(Color.Transparent);
						for (int i = 0; i < 3; i++)
							g.FillRectangle(Brushes.Black, 3 + i * 4, 10, 2, 2);
					}
					s_PromptButton = bitmap;
				}
				return s_PromptButton;
			}
		}
	}
}
