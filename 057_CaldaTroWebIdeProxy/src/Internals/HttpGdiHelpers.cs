/*
 * Sends bitmaps to an HTTP response as uncached PNG data, and draws an exception's message and
 * stack trace onto a bitmap so an error can be returned as an image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.IO;
using Jalnora.Common.Tracing;
using System.Web;

namespace CaldaTro.WebIdeProxy.Internals
{
	internal static class HttpGdiHelpers
	{
		/// <summary>
		/// Takes ownership of img: the using disposes it whether encoding succeeds or not. The PNG
		/// is encoded into memory before its bytes are copied out. Any error is traced and
		/// swallowed, so the caller is never told of a failure.
		/// </summary>
		internal static void WriteImageToResponse(Bitmap img, HttpResponse response)
		{
			using (Bitmap bitmap = img)
			{
				try
				{
					using (var ms = new MemoryStream())
					{
						EncoderParameters ps = new EncoderParameters(1);
						EncoderParameter p = new EncoderParameter(Encoder.Quality, 100L);
						ps.Param[0] = p;
						var codecInfo = GetEncoderInfo("image/png");
						img.Save(ms, codecInfo, ps);

						byte[] imgData = ms.ToArray();
						response.OutputStream.Write(imgData, 0, imgData.Length);
						response.ContentType = "image/png";
						response.AppendHeader("Cache-Control", "no-cache");
						response.AppendHeader("Pragma", "no-cache");
					}
				}
				catch (Exception ex)
				{
					TraceManager.Error(ex.Message, ex);
				}
			}
		}

		internal static Bitmap WriteExceptionImage(Exception ex)
		{
			var bmp = new Bitmap(500, 500);
			WriteExceptionImage(ex, 0, 0, 500, 500, bmp);
			return bmp;
		}

		/// <summary>
		/// Paints a white box at (x, y, width, height), then the message in red 10-point text, then
		/// the stack trace in black 8-point text starting 10 pixels lower. With the 500×500
		/// overload, the trace area is (0, 10, 500, 490).
		/// </summary>
		internal static void WriteExceptionImage(Exception ex, int x, int y, int width, int height, Bitmap bitmap)
		{
			var g = Graphics.FromImage(bitmap);
			using (var background = new SolidBrush(Color.White))
			{
				g.FillRectangle(background, new System.Drawing.Rectangle(x, y, width, height));
			}

			using (var font = new Font(FontFamily.GenericSerif, 10f))
			{
				using (var brush = new SolidBrush(Color.Red))
				{
					g.DrawString(ex.Message, font, brush, new System.Drawing.Rectangle(x, y, width, height));
				}
			}

			using (var stackfont = new Font(FontFamily.GenericSerif, 8))
			{
				using (var black = new SolidBrush(Color.Black))
				{
					g.DrawString(ex.StackTrace, stackfont, black, new System.Drawing.Rectangle(x, (y + 10), width, height - 10));
				}
			}
		}

		private static ImageCodecInfo GetEncoderInfo(String mimeType)
		{
			var encoders = ImageCodecInfo.GetImageEncoders();
			return encoders.FirstOrDefault(t => t.MimeType == mimeType);
		}
	}
}
