using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Common.Framework.Commands;
using Jalnora.Core.UI.Documents;
using Jalnora.Layers.Framework;
using Jalnora.Packages.Diagram;
using Jalnora.Packages.Diagram.Shapes;
using Nevron.Diagram;
using Nevron.Diagram.WinForm;
using Nevron.GraphicsCore;
using Xunit;

namespace Jalnora.Diagram.Tests
{
	/// <summary>
	/// The diagram package as the host loads it, and its editor showing a diagram of two transactions.
	/// </summary>
	[Collection(Host.Collection)]
	public class DiagramEditorTests
	{
		readonly Host m_Host;

		public DiagramEditorTests(Host host)
		{
			m_Host = host;
		}

		static IGxPackageUI DiagramPackageUI
		{
			get { return (IGxPackageUI)GeneralPackageManager.Manager.GetPackage(DiagramPackage.guid); }
		}

		/// <summary>
		/// Initialized by the host: its editor is the diagram part's view and its options are under "Diagrams".
		/// </summary>
		[Fact]
		public void TheHostInitializesTheDiagramPackage_ItsEditorIsTheDiagramPartsView()
		{
			Assert.IsType<DiagramEditor>(DiagramPackageUI.GetView(DiagramPart.TypeGuid));
			Assert.Contains(m_Host.ToolsOptions.Categories, c => c.Name == "Diagrams");
		}

		Module SavedModule(string name, Module parent)
		{
			Module module = new Module(m_Host.KB.DesignModel);
			module.Name = name;
			module.Parent = parent;
			module.Save();
			return module;
		}

		static ModuleNode NodeOf(Module module)
		{
			ModuleNode node = new ModuleNode(Guid.NewGuid());
			node.Bounds = new RectangleF(40, 40, 150, 1);
			node.KBObjectReference = new KBObjectReference(module.Key);
			node.Expanded = true;
			return node;
		}

		DiagramEditor Show(DiagramPart part)
		{
			DiagramEditor editor = (DiagramEditor)DiagramPackageUI.GetView(DiagramPart.TypeGuid);
			Form window = m_Host.Window;
			window.Controls.Clear();
			editor.Dock = DockStyle.Fill;
			window.Controls.Add(editor);
			editor.Viewed = new GxDocumentPart(new GxDocument(part.KBObject), part);
			window.Show();
			Application.DoEvents();
			return editor;
		}

