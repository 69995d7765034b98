/*
 * Puts a ReportLine component into the report designer as an XRLine. UpdateFrom copies the
 * component's border style, width and direction onto the control and then binds a property
 * synchronizer. Drawing goes through GraphicsLineBrick, which reads BorderStyle back from this
 * control. The control is a leaf in the outliner, and its layout is persisted by serializing the
 * component.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel.Design;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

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
    /// <summary>
    /// The designer removes the resize handles that would change a straight line's thickness.
    /// </summary>
    [DevExpress.XtraReports.XRDesigner(typeof(GxReportLineDesigner))]
	public class GxReportLine : XRLine, IReportControl, IOutlinerItem3, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh, IOutlinerItem
	{
		private ReportLine _component;
		private PropertySynchronizer _synchronizer;

        public GxReportLine()
            : this(new ReportLine())
        {
        }

		public GxReportLine(ReportLine reportLine)
		{
			UpdateFrom(reportLine);
		}

		public IReportComponent ReportComponent
		{
			get { return _component; }
		}

		public int Id
		{
			get
			{
				return _component.Id;
			}
			set
			{
				_component.Id = value;
			}
		}

		public void OnControlRenamed()
		{
			_synchronizer.OnControlRenamed();
		}

		public bool OnControlAdding(IGxDocument document)
		{
			return true;
		}

        /// <summary>
        /// Read by GraphicsLineBrick to choose the dash pattern; it is set from the component in
        /// UpdateFrom.
        /// </summary>
        public RPT_LINE.BorderStyle_Enum BorderStyle { get; set; }

        /// <summary>
        /// The control takes its values from the component, and the synchronizer is bound
        /// afterwards.
        /// </summary>
        public void UpdateFrom(ReportLine reportLine)
        {
            _component = reportLine;
            ReportControlHelper.UpdateFromReportComponent(this, reportLine);
            this.BorderStyle = (RPT_LINE.BorderStyle_Enum)reportLine.BorderStyle;
            this.LineWidth = reportLine.LineWidth;
            // The direction is turned into its integer, then its digit string, and parsed as
            // LineDirection, so the component's numeric values must match LineDirection's. An
            // unmatched number still parses, but no named direction applies.
            this.LineDirection = (LineDirection)Enum.Parse(typeof(LineDirection), Convert.ToInt32(reportLine.Direction).ToString());
            _synchronizer = new LinePropertySynchronizer(this, _component);
        }

		/// <summary>
		/// Same rule as for labels: without the knowledge manager, a move to another parent only
		/// clamps the line inside the old parent; with it, the old band is notified before
		/// reparenting.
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

		#region IOutlinerItem Members

		System.Drawing.Image IOutlinerItem.Image
		{
			get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(Images.Line); }
		}

		string IOutlinerItem.Text
		{
			// Lines have no text, so the outliner shows only the name.
			get { return this.Name; }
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
			// The clone wraps a new ReportLine made from the current component.
			return new GxReportLine(new ReportLine(_component));
		}

		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
			// Lines take no children in the outliner.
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
			get { return Visible; }
		}

		#endregion

		#region IOutlinerItem_ContextMenu Members

		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
			// Only hidden lines show the inactive context menu.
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
		/// Persists the component through ReportLayoutConverter, using its KBObject as the
		/// streaming context.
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
		/// Only a ReportLine result replaces the component; anything else leaves the line as it
		/// was.
		/// </summary>
		protected override void LoadLayoutInternal(Stream stream)
		{
			KBObject context = ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext = new LayoutStreamingContext(context))
			{
				ReportLine reportLine = ReportLayoutConverter.DeserializeFromStream(stream, streamingContext) as ReportLine;
				if (reportLine != null)
					UpdateFrom(reportLine);
			}
		}

		/// <summary>
		/// A minimum of 1 in each direction lets a horizontal or vertical line be a single unit
		/// thick.
		/// </summary>
		protected override int GetMinimumHeight()
		{
			return 1;
		}

		protected override int GetMinimumWidth()
		{
			return 1;
		}

		/// <summary>
		/// Replaces the default line brick so that BorderStyle dash patterns are drawn.
		/// </summary>
		protected override DevExpress.XtraPrinting.VisualBrick CreateBrick(DevExpress.XtraPrinting.VisualBrick[] childrenBricks)
		{
			return new GraphicsLineBrick(this);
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
