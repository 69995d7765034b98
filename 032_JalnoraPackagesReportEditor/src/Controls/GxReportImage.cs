/*
 * Displays a report image element as a DevExpress picture box and keeps a ReportImage model as its
 * report component. UpdateFrom is the one place that binds a model: the constructors, layout
 * loading and outliner cloning all pass through it. It swaps the displayed image, forces stretch
 * sizing and rebuilds the property synchronizer. When the control is inserted into a document
 * without an image reference, it opens an image picker, and the insertion depends on that choice.
 * In the outliner it acts as a leaf that can be selected, removed or cloned. Layout streams carry
 * the model through ReportLayoutConverter.
 */
using System;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using System.IO;
using DevExpress.XtraReports.UI;
using DevExpress.XtraReports.Design;

using CaldaTro.Common;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts.Layout;
using CaldaTro.Common.Parts.Layout.TypeConverters;
using CaldaTro.UI.Common.Properties;
using CaldaTro.UI.Common.TypeEditors;
using CaldaTro.UI.Resources;

using Jalnora.Common.Helpers.Strings;
using Jalnora.Common.Helpers.GDI;
using Jalnora.Common.Portable.IO;

using Jalnora.Architecture.Common.Description;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.Common.Validation2;
using Jalnora.Architecture.Common.Portable.Events;

using Jalnora.Architecture.UI.Framework.Providers;
using Jalnora.Architecture.UI.Framework.Items;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Clipboard;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Objects;

using Jalnora.Architecture.BL.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.BL.Framework.Topology;
using Jalnora.Architecture.BL.Framework.Notification;
using Jalnora.Architecture.BL.Framework.Objects.ExportImport;
using Jalnora.Architecture.BL.Framework.Exceptions;
using Jalnora.Architecture.BL.Framework.Environment;
using Jalnora.Architecture.BL.Framework.Model.Validation2;

namespace Jalnora.Packages.ReportEditor.Controls
{
	public class GxReportImage : XRPictureBox, IReportControl, IOutlinerItem3, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem_Active, IOutlinerItem_ContextMenu, IOutlinerItem_Refresh, IOutlinerItem
	{
		CaldaTro.Common.Parts.Layout.ReportImage _component;
		/// <summary>
		/// A new synchronizer is created on every UpdateFrom. Renames are forwarded to the current
		/// one.
		/// </summary>
		PropertySynchronizer _synchronizer;

		public GxReportImage()
			: this(new CaldaTro.Common.Parts.Layout.ReportImage())
		{
		}

		public GxReportImage(CaldaTro.Common.Parts.Layout.ReportImage reportImage)
		{			
			UpdateFrom(reportImage);
		}

		public CaldaTro.Common.Parts.Layout.IReportComponent ReportComponent
		{
			get { return _component; }
		}

		public int Id
		{
			get { return _component.Id; }
			set { _component.Id = value; }
		}

		public void OnControlRenamed()
		{
			_synchronizer.OnControlRenamed();
		}

		public bool OnControlAdding(IGxDocument document)
		{
			// A model that already references an image is accepted without showing the dialog.
			if (_component.ImageReference != null)
				return true;

			using (LocalizableImageEditorControl dlg = new LocalizableImageEditorControl())
			{
				dlg.Model = document.Object.Model;
				dlg.KBObject = document.Object;

				if (dlg.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
				{
					// The model is bound to the document's object before the chosen reference is
					// stored.
					if (_component.KBObject == null || _component.KBObject != document.Object)
						_component.KBObject = document.Object;

					_component.ImageReference = (KBObjectReference)dlg.Value;
				}
			}

			// If the dialog was cancelled, or it returned no reference, the result is false.
			return _component.ImageReference != null;
		}

		/// <summary>
		/// This wrapper owns the image that is shown. UpdateFrom replaces it after disposing the
		/// previous one, and Dispose releases it.
		/// </summary>
		Jalnora.Common.ImageWrapper m_ImageWrapper;
		public void UpdateFrom(CaldaTro.Common.Parts.Layout.ReportImage reportImage)
		{
			_component = reportImage;
			ReportControlHelper.UpdateFromReportComponent(this, reportImage);

			if (m_ImageWrapper != null)
				m_ImageWrapper.Dispose();
			m_ImageWrapper = reportImage.GetImage();
			if (m_ImageWrapper != null)
				this.Image = m_ImageWrapper.Image;
			else
				this.Image = null;
			// Stretching makes the image fill the control's bounds whatever its own size.
			this.Sizing = DevExpress.XtraPrinting.ImageSizeMode.StretchImage;
			_synchronizer = new ImagePropertySynchronizer(this, _component);
		}

		#region ControlEvents
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The wrapper is set to null after disposal, so a repeated Dispose call does not
			// dispose it twice.
			if (m_ImageWrapper != null)
			{
				m_ImageWrapper.Dispose();
				m_ImageWrapper = null;
			}
		}

