// Stand-in for Nevron Diagram (see Nevron.csproj): the drawing document (its layers, style sheets, default styles,
// bounds that grow with the content, change notifications), its rendering, image export and printing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram
{
	public enum AutoBoundsMode { CustomOnly, OverflowOnly, OverflowUnderflow }

	/// <summary>
	/// In this stub, Enabled is only stored and nothing reads it, so connectors are never routed
	/// around shapes. In Nevron Diagram, the routing manager is what routes connectors past
	/// obstacles.
	/// </summary>
	public class NRoutingManager
	{
		public bool Enabled { get; set; }
	}

	public class NDocumentSettings
	{
		public float ZoomStep = 0.25f;
		public float MinZoomFactor = 0.1f;
		public float MaxZoomFactor = 8f;
	}

	/// <summary>The designer's saved state of a view (kept, not used).</summary>
	[Serializable]
	public class NBinaryState
	{
	}

	public class NDrawingDocument : NDocument, INStyleable
	{
		private readonly NStyle style = new NStyle();
		private readonly NLayerCollection layers = new NLayerCollection();
		private readonly NStyleSheetCollection styleSheets = new NStyleSheetCollection();
		private readonly List<NDrawingDataObjectAdaptor> dataObjectAdaptors = new List<NDrawingDataObjectAdaptor>();
		private readonly NRoutingManager routingManager = new NRoutingManager();
		private readonly NDocumentSettings settings = new NDocumentSettings();
		private readonly NBackgroundStyle backgroundStyle = new NBackgroundStyle();
		internal readonly List<Control> Views = new List<Control>();
		private NRectangleF customBounds = new NRectangleF(0, 0, 800, 600);
		private NRectangleF bounds = new NRectangleF(0, 0, 800, 600);
		private AutoBoundsMode autoBoundsMode = AutoBoundsMode.CustomOnly;
		private NSizeF autoBoundsMinSize = new NSizeF(0, 0);

		public NDrawingDocument()
		{
			layers.ParentNode = this;
			styleSheets.ParentNode = this;
			NLayer layer = new NLayer();
			layers.AddChild(layer);
			ActiveLayerUniqueId = layer.UniqueId;
			AutoBoundsPadding = new NMargins(10);
			IsModified = false;
		}

		protected internal override IEnumerable<NNode> ChildNodes { get { yield return layers; } }

		public NStyle Style { get { return style; } }
		public NLayerCollection Layers { get { return layers; } }
		public NStyleSheetCollection StyleSheets { get { return styleSheets; } }
		public List<NDrawingDataObjectAdaptor> DataObjectAdaptors { get { return dataObjectAdaptors; } }
		public NRoutingManager RoutingManager { get { return routingManager; } }
		public NDocumentSettings Settings { get { return settings; } }
		public NBackgroundStyle BackgroundStyle { get { return backgroundStyle; } }
		public Guid ActiveLayerUniqueId { get; set; }

		public AutoBoundsMode AutoBoundsMode { get { return autoBoundsMode; } set { autoBoundsMode = value; UpdateBounds(); } }
		public NSizeF AutoBoundsMinSize { get { return autoBoundsMinSize; } set { autoBoundsMinSize = value; UpdateBounds(); } }
		public NMargins AutoBoundsPadding { get; set; }

		public NRectangleF Bounds { get { return bounds; } }
		public float Width { get { return bounds.Width; } set { customBounds.Width = value; UpdateBounds(); } }
		public float Height { get { return bounds.Height; } set { customBounds.Height = value; UpdateBounds(); } }
		public NPointF Location { get { return bounds.Location; } set { customBounds.Location = value; UpdateBounds(); } }

		/// <summary>The document's box for its bounds mode, padding, least size and the box set on it.</summary>
		protected virtual NRectangleF ComputeNewBounds(AutoBoundsMode mode, NMargins padding, NSizeF minSize, NRectangleF customBounds)
		{
			if (mode == AutoBoundsMode.CustomOnly)
				return customBounds;
			// Both automatic modes act alike in this stub: the box keeps the top left corner that
			// was set, grows only to the right and down with the content, and never shrinks below
			// the box set on it. Content left of or above that corner is left outside. In Nevron
			// Diagram, OverflowUnderflow also shrinks the bounds back to the content.
			NRectangleF content = NFunctions.ComputeNodesBounds(layers.Children(null), null);
			float right = Math.Max(content.Right + padding.Right, customBounds.X + minSize.Width);
			float bottom = Math.Max(content.Bottom + padding.Bottom, customBounds.Y + minSize.Height);
			return new NRectangleF(customBounds.X, customBounds.Y, Math.Max(right, customBounds.Right) - customBounds.X, Math.Max(bottom, customBounds.Bottom) - customBounds.Y);
		}

		private void UpdateBounds()
		{
			NRectangleF newBounds = ComputeNewBounds(autoBoundsMode, AutoBoundsPadding, autoBoundsMinSize, customBounds);
			if (newBounds.X != bounds.X || newBounds.Y != bounds.Y || newBounds.Width != bounds.Width || newBounds.Height != bounds.Height)
			{
				bounds = newBounds;
				OnModified();
			}
		}

		public NStrokeStyle ComposeStrokeStyle() { return style.StrokeStyle ?? new NStrokeStyle(); }
		public NArrowheadStyle ComposeStartArrowheadStyle() { return style.StartArrowheadStyle ?? new NArrowheadStyle(); }
		public NArrowheadStyle ComposeEndArrowheadStyle() { return style.EndArrowheadStyle ?? new NArrowheadStyle(); }

		/// <summary>A style of an element: its own, else its style sheet's, else its group's, else the document's.</summary>
		internal T ComposeStyle<T>(NDiagramElement element, Func<NStyle, T> pick) where T : class
		{
			for (INNode node = element; node != null; node = node.ParentNode)
			{
				NDiagramElement e = node as NDiagramElement;
				if (e == null)
					continue;
				T value = pick(e.Style);
				if (value != null)
					return value;
				if (!string.IsNullOrEmpty(e.StyleSheetName))
				{
					NStyleSheet sheet = styleSheets.GetStyleSheet(e.StyleSheetName);
					if (sheet != null && pick(sheet.Style) != null)
						return pick(sheet.Style);
				}
			}
			return pick(style);
		}

		public virtual void OnShapeInserted(NShape shape) { }
		public virtual void OnShapeRemoved(NShape shape) { }

		protected internal override void NotifyChildAdded(NNode parent, NNode child)
		{
			if (parent is NLayer && child is NShape)
				OnShapeInserted((NShape)child);
			UpdateBounds();
			base.NotifyChildAdded(parent, child);
		}

		protected internal override void NotifyChildRemoved(NNode parent, NNode child)
		{
			if (parent is NLayer && child is NShape)
				OnShapeRemoved((NShape)child);
			UpdateBounds();
			base.NotifyChildRemoved(parent, child);
		}

		internal void OnShapeBoundsChanged(NShape shape)
		{
			if (shape.ShapeType == ShapeType.Shape2D)
				foreach (NLineShape link in Descendants(new NInstanceOfTypeFilter(typeof(NLineShape))))
					if (link.FromShape == shape || link.ToShape == shape)
						link.Reroute();
			UpdateBounds();
			OnModified();
		}

		public void SmartRefreshAllViews()
		{
			foreach (Control view in Views)
			{
				view.Invalidate();
				view.Update();
			}
		}

		/// <summary>Draws the layers' visible shapes; the document's top left corner goes to (0, 0).</summary>
		internal void Paint(Graphics g)
		{
			GraphicsState state = g.Save();
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.TranslateTransform(-bounds.X, -bounds.Y);
			foreach (NLayer layer in layers)
				foreach (NNode node in layer)
				{
					NShape shape = node as NShape;
					if (shape != null && shape.Visible)
						shape.Paint(g, this);
				}
			g.Restore(state);
		}

		/// <summary>The top shape of a layer at a document point.</summary>
		internal NShape HitTest(NPointF point)
		{
			NShape hit = null;
			foreach (NLayer layer in layers)
				foreach (NNode node in layer)
				{
					NShape shape = node as NShape;
					if (shape != null && shape.HitTest(point))
						hit = shape;
				}
			return hit;
		}
	}
}

