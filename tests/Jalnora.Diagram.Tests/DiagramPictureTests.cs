using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Web;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts.Diagram;
using CaldaTro.WebIdeProxy.Helpers;
using GxDiagram = CaldaTro.WebIdeProxy.Objects.GxDiagram;
using Jalnora.Architecture.Common.Objects;
using Xunit;

namespace Jalnora.Diagram.Tests
{
	/// <summary>
	/// The web IDE's KB facade (057) answers a diagram of the KB as a picture (DiagramHelper over the diagram package).
	/// </summary>
	[Collection(Host.Collection)]
	public class DiagramPictureTests
	{
		readonly Host m_Host;

		public DiagramPictureTests(Host host)
		{
			m_Host = host;
		}

		/// <summary>
		/// A diagram holding a module: the response is a PNG of the diagram (not the 500 by 500 picture of an
		/// error), with the module's box drawn.
		/// </summary>
		[Fact]
		public void ADiagramOfAModule_IsAnsweredAsAPngPicture()
		{
			Module stock = new Module(m_Host.KB.DesignModel) { Name = "Stock", Parent = Module.GetRoot(m_Host.KB.DesignModel) };
			stock.Save();
			CaldaTro.Common.Objects.Diagram diagram = new CaldaTro.Common.Objects.Diagram(m_Host.KB.DesignModel) { Name = "StockModules" };
			diagram.DiagramPart.Graph.Layers.Single().Nodes.Add(new ModuleNode(Guid.NewGuid())
			{
				Bounds = new RectangleF(40, 40, 150, 1),
				KBObjectReference = new KBObjectReference(stock.Key),
				Expanded = true
			});

			ResponseRecorder recorder = new ResponseRecorder();
			HttpResponse response = new HttpContext(recorder).Response;
			new DiagramHelper().WriteDiagramToResponse(new GxDiagram(diagram), response);
			response.Flush();

			Assert.Equal("image/png", response.ContentType);
			using (Bitmap picture = new Bitmap(new MemoryStream(recorder.Body.ToArray())))
			{
				Assert.NotEqual(new Size(500, 500), picture.Size);
				Assert.Contains(Enumerable.Range(0, picture.Width), x => Enumerable.Range(0, picture.Height).Any(y => picture.GetPixel(x, y).GetBrightness() < 0.5f));
			}
		}
	}
}
