/*
 * Puts a ReportLabel component into the report designer as an XRLabel. The component's values are
 * copied onto the control, and a property synchronizer links the two. A custom brick draws the
 * text through GDI TextRenderer with manual transform and unit conversion. The control also acts
 * as a leaf in the designer outliner. Layout is saved and loaded by serializing the component
 * rather than the XRLabel itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.ComponentModel.Design;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using DevExpress.Data;                           

using Jalnora.Architecture.Common;
using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.GDI;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Attributes;
using CaldaTro.Common.Parts.Expressions;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects.Reports;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Objects.Visualizations;
using static CaldaTro.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using CaldaTro.UI.Resources;


namespace Jalnora.Packages.ReportEditor.Controls
{
	[DevExpress.XtraReports.XRDesigner("Jalnora.Packages.ReportEditor.Controls.GxReportLabelDesigner, Jalnora.Editors.Common.Report")]
	public class GxReportLabel : XRLabel, IReportControl, IOutlinerItem3, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh, IOutlinerItem
	{
		/// <summary>
		/// The label's model; it is replaced whenever UpdateFrom runs, including after a layout
		/// load.
		/// </summary>
		private ReportLabel m_Component;
		/// <summary>
		/// Rebuilt by each UpdateFrom so it always tracks the current m_Component.
		/// </summary>
		private PropertySynchronizer m_Synchronizer;

		public GxReportLabel()
			: this(new ReportLabel())
		{

		}

		/// <summary>
		/// Both constructors go through UpdateFrom, so m_Component and m_Synchronizer are set
		/// before any other member is used.
		/// </summary>
		public GxReportLabel(ReportLabel reportLabel)
		{
			UpdateFrom(reportLabel);
		}

		public IReportComponent ReportComponent
		{
			get { return m_Component; }
		}

		public int Id
		{
			get { return m_Component.Id; }
			set { m_Component.Id = value; }
		}

		public void OnControlRenamed()
		{
			m_Synchronizer.OnControlRenamed();
		}

		public bool OnControlAdding(IGxDocument document)
		{		
			return true;
		}

		/// <summary>
		/// The component is stored first, its values are then copied onto the control, and the
		/// synchronizer is created last, after the control already holds those values.
		/// </summary>
		public void UpdateFrom(ReportLabel reportLabel)
		{
			m_Component = reportLabel;
			ReportControlHelper.UpdateFromReportComponent(this, reportLabel);
			m_Synchronizer = new LabelPropertySynchronizer(this, m_Component);
		}

		/// <summary>
		/// On a move to a different parent, if the knowledge manager is unavailable, the reparent
		/// is dropped and the label is only pulled back inside the old parent. For example, with
		/// Top 90, Height 20 and parent height 100, Top becomes 80. Otherwise the old band is told
		/// of the removal before base.SetParent runs. The first attach, with Parent still null,
		/// goes straight to the base.
		/// </summary>
		protected override void SetParent(XRControl value)
		{
			if (Parent != null && value != Parent)
			{
				if (!BLServices.IsKnowledgeManagerAvailable)
				{
					if ((Top + Height) > Parent.Height)
						Top = Parent.Height - Height;
					return;
				}
				else
				{
					IReportBandControl bandControl = Parent as IReportBandControl;
					if (bandControl != null)
						bandControl.OnControlRemoved(this);
				}
			}
			base.SetParent(value);
		}

		#region Internal Brick

		/// <summary>
		/// Label brick that draws its own text with TextRenderer rather than the base text drawing.
		/// </summary>
		protected class MyLabelBrick : LabelBrick
		{
			public MyLabelBrick(IBrickOwner brickOwner)
				: base(brickOwner) { }

			/// <summary>
			/// Near and Top add no flag because TextFormatFlags.Default already means left and top.
			/// </summary>
			private System.Windows.Forms.TextFormatFlags DrawAlignment
			{
				get
				{
					System.Windows.Forms.TextFormatFlags flags = System.Windows.Forms.TextFormatFlags.Default;

					switch (HorzAlignment)
					{
						case DevExpress.Utils.HorzAlignment.Near:
							break;

						case DevExpress.Utils.HorzAlignment.Center:
							flags |= System.Windows.Forms.TextFormatFlags.HorizontalCenter;
							break;

						case DevExpress.Utils.HorzAlignment.Far:
							flags |= System.Windows.Forms.TextFormatFlags.Right;
							break;
					}

					switch (VertAlignment)
					{
						case DevExpress.Utils.VertAlignment.Top:
							break;

						case DevExpress.Utils.VertAlignment.Center:
							flags |= System.Windows.Forms.TextFormatFlags.VerticalCenter;
							break;

						case DevExpress.Utils.VertAlignment.Bottom:
							flags |= System.Windows.Forms.TextFormatFlags.Bottom;
							break;
					}

					return flags;
				}
			}

			public bool WordWrap { get; set; }

			/// <summary>
			/// Assumes GDI output: the IGraphics is cast to GdiGraphics to reach the underlying
			/// Graphics.
			/// </summary>
			protected override void DrawText(IGraphics gr, RectangleF clientRectangle, StringFormat sf, Brush brush)
			{
				Graphics g = ((GdiGraphics)gr).Graphics;

				// Get Transform data
				using (System.Drawing.Drawing2D.Matrix t = g.Transform)
				{
					// Maps the client rectangle through the graphics transform by hand, using its
					// scale elements and offsets. With an identity transform, px and py equal X
					// and Y, and pw and ph equal Width and Height.
					float px = clientRectangle.X * t.Elements[0] + clientRectangle.Y * t.Elements[1] + t.OffsetX;
					float py = clientRectangle.X * t.Elements[2] + clientRectangle.Y * t.Elements[3] + t.OffsetY;
					float pw = clientRectangle.Width * t.Elements[0] + clientRectangle.Height * t.Elements[1];
					float ph = clientRectangle.Width * t.Elements[2] + clientRectangle.Height * t.Elements[3];

					//Convert book unit (1/300 Inch.) to device unit (1/Dpi Inch.)
					System.Drawing.Point tp = new System.Drawing.Point((int)(px * g.DpiX / 300), (int)(py * g.DpiY / 300));
					// At 96 DPI, a 300-unit width becomes 96 pixels.
					System.Drawing.Size ts = new System.Drawing.Size((int)(pw * g.DpiX / 300), (int)(ph * g.DpiY / 300));

					//fixing problems with alignment in Elderen.
					switch (base.HorzAlignment)
					{
						case DevExpress.Utils.HorzAlignment.Center:
							tp.X += 2;
							ts.Width -= 2;
							break;
						case DevExpress.Utils.HorzAlignment.Far:
							tp.X += 2;
							ts.Width += 2;
							break;
						default:
							tp.X += -2;
							ts.Width += 3;
							break;
					}

					System.Windows.Forms.TextFormatFlags flags;

					// Rounds the font size to a multiple of 0.75, then scales it by the vertical
					// transform element and DpiY/100. For example, 10 becomes 13.33, which rounds
					// to 13 and gives 9.75; at 96 DPI with scale 1 that is 9.36.
					float ff_size = (float)Math.Round(Font.Size / 0.75) * 0.75f;

					ff_size *= t.Elements[3];

					float ffheight = (ff_size * g.DpiY) / 100f;

					float ff_height = 0;

					ff_height = ffheight;

					// The new font keeps the original unit, style and charset; only the size
					// changes.
					Font ff = new Font(this.Font.FontFamily, ff_height, this.Font.Style, this.Font.Unit, this.Font.GdiCharSet, this.Font.GdiVerticalFont);

					flags = System.Windows.Forms.TextFormatFlags.Default;

					// WordBreak is added only when the brick's WordWrap is set, which CreateBrick
					// copies from the control.
					flags |= WordWrap ? System.Windows.Forms.TextFormatFlags.WordBreak : System.Windows.Forms.TextFormatFlags.Default;

					//Draw Text
					System.Windows.Forms.TextRenderer.DrawText(g, Text, ff, new Rectangle(tp, ts), ForeColor, DrawAlignment | flags);
				}
			}
		}

		protected override DevExpress.XtraPrinting.VisualBrick CreateBrick(DevExpress.XtraPrinting.VisualBrick[] childrenBricks)
		{

			// Passes the label's WordWrap through, because the brick cannot read the control's
			// setting on its own.
			return new MyLabelBrick(this) { WordWrap = this.WordWrap };
		}

		#endregion

		public bool AllowInPlaceEditing
		{
			// In-place editing is disabled once the component carries translated text.
			get { return !m_Component.HasTranslatedText; }
		}

		#region IOutlinerItem Members

		System.Drawing.Image IOutlinerItem.Image
		{
			get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(Images.TextBlock); }
		}

		/// <summary>
		/// Trims leading whitespace, then caps the result at 20 characters: a 30-character text
		/// becomes its first 17 characters plus "...".
		/// </summary>
		static private string GetSafeText(string text)
		{
			string trimmed = text.TrimStart();
			if (trimmed.Length <= 20)
				return trimmed;
			else
				return trimmed.Substring(0, 17) + "...";
		}
		string IOutlinerItem.Text
		{
			// Shown in the outliner as "Name (text)".
			get { return string.Format ("{0} ({1})", this.Name, GetSafeText (this.Text)); }
		}

		IOutlinerItem[] IOutlinerItem.Children
		{
			get { return null; }
		}

		bool IOutlinerItem.HasChildren
		{
			get { return false; }
		}

		void IOutlinerItem.OnMouseEnter()
		{
		}

		void IOutlinerItem.OnMouseLeave()
		{
		}

		void IOutlinerItem.OnSelect()
		{
			// Selects this control in the designer when a selection service is available;
			// otherwise nothing happens.
			System.ComponentModel.Design.ISelectionService ser = (System.ComponentModel.Design.ISelectionService)this.GetService(typeof(System.ComponentModel.Design.ISelectionService));
			if (ser != null)
			{
				ser.SetSelectedComponents(new object[] { this });
			}
		}

		#endregion

		#region IOutlinerItem_DragDrop Members

		void IOutlinerItem_DragDrop.Remove()
		{
			if (this.Parent != null)
				this.Parent.Controls.Remove(this);
		}

		IOutlinerItem IOutlinerItem_DragDrop.Clone()
		{
			// The copy is built around a new ReportLabel made from the current component, so it
			// does not share m_Component with this label.
			return new GxReportLabel(new ReportLabel(m_Component));
		}

		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
			// Labels are outliner leaves: they accept no children, and Add and Insert return null.
			return false;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Add(IOutlinerItem item)
		{
			return null;
		}

		IOutlinerItem IOutlinerItem_DragDrop.Insert(IOutlinerItem afterItem, IOutlinerItem item)
		{
			return null;
		}

		#endregion

		#region IOutlinerItem_Active Members

		bool IOutlinerItem_Active.IsActive
		{
			// A hidden label shows as inactive in the outliner.
			get { return Visible; }
		}

		#endregion

		#region IOutlinerItem_ContextMenu Members

		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
			// A menu is shown only for hidden controls, and it is the "InactiveContext" menu.
			if (!Visible)
			{
				UIServices.Menu.ShowContextMenu(UIPackageGuid.ReportEditor,
													"InactiveContext",
													pt);
			}
		}

		#endregion

		#region Children & ParentChanged

		public event EventHandler ChildrenChanged;

		private void OnChildrenChanged()
		{
			if (ChildrenChanged != null)
				ChildrenChanged(this, EventArgs.Empty);
		}

		public event EventHandler PropertyChanged;
		private void OnPropertyChanged()
		{
			if (PropertyChanged != null)
				PropertyChanged(this, EventArgs.Empty);
		}
		#endregion


		/// <summary>
		/// Writes the component, not the XRLabel properties; the component's KBObject is the
		/// streaming context, which is disposed after the write.
		/// </summary>
		protected override void SaveLayoutInternal(Stream stream)
		{
			KBObject context = ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext = new LayoutStreamingContext(context))
			{
				ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, streamingContext);
			}
		}

		/// <summary>
		/// The context comes from the current component before any replacement. A result that is
		/// not a ReportLabel is ignored, leaving the label unchanged.
		/// </summary>
		protected override void LoadLayoutInternal(Stream stream)
		{
			KBObject context = ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext = new LayoutStreamingContext(context))
			{
				ReportLabel reportLabel = ReportLayoutConverter.DeserializeFromStream(stream, streamingContext) as ReportLabel;
				if (reportLabel != null)
					UpdateFrom(reportLabel);
			}
		}

		bool IReportControl.Visible
		{
			get
			{
				return base.Visible;
			}
			set
			{
				base.Visible = value;
			}
		}
	}
}
