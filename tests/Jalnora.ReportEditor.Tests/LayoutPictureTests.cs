using System.Drawing;
using System.IO;
using System.Web;
using CaldaTro.Common.Objects;
using CaldaTro.WebIdeProxy.Helpers;
using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Diagram.Tests;
using Xunit;

namespace Jalnora.ReportEditor.Tests
{
	/// <summary>
	/// The web IDE's KB facade (057) answers a procedure's layout as a picture (ReportLayoutHelper over the report
	/// editor's design panel).
	/// </summary>
	[Collection(Host.Collection)]
	public class LayoutPictureTests
	{
		readonly Host m_Host;

		public LayoutPictureTests(Host host)
		{
			m_Host = host;
		}

		/// <summary>
		/// A procedure's layout: a PNG of the design panel, never smaller than 815 by 400
		/// pixels (not the 500 by 500 picture of an error). Under Mono, Control.DrawToBitmap draws the panel alone,
		/// not the design surface inside it, so the picture shows no band.
		/// </summary>
		[Fact]
		public void AProceduresLayout_IsAnsweredAsAPngPicture()
		{
			Procedure procedure = new Procedure(m_Host.KB.DesignModel) { Name = "CustomerList" };

			ResponseRecorder recorder = new ResponseRecorder();
			HttpResponse response = new HttpContext(recorder).Response;
			new ReportLayoutHelper().WriteLayoutToResponse(new GxProcedure(procedure).Layout, response);
			response.Flush();

			Assert.Equal("image/png", response.ContentType);
			using (Bitmap picture = new Bitmap(new MemoryStream(recorder.Body.ToArray())))
			{
				Assert.True(picture.Width >= 815 && picture.Height >= 400, picture.Size.ToString());
			}
		}
	}
}