namespace Nevron.Diagram.Extensions
{
	public abstract class NRasterImageFormat
	{
		private readonly string name;
		private readonly string extension;
		private readonly ImageFormat format;
		protected NRasterImageFormat(string name, string extension, ImageFormat format)
		{
			this.name = name;
			this.extension = extension;
			this.format = format;
		}
		public string GetName() { return name; }
		public string GetExtension() { return extension; }
		public ImageFormat GetImageFormat() { return format; }
	}

	public class NBitmapImageFormat : NRasterImageFormat { public NBitmapImageFormat() : base("Bitmap", ".bmp", ImageFormat.Bmp) { } }
	public class NGifImageFormat : NRasterImageFormat { public NGifImageFormat() : base("GIF", ".gif", ImageFormat.Gif) { } }
	public class NJpegImageFormat : NRasterImageFormat { public NJpegImageFormat() : base("JPEG", ".jpg", ImageFormat.Jpeg) { } }
	public class NPngImageFormat : NRasterImageFormat { public NPngImageFormat() : base("PNG", ".png", ImageFormat.Png) { } }
	public class NTiffImageFormat : NRasterImageFormat { public NTiffImageFormat() : base("TIFF", ".tif", ImageFormat.Tiff) { } }

	/// <summary>Draws a document to a bitmap of its size.</summary>
	public class NImageExporter
	{
		private readonly NDrawingDocument document;
		public NImageExporter(NDrawingDocument document) { this.document = document; }