		protected override void SetParent(XRControl value)
		{
			if (this.Parent != null)
			{
				// A move to the same parent, or a first assignment when there is no parent yet,
				// goes directly to base.SetParent.
				if (value != this.Parent)
				{
					if (!BLServices.IsKnowledgeManagerAvailable)
					{
						// Without a knowledge manager, the control is not reparented. It stays put
						// and is pulled up until its bottom edge fits inside the current parent.
						// For example, with a parent height of 200, a height of 50 and a Top of
						// 180, the bottom is 230, so Top becomes 150.
						if (this.Top + this.Height > this.Parent.Height)
						{
							this.Top = this.Parent.Height - this.Height;
						}
						return;
					}
					else if (this.Parent is IReportBandControl)
					{
						((IReportBandControl)this.Parent).OnControlRemoved(this);
					}

				}
			}
			base.SetParent(value);
		}
		#endregion

		#region IOutlinerItem Members

		Image IOutlinerItem.Image
		{
			get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(CaldaTro.UI.Resources.Images.Image); ; }
		}

		string IOutlinerItem.Text
		{
			get
			{
				if (_component == null || _component.KBObject == null || _component.ImageReference == null)
					return base.Name;

				// Appends the referenced image's name, resolved against the model, to the control
				// name, giving the form "Name (imageName)". If the model, its KBObject or the
				// reference is missing, only the name is returned.
				return string.Format("{0} ({1})", base.Name, _component.ImageReference.GetName(_component.KBObject.Model));
			}
		}

		IOutlinerItem[] IOutlinerItem.Children { get { return null; } }

		bool IOutlinerItem.HasChildren { get { return false; } }

		void IOutlinerItem.OnMouseEnter()
		{
		}

		void IOutlinerItem.OnMouseLeave()
		{
		}

		void IOutlinerItem.OnSelect()
		{
			ISelectionService selSrv = (ISelectionService)this.GetService(typeof(ISelectionService));
			if (selSrv != null)
			{
				// The selection service is asked for the same control that the outliner item
				// represents.
				selSrv.SetSelectedComponents(new Object[] { this });
			}
		}

		#endregion

		#region IOutlinerItem_DragDrop Members

		void IOutlinerItem_DragDrop.Remove()
		{
			if (this.Parent != null)
			{
				this.Parent.Controls.Remove(this);
			}
		}

		IOutlinerItem IOutlinerItem_DragDrop.Clone()
		{
			// The model is copied first, so the clone gets its own ReportImage instead of sharing
			// this one.
			return new GxReportImage(new CaldaTro.Common.Parts.Layout.ReportImage(_component));
		}

		bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
		{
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
			get { return this.Visible; }
		}

		#endregion

		#region IOutlinerItem_ContextMenu Members

		void IOutlinerItem_ContextMenu.ShowContextMenu(Point pt)
		{
			// The context menu is shown only for hidden images, using the inactive-item menu. A
			// visible image shows no menu.
			if (!this.Visible)
			{
				UIServices.Menu.ShowContextMenu(UIPackageGuid.ReportEditor, "InactiveContext", pt);
			}
		}

		#endregion

		#region IOutlinerItem3 Members
		private EventHandler m_ChildrenChanged = null;
		public event EventHandler ChildrenChanged
		{
			add { m_ChildrenChanged += value; }
			remove { m_ChildrenChanged -= value; }
		}

		private void OnChildrenChanged()
		{
			// Raised with EventArgs.Empty, and only when there is at least one subscriber.
			if (m_ChildrenChanged != null)
				m_ChildrenChanged(this, EventArgs.Empty);
		}

		private EventHandler m_PropertyChanged = null;
		public event EventHandler PropertyChanged
		{
			add { m_PropertyChanged += value; }
			remove { m_PropertyChanged -= value; }
		}

		private void OnPropertyChanged()
		{
			if (m_PropertyChanged != null)
				m_PropertyChanged(this, EventArgs.Empty);
		}

		#endregion
		#region PortableCode

		protected override void SaveLayoutInternal(Stream stream)
		{
			using (LayoutStreamingContext context = new LayoutStreamingContext(this.ReportComponent.KBObject))
			{
				ReportLayoutConverter.SerializeToStream(this.ReportComponent, stream, context);
			}
		}

		protected override void LoadLayoutInternal(Stream stream)
		{
			using (LayoutStreamingContext context = new LayoutStreamingContext(this.ReportComponent.KBObject))
			{
				CaldaTro.Common.Parts.Layout.ReportImage image = ReportLayoutConverter.DeserializeFromStream(stream, context) as CaldaTro.Common.Parts.Layout.ReportImage;
				// A layout object of another type, or null, keeps the current model and image.
				if (image != null)
					this.UpdateFrom(image);
			}
		}

#region IReportControl
		bool IReportControl.Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}
		#endregion

		#endregion
	}
}
