/*
 * Provides a DevExpress group-header band for the report designer. It wraps a PrintBlock model
 * object and keeps the two in step through a BandPropertySynchronizer, which UpdateFrom rebuilds
 * each time the block is replaced. When the knowledge manager is unavailable, a removed child is
 * not detached from the model: it is hidden and parked in m_RemovedControls. The outliner lists
 * parked controls next to live ones, and Activate later brings one back into the band. Outliner
 * drops go through AddControl, which uses the designer host to place a control and move it into
 * this band. Layout save serializes the PrintBlock, and load rebinds the band to the block it
 * reads.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.IO;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Handles;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Helpers.Reflection;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.UI.Resources;
using Jalnora.Architecture.UI.Framework.Locations;
using CaldaTro.Common.Collections;
using Jalnora.Common.Diagnostics;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Framework.Refactoring;
using Jalnora.Common.Framework;
using Jalnora.Common.Properties;
using DevExpress.XtraReports.UI;

namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxGroupHeader : GroupHeaderBand, IReportBandControl, IReportControl, IOutlinerItem3, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh, IOutlinerItem, IAllowInvisibleBand
	{
		#region Member Variables
		/// <summary>
		/// The model object this band edits; it is assigned only in UpdateFrom, so loading a layout
		/// swaps it for the deserialized block.
		/// </summary>
		private PrintBlock _component;
		/// <summary>
		/// Rebuilt by UpdateFrom for each new PrintBlock, so it always wraps the current
		/// _component; the Site setter, OnControlRenamed and OnHeightChanged forward to it.
		/// </summary>
		private BandPropertySynchronizer _synchronizer;
		#endregion

		#region Constructor(s)

		/// <summary>
		/// Builds a fresh PrintBlock, so a band created this way still has a model object and a
		/// synchronizer before the designer sites it.
		/// </summary>
		public GxGroupHeader()
			: this(new PrintBlock())
		{
		}

		public GxGroupHeader(PrintBlock printBlock)
		{
			UpdateFrom(printBlock);
		}
		#endregion

		#region Events
	  #endregion

		#region Properties

		/// <summary>
		/// Only the setter is overridden. After the base site is assigned, the synchronizer hears
		/// first that the control may have been renamed and then that its site changed.
		/// </summary>
		public override ISite Site
		{
			set
			{
				base.Site = value;
				OnControlRenamed();
				_synchronizer.OnBandSiteChanged();
			}
		}

		#region IReportControl implementation

		public IReportComponent ReportComponent
		{
			get { return _component; }
		}

		/// <summary>
		/// Hides the inherited Id and keeps the value on the PrintBlock, so the id travels with the
		/// model and follows it when UpdateFrom swaps blocks.
		/// </summary>
		public new int Id { get { return _component.Id; } set { _component.Id = value; } }

		public void OnControlRenamed()
		{
			_synchronizer.OnControlRenamed();
		}

		/// <summary>
		/// A band is accepted into a document with no prompt.
		/// </summary>
		public bool OnControlAdding(IGxDocument document)
		{
			return true;
		}

		bool IReportControl.Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion

		#endregion

		#region Public Methods

		#region IReportBandControl implementation

		public void OnHeightChanged()
		{
			_synchronizer.OnBandHeightChanged();
		}

		/// <summary>
		/// With the knowledge manager available, the child's element leaves the PrintBlock.
		/// Otherwise the control and its component are only hidden and remembered, so the outliner
		/// still lists them and Activate can restore them. ChildrenChanged then tells listeners to
		/// refresh.
		/// </summary>
		public void OnControlRemoved(IReportControl control)
		{
			if (BLServices.IsKnowledgeManagerAvailable)
				_component.RemoveChild(control.ReportComponent as ReportElement);
			else
			{
				control.Visible = false;
				control.ReportComponent.Visible = false;
				m_RemovedControls.Add(control);
				this.OnChildrenChanged();
			}
		}
		#endregion

		/// <summary>
		/// Controls that were hidden instead of detached; Children lists them after the live
		/// controls and HasChildren counts them.
		/// </summary>
		IList<IReportControl> m_RemovedControls = new List<IReportControl>();

		/// <summary>
		/// Parks a control as hidden without touching the PrintBlock and without raising
		/// ChildrenChanged.
		/// </summary>
		public void AddInvisible(IReportControl control)
		{
			control.Visible = false;
			m_RemovedControls.Add(control);
		}

		#endregion

		/// <summary>
		/// Acts only on a control that is parked in m_RemovedControls; any other control is
		/// ignored.
		/// </summary>
		internal bool Activate(IReportControl control)
		{
			if (m_RemovedControls.Contains(control))
			{
				XRControl xrControl = control as XRControl;
        // Store original's name and assign it to new control to preserve mappings to serialized bounds/format agains the properties loss of controls added by code
				string name = xrControl.Name;
				AddControl(xrControl);
				control.ReportComponent.InternalName = name;
				_component.RemoveChild(control.ReportComponent as ReportElement);
				// Once the control is back in the band, its element is dropped from the
				// PrintBlock's child list. Both the control and its component are made visible
				// before the control leaves the parked list and listeners are told.
				control.Visible = true;
				control.ReportComponent.Visible = true;
				m_RemovedControls.Remove(control);
				this.OnChildrenChanged();
			}
			return false;
		}

		#region Internal Methods

		#region IReportBandControl_attributes implementation

    /// <summary>
    /// Copies the block's settings onto the band first, then builds a new synchronizer bound to
    /// that block, so no synchronizer refers to a previous block.
    /// </summary>
    internal void UpdateFrom(PrintBlock printBlock)
		{
			_component = printBlock;
			ReportControlHelper.UpdateFromReportBand(this, printBlock);
			_synchronizer = new BandPropertySynchronizer(this, _component);
		}
		#endregion

		#endregion

		#region Private Methods

		#region IOutlinerItem Members

		Image IOutlinerItem.Image
		{
			get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(Images.Printblock); }
		}

		string IOutlinerItem.Text
		{
			get { return base.Name; }
		}

		/// <summary>
		/// Returns live children in Controls order, then parked ones, and skips any control that
		/// does not implement IOutlinerItem; with neither kind it returns an empty array.
		/// </summary>
		IOutlinerItem[] IOutlinerItem.Children
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (XRControl control in base.Controls)
				{
					IOutlinerItem item = control as IOutlinerItem;
					if (item != null)
            list.Add(item);					
				}
				foreach (IReportControl control in m_RemovedControls)
				{
					IOutlinerItem item = control as IOutlinerItem;
					if (item != null)
						list.Add(item);
				}
				return (IOutlinerItem[])list.ToArray(typeof(IOutlinerItem));
			}
		}

		/// <summary>
		/// Matches Children: true when the band has live controls or any parked ones.
		/// </summary>
		bool IOutlinerItem.HasChildren
		{
      get
      {
        return base.HasChildren || m_RemovedControls.Count > 0;
      }
		}

		void IOutlinerItem.OnMouseEnter()
		{
		}

		void IOutlinerItem.OnMouseLeave()
		{
		}

		/// <summary>
		/// Selects this band in the designer; nothing happens when no selection service can be
		/// reached, for example before the band is sited.
		/// </summary>
		void IOutlinerItem.OnSelect()
		{
			ISelectionService selectionService = (ISelectionService)GetService(typeof(ISelectionService));
			if (selectionService != null)
				selectionService.SetSelectedComponents(new object[] { this });
		}
		#endregion

		#region IOutlinerItem_DragDrop Members

		void IOutlinerItem_DragDrop.Remove()
		{
			if (this.Parent != null)
				this.Parent.Controls.Remove(this);
		}

		/// <summary>
		/// The clone wraps a new PrintBlock built from this band's block; its own parked list
		/// starts empty.
		/// </summary>
		IOutlinerItem IOutlinerItem_DragDrop.Clone()
		{
			GxGroupHeader clone = new GxGroupHeader(new PrintBlock(this._component));
			return clone;
		}

		/// <summary>
		/// Any report control except another band may be dropped into a group header.
		/// </summary>
		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
			return (item is IReportControl) && !(item is IReportBandControl);
		}

		/// <summary>
		/// Returns false when no designer host can be found. A control with no parent is first
		/// added to the design container. If it is not already in this band, its designer then
		/// moves it here, keeping its location and bounds. A control already in this band is left
		/// alone and still yields true.
		/// </summary>
		private bool AddControl(XRControl control)
		{
			IDesignerHost _host = (IDesignerHost)GetService(typeof(IDesignerHost));

			if (_host == null)
				return false;

			if (control.Parent == null)
			{
				DevExpress.XtraReports.Design.ReportDesigner.AddToContainer(_host, control);
			}
			if (control.Parent != this)
			{
				DevExpress.XtraReports.Design.XRControlDesigner designer = (DevExpress.XtraReports.Design.XRControlDesigner)_host.GetDesigner(control);
				designer.MoveControl(this, control.Location, control.Bounds);
			}
			return true;
		}

		/// <summary>
		/// Items that are not XRControls, or that AddControl cannot place, yield null.
		/// </summary>
		IOutlinerItem IOutlinerItem_DragDrop.Add(IOutlinerItem item)
		{
			XRControl xrControl = item as XRControl;
			if (xrControl != null)
			{
				if (AddControl(xrControl))
					return item;
			}
			return null;
		}

		/// <summary>
		/// Both items must be XRControls and afterItem must already be a child here. Its index is
		/// read before the add; for example, with insertAfter at index 2 the pasted control is
		/// given child index 2.
		/// </summary>
		IOutlinerItem IOutlinerItem_DragDrop.Insert(IOutlinerItem afterItem, IOutlinerItem item)
		{
			XRControl pasteItem = item as XRControl;
			XRControl insertAfter = afterItem as XRControl;
			if (pasteItem != null && insertAfter != null)
			{
				int index = this.Controls.IndexOf(insertAfter);

				if (index >= 0 && AddControl(pasteItem))
				{
					this.Controls.SetChildIndex(pasteItem, index);
					return item;
				}
			}
			return null;
		}
		#endregion


		#region IOutlinerItem_Active Members

		/// <summary>
		/// A group header always reports itself as active.
		/// </summary>
		bool IOutlinerItem_Active.IsActive
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region IOutlinerItem_ContextMenu Members

		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
		}
		#endregion

		#region IOutlinerItem_Refresh Members

		/// <summary>
		/// Raised by OnControlRemoved and Activate whenever the parked list changes.
		/// </summary>
		public new event EventHandler ChildrenChanged;
		#region Nuevo evento: CH_MC_CE_NE_028
		private void OnChildrenChanged()
		{
				if (ChildrenChanged != null)
						ChildrenChanged(this, EventArgs.Empty);
		}
		#endregion

		public new event EventHandler PropertyChanged;
		#region Nuevo evento: CH_MC_CE_NE_028
		private void OnPropertyChanged()
		{
				if (PropertyChanged != null)
						PropertyChanged(this, EventArgs.Empty);
		}
		#endregion

		#endregion

		#endregion

		/// <summary>
		/// Serializes the PrintBlock with a streaming context tied to its KB object; the context is
		/// disposed when writing ends.
		/// </summary>
		protected override void SaveLayoutInternal(Stream stream)
		{
			KBObject kbObject = this.ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext =
					new LayoutStreamingContext(kbObject))
			{
				CaldaTro.Common.Parts.Layout.ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, streamingContext);
			}
		}

		/// <summary>
		/// If the stream does not yield a PrintBlock, the band is left unchanged. Otherwise the
		/// band is rebound to the new block and gets a new synchronizer.
		/// </summary>
		protected override void LoadLayoutInternal(Stream stream)
		{
			KBObject kbObject = this.ReportComponent.KBObject;
			using (LayoutStreamingContext streamingContext =
				new LayoutStreamingContext(kbObject))
			{
				PrintBlock serializableElement =
						CaldaTro.Common.Parts.Layout.ReportLayoutConverter.DeserializeFromStream(stream,
								streamingContext) as PrintBlock;
				if (serializableElement != null)
				{
					this.UpdateFrom(serializableElement);
				}
			}
		}
	}
}