		public Bitmap RenderToBitmap()
		{
			Bitmap bitmap = new Bitmap(Math.Max(1, (int)Math.Ceiling(document.Width)), Math.Max(1, (int)Math.Ceiling(document.Height)));
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				g.Clear(Color.White);
				document.Paint(g);
			}
			return bitmap;
		}

		public bool SaveToImageFile(string fileName, ImageFormat format)
		{
			using (Bitmap bitmap = RenderToBitmap())
				bitmap.Save(fileName, format);
			return true;
		}

		public bool CopyToClipboard()
		{
			using (Bitmap bitmap = RenderToBitmap())
				Clipboard.SetImage(bitmap);
			return true;
		}
	}

	/// <summary>Prints a document, on one page scaled to it or across pages at its size.</summary>
	public class NPrintManager
	{
		private readonly NDrawingDocument document;
		private int nextPage;

		public NPrintManager(NDrawingDocument document)
		{
			this.document = document;
			PrinterSettings = new PrinterSettings();
			PageSettings = new PageSettings(PrinterSettings);
		}

		public PrinterSettings PrinterSettings { get; set; }
		public PageSettings PageSettings { get; set; }
		public bool PrintOnSinglePage { get; set; }

		public virtual bool ShowPageSetup()
		{
			using (PageSetupDialog dialog = new PageSetupDialog())
			{
				dialog.PageSettings = PageSettings;
				dialog.PrinterSettings = PrinterSettings;
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}

		public PrintDocument CreatePrintDocument()
		{
			PrintDocument printDocument = new PrintDocument();
			printDocument.PrinterSettings = PrinterSettings;
			printDocument.DefaultPageSettings = PageSettings;
			printDocument.BeginPrint += (s, e) => nextPage = 0;
			printDocument.PrintPage += PrintPage;
			return printDocument;
		}

		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			RectangleF area = e.MarginBounds;
			if (PrintOnSinglePage)
			{
				float scale = Math.Min(area.Width / document.Width, area.Height / document.Height);
				e.Graphics.TranslateTransform(area.X, area.Y);
				e.Graphics.ScaleTransform(Math.Min(1, scale), Math.Min(1, scale));
				document.Paint(e.Graphics);
				e.HasMorePages = false;
				return;
			}
			int columns = Math.Max(1, (int)Math.Ceiling(document.Width / area.Width));
			int rows = Math.Max(1, (int)Math.Ceiling(document.Height / area.Height));
			int column = nextPage % columns, row = nextPage / columns;
			e.Graphics.SetClip(area);
			e.Graphics.TranslateTransform(area.X - column * area.Width, area.Y - row * area.Height);
			document.Paint(e.Graphics);
			nextPage++;
			e.HasMorePages = nextPage < columns * rows;
		}

		public void Print()
		{
			CreatePrintDocument().Print();
		}

		public void ShowPrintPreview()
		{
			using (PrintPreviewDialog dialog = new PrintPreviewDialog())
			{
				dialog.Document = CreatePrintDocument();
				dialog.ShowDialog();
			}
		}
	}
}

namespace Nevron.Utility
{
	/// <summary>A licence key handed to the library. The stand-in keeps it and checks nothing: it holds no keys.</summary>
	public class NLicense
	{
		public string Key { get; private set; }
		public NLicense(string key) { Key = key; }
	}

	/// <summary>Holds the licence set on the library; once locked, a later one does not replace it.</summary>
	public class NLicenseManager
	{
		private static readonly NLicenseManager instance = new NLicenseManager();
		public static NLicenseManager Instance { get { return instance; } }
		public NLicense License { get; private set; }
		public bool LockLicense { get; set; }
		public void SetLicense(NLicense license)
		{
			if (!LockLicense)
				License = license;
		}
	}
}

