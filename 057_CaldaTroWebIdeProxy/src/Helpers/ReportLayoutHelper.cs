/*
 * Renders a procedure's report layout into a bitmap and writes it to an HTTP response. The drawing
 * runs on a thread made by Threading.CreateServerThread while the caller waits on Join. The input
 * layout and the result image pass between the threads through instance fields, under a static
 * lock that runs one render at a time. The panel size comes from the page width and band heights,
 * held to minimum sizes, and errors become an exception image.
 */
using System;
using System.Web;
using System.Windows.Forms;

using Jalnora.Common.Helpers;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.WebIdeProxy.Internals;
using CaldaTro.WebIdeProxy.Parts;
using Jalnora.Packages.ReportEditor;
using DevExpress.XtraReports.UI;

namespace CaldaTro.WebIdeProxy.Helpers
{
	public class ReportLayoutHelper
	{
		private const int BAND_H = 23;
		private const int MARGIN = 21;
		private const int MIN_H = 400;
		private const int MIN_W = 500 + 315;
		private GxProcedureLayoutPart m_layout;
		private int m_height = 45;
		private int m_width;

		#region Public methods

		/// <summary>
		/// Every failure, including one while writing the response, is swallowed, so the response
		/// may be left empty.
		/// </summary>
		public void WriteLayoutToResponse(GxProcedureLayoutPart layout, HttpResponse response)
		{
			try
			{
				System.Drawing.Bitmap result = GetImage(layout);
				HttpGdiHelpers.WriteImageToResponse(result, response);
			}
			catch { }
		}
		#endregion

		#region Initialize
		private System.Drawing.Bitmap m_image;
		private System.Drawing.Bitmap GetImage(GxProcedureLayoutPart layout)
		{
			System.Drawing.Bitmap result;
			try
			{
				lock (root)
				{
					// The field is set before the thread starts and m_image is read after Join, so
					// the worker sees the input and the caller sees the output.
					m_layout = layout;
					System.Threading.Thread thread = Threading.CreateServerThread(new System.Threading.ParameterizedThreadStart(GetImageSTA));
					thread.Start();
					thread.Join();
					result = m_image;
				}
			}
			catch (Exception ex)
			{
				result = HttpGdiHelpers.WriteExceptionImage(ex);
			}
			return result;
		}
		#endregion

		#region Threaded methods
		private static object root = new object();
		private void GetImageSTA(object req)
		{
			try
			{
				ReportDocument document = new ReportDocument();
				ReportLayout layout = m_layout.m_layout.Layout;
				document.ReportLayout = layout;

				// Example: a 600 px page plus MARGIN 21 gives 621. Height starts at 45, and two
				// 100 px bands add 123 each, giving 291. Both are below the minimums, so the panel
				// is 815 by 400.
				m_width = ReportUnits.ReportToPixelWidth(document.PageSize.Width) + MARGIN;
				m_height = 45;
				foreach (DevExpress.XtraReports.UI.Band band in document.Bands)
					m_height += ReportUnits.ReportToPixelHeight(band.Height) + BAND_H;
				using (DesignPanel dp = new DesignPanel())
				{
					dp.OpenReport(document);
					dp.Height = m_height > MIN_H ? m_height : MIN_H;
					dp.Width = m_width > MIN_W ? m_width : MIN_W;
					// Pumps pending window messages so the design panel lays itself out before it
					// is drawn.
					Application.DoEvents();
					m_image = new System.Drawing.Bitmap(dp.Width, dp.Height);
					dp.DrawToBitmap(m_image, new System.Drawing.Rectangle(0, 0, dp.Width, dp.Height));
				}
			}
			catch (Exception ex)
			{
				m_image = HttpGdiHelpers.WriteExceptionImage(ex);
			}
		}
		#endregion
	}
}