		/// <summary>
		/// A diagram whose graph holds a module and its sub module at the same place: shown, the two are joined
		/// by a child connector; arranged, the two boxes stand apart, and the drawing shows both and the line.
		/// </summary>
		[Fact]
		public void ADiagramOfAModuleAndItsSubModule_IsConnectedArrangedAndDrawn()
		{
			Module sales = SavedModule("Sales", Module.GetRoot(m_Host.KB.DesignModel));
			Module billing = SavedModule("Billing", sales);
			CaldaTro.Common.Objects.Diagram diagram = new CaldaTro.Common.Objects.Diagram(m_Host.KB.DesignModel);
			diagram.Name = "SalesModules";
			DiagramEditor editor = Show(diagram.DiagramPart);

			Graph graph = new Graph();
			CaldaTro.Common.Parts.Diagram.Layer layer = new CaldaTro.Common.Parts.Diagram.Layer(Guid.NewGuid());
			graph.Layers.Add(layer);
			graph.ActiveLayerId = layer.Id;
			layer.Nodes.Add(NodeOf(sales));
			layer.Nodes.Add(NodeOf(billing));
			editor.LoadFromGraph(graph);

			NDrawingView view = editor.Controls.OfType<NDrawingView>().Single();
			DiagramDocument document = (DiagramDocument)view.Document;
			NLayer shown = (NLayer)document.Layers.Children()[0];
			ModuleShape[] boxes = shown.Children(new Nevron.Dom.NInstanceOfTypeFilter(typeof(ModuleShape))).Cast<ModuleShape>().ToArray();
			Assert.Equal(new[] { "Sales", "Billing" }, boxes.Select(b => b.Text));
			ReferenceChildLineConnectorShape link = shown.Children(new Nevron.Dom.NInstanceOfTypeFilter(typeof(ReferenceChildLineConnectorShape))).Cast<ReferenceChildLineConnectorShape>().Single();
			Assert.Equal(ReferenceChildKind.Child, link.Kind);
			Assert.Same(boxes[0], link.FromShape);
			Assert.Same(boxes[1], link.ToShape);
			Assert.True(boxes[0].Bounds.IntersectsWith(boxes[1].Bounds));

			editor.ExecArrangeNodes(new CommandData());

			Assert.False(boxes[0].Bounds.IntersectsWith(boxes[1].Bounds));
			Assert.Equal(2, editor.Graph.Layers.Single().Nodes.Count);
			using (Bitmap drawing = document.RenderToBitmap())
			{
				string screenshot = Environment.GetEnvironmentVariable("DIAGRAM_SCREENSHOT");
				if (!string.IsNullOrEmpty(screenshot))
				{
					drawing.Save(screenshot);
					Application.DoEvents();
					using (Bitmap window = new Bitmap(view.Width, view.Height))
					{
						view.DrawToBitmap(window, new Rectangle(0, 0, view.Width, view.Height));
						window.Save(System.IO.Path.ChangeExtension(screenshot, ".editor.png"));
					}
				}
				NRectangleF area = document.Bounds;
				foreach (ModuleShape box in boxes)
					Assert.True(HasInk(drawing, box.Bounds.X - area.X, box.Center.Y - area.Y));
				NPointF middle = new NPointF((link.StartPoint.X + link.EndPoint.X) / 2 - area.X, (link.StartPoint.Y + link.EndPoint.Y) / 2 - area.Y);
				Assert.True(HasInk(drawing, middle.X, middle.Y));
			}
			diagram.DiagramPart.DetachEditor(editor);
		}

		/// <summary>
		/// Whether a pixel near the point is not white.
		/// </summary>
		static bool HasInk(Bitmap bitmap, float x, float y)
		{
			for (int dx = -2; dx <= 2; dx++)
				for (int dy = -2; dy <= 2; dy++)
				{
					int px = (int)x + dx, py = (int)y + dy;
					if (px < 0 || py < 0 || px >= bitmap.Width || py >= bitmap.Height)
						continue;
					Color c = bitmap.GetPixel(px, py);
					if (c.R < 200 || c.G < 200 || c.B < 200)
						return true;
				}
			return false;
		}

		/// <summary>
		/// A diagram part takes one editor: a second one is refused.
		/// </summary>
		[Fact]
		public void ASecondEditorOnTheSameDiagram_IsRefused()
		{
			CaldaTro.Common.Objects.Diagram diagram = new CaldaTro.Common.Objects.Diagram(m_Host.KB.DesignModel);
			diagram.Name = "Stock";
			DiagramEditor editor = Show(diagram.DiagramPart);

			Assert.Throws<Jalnora.Common.Diagnostics.GxException>(() => diagram.DiagramPart.AttachEditor(new DiagramEditor()));
			diagram.DiagramPart.DetachEditor(editor);
		}

		/// <summary>
		/// An editor disposed (as its closed window disposes it) leaves the diagram: the next editor shown takes it.
		/// </summary>
		[Fact]
		public void ADisposedEditor_LeavesTheDiagramToTheNextOne()
		{
			CaldaTro.Common.Objects.Diagram diagram = new CaldaTro.Common.Objects.Diagram(m_Host.KB.DesignModel);
			diagram.Name = "Closed";
			DiagramEditor editor = Show(diagram.DiagramPart);
			m_Host.Window.Controls.Clear();
			editor.Dispose();

			DiagramEditor next = Show(diagram.DiagramPart);
			diagram.DiagramPart.DetachEditor(next);
		}
	}
}
