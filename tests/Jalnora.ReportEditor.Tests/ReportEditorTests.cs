using System.Linq;
using System.Windows.Forms;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.UserDesigner;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Core.UI.Documents;
using Jalnora.Layers.Framework;
using Jalnora.Packages.ReportEditor;
using Xunit;

namespace Jalnora.ReportEditor.Tests
{
	/// <summary>
	/// The report editor's package as the host loads it, and the editor showing a procedure's layout.
	/// </summary>
	[Collection(Host.Collection)]
	public class ReportEditorTests
	{
		readonly Host m_Host;

		public ReportEditorTests(Host host)
		{
			m_Host = host;
		}

		static IGxPackageUI EditorPackage
		{
			get { return (IGxPackageUI)GeneralPackageManager.Manager.GetPackage(UIPackageGuid.ReportEditor); }
		}

		[Fact]
		public void TheHostLoadsTheReportEditorPackage_ItsEditorIsTheLayoutPartsView()
		{
			Assert.IsType<Jalnora.Packages.ReportEditor.ReportEditor>(EditorPackage.GetView(PartType.Layout));
		}

		/// <summary>
		/// A procedure's layout: its print block with a text block and a line.
		/// </summary>
		LayoutPart LayoutWithTwoControls(string name)
		{
			Procedure procedure = new Procedure(m_Host.KB.DesignModel);
			procedure.Name = name;
			LayoutPart part = procedure.Layout;
			ReportBand printBlock = (ReportBand)part.Layout.ReportBands.Single();
			ReportLabel title = new ReportLabel();
			title.InternalName = "Title";
			title.Text = "Customers";
			title.X = 10;
			title.Y = 5;
			printBlock.AddChild(title);
			ReportLine line = new ReportLine();
			line.InternalName = "Underline";
			line.X = 10;
			line.Y = 40;
			printBlock.AddChild(line);
			return part;
		}

		Jalnora.Packages.ReportEditor.ReportEditor Show(LayoutPart part)
		{
			Jalnora.Packages.ReportEditor.ReportEditor editor = (Jalnora.Packages.ReportEditor.ReportEditor)EditorPackage.GetView(PartType.Layout);
			Form window = m_Host.Window;
			window.Controls.Clear();
			editor.Dock = DockStyle.Fill;
			window.Controls.Add(editor);
			editor.Initialize();
			editor.Viewed = new GxDocumentPart(new GxDocument(part.KBObject), part);
			window.Show();
			Application.DoEvents();
			return editor;
		}

		/// <summary>
		/// The print block and its two controls stand on the design panel, the band (a new print block, of no
		/// height) as tall as its controls reach; the text block moved there, the layout the part takes back
		/// holds it at its new place.
		/// </summary>
		[Fact]
		public void ALayoutOfTwoControls_IsShownOnThePanelAndGivenBackWithAMove()
		{
			LayoutPart part = LayoutWithTwoControls("CustomerList");
			Jalnora.Packages.ReportEditor.ReportEditor editor = Show(part);

			XRDesignPanel panel = (XRDesignPanel)editor.Controls[0];
			Band band = panel.Report.Bands.GetSortedBands().Single();
			Assert.Equal(new[] { "Title", "Underline" }, band.Controls.Cast<XRControl>().Select(c => c.Name));
			Assert.All(band.Controls.Cast<XRControl>(), control => Assert.InRange(control.Bottom, 0, band.Height));
			XRControl title = band.Controls[0];
			Assert.Equal("Customers", title.Text);

			title.Left = 60;
			part.DetachEditor(editor);

			ReportBand saved = (ReportBand)part.Layout.ReportBands.Single();
			ReportLabel savedTitle = saved.Controls.OfType<ReportLabel>().Single();
			Assert.Equal(60, savedTitle.X);
			Assert.Equal(2, saved.Controls.Count());
		}

		/// <summary>
		/// Without the knowledge manager (none in the tests' host) the editor refuses a shown control added on the
		/// panel: it stays out of the print block and of the layout.
		/// </summary>
		[Fact]
		public void ATextBlockAddedOnThePanelWithoutTheKnowledgeManager_IsRefused()
		{
			LayoutPart part = LayoutWithTwoControls("OrderList");
			Jalnora.Packages.ReportEditor.ReportEditor editor = Show(part);
			XRDesignPanel panel = (XRDesignPanel)editor.Controls[0];
			Band band = panel.Report.Bands.GetSortedBands().Single();

			Jalnora.Packages.ReportEditor.Controls.GxReportLabel label = new Jalnora.Packages.ReportEditor.Controls.GxReportLabel();
			Assert.Throws<System.Exception>(() => band.Controls.Add(label));

			Assert.Equal(2, band.Controls.Count);
			Assert.Null(label.Site);
			Assert.Equal(2, ((ReportBand)part.Layout.ReportBands.Single()).Controls.Count());
			part.DetachEditor(editor);
		}

		/// <summary>
		/// A layout part takes one editor: a second one is refused and the first keeps the layout.
		/// </summary>
		[Fact]
		public void ASecondEditorOnTheSamePart_IsRefused()
		{
			LayoutPart part = LayoutWithTwoControls("InvoiceList");
			Jalnora.Packages.ReportEditor.ReportEditor editor = Show(part);

			Assert.Throws<Jalnora.Common.Diagnostics.GxException>(() => part.AttachEditor(new Jalnora.Packages.ReportEditor.ReportEditor()));
			Assert.Same(part.Layout, editor.ReportLayout);
			part.DetachEditor(editor);
		}
	}
}
