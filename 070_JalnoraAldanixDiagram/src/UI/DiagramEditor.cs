/*
 * Hosts a Northwoods Go diagram view inside an editor and routes the editor's commands to it.
 * Initialize builds the view through the overridable CreateView, docks it, hooks events and then
 * registers each command as an execute handler paired with a query handler that sets its status.
 * Selection changes and focus on the view push the design elements behind the selected shapes into
 * the editor's selection. A change of the KB's IDELanguage property re-renders text shapes across
 * the document, and modification of the part triggers DocumentChanged. Release removes these
 * subscriptions before the base release runs.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Framework.Commands;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Subclasses can override CreateView to supply a specialised view, and can extend
	/// AttachToEvents or InitializeCommandMap; Initialize calls both only after the view exists.
	/// </summary>
	public abstract class DiagramEditor : BaseEditor
	{
		/// <summary>
		/// Container created by InitializeComponent and disposed in Dispose(bool).
		/// </summary>
		IContainer components = null;
		
		/// <summary>
		/// Null until Initialize runs; the View property and every command handler read it, so none
		/// of them can be used before then.
		/// </summary>
		DiagramView m_DiagramView;

		/// <summary>
		/// Only designer setup happens here; creating the view and wiring events wait for
		/// Initialize.
		/// </summary>
		public DiagramEditor()
		{
			InitializeComponent();
		}

		public DiagramPart DiagramPart
		{
			// The as cast yields null when Part is not a DiagramPart, rather than throwing.
			get { return this.Part as DiagramPart; }
		}

		public DiagramView View
		{
			get { return m_DiagramView; }
		}

		public override void Initialize()
		{
			base.Initialize();
			// Layout is suspended while the view is docked and added, so the layout pass runs once
			// at ResumeLayout(true).
			SuspendLayout();
			this.Dock = DockStyle.Fill;
			m_DiagramView = CreateView();
			m_DiagramView.Dock = DockStyle.Fill;
			this.Controls.Add(m_DiagramView);
			this.ResumeLayout(true);
			// Events are attached after the view is created because AttachToEvents subscribes to
			// View's events, which would dereference a null view otherwise.
			AttachToEvents();
			// Commands are registered last; their query handlers read m_DiagramView directly.
			InitializeCommandMap();
		}

		public override void Release()
		{
			// Removes the handlers AttachToEvents added, behind the same null checks, and balances
			// Participate with Revoke.
			if (Object != null)
			{
				Object.KB.Properties.PropertyValueChanged -= KB_PropertyValueChanged;
				Object.KB.Events.Revoke(this);
			}
			if (Part != null)
			{
				((Jalnora.Udm.Framework.Entity)Part).AfterModified -= Part_AfterModified;
			}
			// The base release runs last, after Object and Part have been read for unsubscribing.
			base.Release();
		}

		/// <summary>
		/// Initialize calls this once and stores the result as the hosted view.
		/// </summary>
		protected virtual DiagramView CreateView()
		{
			return new DiagramView();
		}

		protected virtual void AttachToEvents()
		{
			// All three view handlers rebuild the editor's selection from the view's current
			// selection.
			View.GotFocus +=new EventHandler(View_GotFocus);
			View.ObjectGotSelection += new GoSelectionEventHandler(View_ObjectGotSelection);
			View.ObjectLostSelection += new GoSelectionEventHandler(View_ObjectLostSelection);
			if (Object != null)
			{
				Object.KB.Properties.PropertyValueChanged += KB_PropertyValueChanged;
				Object.KB.Events.Participate(this);
			}
			// The cast throws InvalidCastException if Part is not a Jalnora.Udm.Framework.Entity.
			if (Part != null)
			{
				((Jalnora.Udm.Framework.Entity)Part).AfterModified += Part_AfterModified;
			}
		}

		/// <summary>
		/// Each entry pairs a command key with an execute handler and a query handler that sets the
		/// command's status; alignment and same-size commands share QueryExecuteLayout, and the two
		/// z-order commands share QueryChangeZOrder.
		/// </summary>
		protected virtual void InitializeCommandMap()

		{
			AddCommand(CommandKeys.Core.Undo, ExecuteUndo, QueryExecuteUndo);
			AddCommand(CommandKeys.Core.Redo, ExecuteRedo, QueryExecuteRedo);
			AddCommand(CommandKeys.Core.Copy, ExecuteCopy, QueryExecuteCopy);
			AddCommand(CommandKeys.Core.Paste, ExecutePaste, QueryExecutePaste);
			AddCommand(CommandKeys.Core.Cut, ExecuteCut, QueryExecuteCut);
			AddCommand(CommandKeys.Core.Delete, ExecuteDelete, QueryExecuteDelete);
			AddCommand(CommandKeys.Core.SelectAll, ExecuteSelectAll, QuerySelectAll);
			
			AddCommand(CommandKeys.Core.PageSetup, ExecutePageSetup, QueryExecutePageSetup);
			AddCommand(CommandKeys.Core.PrintPreview, ExecutePrintPreview, QueryExecutePrintPreview);
			AddCommand(CommandKeys.Core.Print, ExecutePrint, QueryExecutePrint);
			
			AddCommand(CommandKeys.Core.ControlsAlignBottom, ExecuteAlignBottom, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.ControlsAlignCenter, ExecuteAlignHorizontalCenters, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.ControlsAlignLeft, ExecuteAlignLeft, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.ControlsAlignMiddle, ExecuteAlignVerticalCenters, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.ControlsAlignRight, ExecuteAlignRight, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.ControlsAlignTop, ExecuteAlignTop, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.SameHeight, ExecuteHeightsSame, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.SameSize, ExecuteSizesSame, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.SameWidth, ExecuteWidthsSame, QueryExecuteLayout);
			AddCommand(CommandKeys.Core.BringToFront, ExecuteBringFront, QueryChangeZOrder);
			AddCommand(CommandKeys.Core.SendToBack, ExecuteSendBack, QueryChangeZOrder);
			AddCommand(CommandKeys.Core.Zoom50, ExecuteZoom50, QueryExecuteZoom50);
			AddCommand(CommandKeys.Core.Zoom100, ExecuteZoom100, QueryExecuteZoom100);
			AddCommand(CommandKeys.Core.Zoom150, ExecuteZoom150, QueryExecuteZoom150);
			AddCommand(CommandKeys.Core.Zoom200, ExecuteZoom200, QueryExecuteZoom200);
			AddCommand(CommandKeys.Core.Zoom300, ExecuteZoom300, QueryExecuteZoom300);
			AddCommand(CommandKeys.Core.Zoom400, ExecuteZoom400, QueryExecuteZoom400);
			AddCommand(CommandKeys.Core.Zoom800, ExecuteZoom800, QueryExecuteZoom800);
			AddCommand(CommandKeys.Core.ZoomIn, ExecuteZoomIn, QueryExecuteZoomIn);
			AddCommand(CommandKeys.Core.ZoomOut, ExecuteZoomOut, QueryExecuteZoomOut);
			// Grid and spacing commands map to ExecuteDummy, which only returns true, and
			// QueryExecuteDummy, which reports them as NotSupported.
			AddCommand(CommandKeys.Core.AlignToGrid, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.SizeToGrid, ExecuteDummy, QueryExecuteDummy);

			AddCommand(CommandKeys.Core.HorizontalCenter, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.HorizontalDecreaseSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.HorizontalIncreaseSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.HorizontalMakeEqualSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.HorizontalRemoveSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.VerticalCenter, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.VerticalDecreaseSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.VerticalIncreaseSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.VerticalMakeEqualSpace, ExecuteDummy, QueryExecuteDummy);
			AddCommand(CommandKeys.Core.VerticalRemoveSpace, ExecuteDummy, QueryExecuteDummy);
		}

		/// <summary>
		/// Collects the Element of each selected shape that implements IGraphicalElementDesigner,
		/// skipping other shapes and null elements, and hands the list to SetSelection. For
		/// example, two designer nodes plus one plain link yield a two-item list; an empty
		/// selection passes an empty list.
		/// </summary>
		void ShowSelectionProperties()
		{
			ArrayList res = new ArrayList();
			foreach (GoObject o in View.Selection)
			{
				IGraphicalElementDesigner xd = o as IGraphicalElementDesigner;
				if (xd != null)
				{
					if (xd.Element != null)
					{
						res.Add(xd.Element);
					}
				}
			}
			SetSelection(res, null);
		}

		protected bool ExecutePageSetup(CommandData data)
		{
			m_DiagramView.PageSetup();
			return true;
		}

		/// <summary>
		/// Page setup, print preview and print are always enabled, whatever the selection or
		/// document content.
		/// </summary>
		protected bool QueryExecutePageSetup(CommandData adap, ref CommandStatus status)
		{
			status.Enable(true);
			return true;
		}

		protected bool ExecutePrintPreview(CommandData data)
		{
			m_DiagramView.PrintPreview();
			return true;
		}

		protected bool QueryExecutePrintPreview(CommandData adap, ref CommandStatus status)
		{
			status.Enable(true);
			return true;
		}

		protected bool ExecutePrint(CommandData data)
		{
			m_DiagramView.Print();
			return true;
		}

		protected bool QueryExecutePrint(CommandData adap, ref CommandStatus status)
		{
			status.Enable(true);
			return true;
		}

		protected bool ExecuteUndo(CommandData data)
		{
			m_DiagramView.Undo();
			return true;
		}

		/// <summary>
		/// Undo and redo availability comes from the view's own CanUndo and CanRedo.
		/// </summary>
		protected bool QueryExecuteUndo(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanUndo());
			return true;
		}

		protected bool ExecuteRedo(CommandData data)
		{
			m_DiagramView.Redo();
			return true;
		}

		protected bool QueryExecuteRedo(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanRedo());
			return true;
		}

		protected bool ExecuteCopy(CommandData data)
		{
			m_DiagramView.EditCopy();
			return true;
		}

		/// <summary>
		/// The clipboard and delete commands take their enabled state from the view's matching
		/// CanEdit check.
		/// </summary>
		protected bool QueryExecuteCopy(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanEditCopy());
			return true;
		}

		protected bool ExecutePaste(CommandData data)
		{
			m_DiagramView.EditPaste();
			return true;
		}

		protected bool QueryExecutePaste(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanEditPaste());
			return true;
		}

		protected bool ExecuteCut(CommandData data)
		{
			m_DiagramView.EditCut();
			return true;
		}

		protected bool QueryExecuteCut(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanEditCut());
			return true;
		}

		protected bool ExecuteDelete(CommandData data)
		{
			m_DiagramView.EditDelete();
			return true;
		}

		protected bool QueryExecuteDelete(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.CanEditDelete());
			return true;
		}

		protected bool ExecuteSelectAll(CommandData data)
		{
			m_DiagramView.SelectAll();
			return true;
		}

		protected bool QuerySelectAll(CommandData adap, ref CommandStatus status)
		{
			// Select all is enabled only when the document holds at least one object.
			status.Enable(m_DiagramView.Document.Count > 0);
			return true;
		}

		protected bool ExecuteBringFront(CommandData data)
		{
			m_DiagramView.BringSelectionToFront();
			return true;
		}

		protected bool ExecuteSendBack(CommandData data)
		{
			m_DiagramView.SendSelectionToBack();
			return true;
		}

		protected bool QueryChangeZOrder(CommandData adap, ref CommandStatus status)
		{
			// Bringing to front or sending to back needs at least one selected object.
			status.Enable(m_DiagramView.Selection.Count > 0);
			return true;
		}

		protected bool ExecuteZoom50(CommandData data)
		{
			// DocScale is the view's zoom factor, 1 meaning actual size; each fixed-zoom command
			// assigns it directly.
			m_DiagramView.DocScale = 0.5f;
			return true;
		}

		protected bool QueryExecuteZoom50(CommandData adap, ref CommandStatus status)
		{
			// Each fixed zoom is disabled only while the scale equals that exact value: after
			// Zoom50 sets 0.5 this command greys out while Zoom100 stays enabled, and any scale
			// not exactly 0.5 leaves it enabled.
			status.Enable(m_DiagramView.DocScale != 0.5f);
			return true;
		}

		protected bool ExecuteZoom100(CommandData data)
		{
			m_DiagramView.DocScale = 1;
			return true;
		}

		protected bool QueryExecuteZoom100(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 1);
			return true;
		}

		protected bool ExecuteZoom150(CommandData data)
		{
			m_DiagramView.DocScale = 1.5f;
			return true;
		}

		protected bool QueryExecuteZoom150(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 1.5f);
			return true;
		}

		protected bool ExecuteZoom200(CommandData data)
		{
			m_DiagramView.DocScale = 2;
			return true;
		}

		protected bool QueryExecuteZoom200(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 2);
			return true;
		}

		protected bool ExecuteZoom300(CommandData data)
		{
			m_DiagramView.DocScale = 3;
			return true;
		}

		protected bool QueryExecuteZoom300(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 3);
			return true;
		}

		protected bool ExecuteZoom400(CommandData data)
		{
			m_DiagramView.DocScale = 4;
			return true;
		}

		protected bool QueryExecuteZoom400(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 4);
			return true;
		}

		protected bool ExecuteZoom800(CommandData data)
		{
			m_DiagramView.DocScale = 8;
			return true;
		}

		protected bool QueryExecuteZoom800(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.DocScale != 8);
			return true;
		}

		protected bool ExecuteZoomIn(CommandData data)
		{
			// ZoomIn and ZoomOut change the scale by the view's own step rather than to a fixed
			// value.
			m_DiagramView.ZoomIn();
			return true;
		}

		protected bool QueryExecuteZoomIn(CommandData adap, ref CommandStatus status)
		{
			// Zoom in stays enabled while the scale is below 10, so at 8 it is enabled and at 10
			// it is not.
			status.Enable(m_DiagramView.DocScale < 10);
			return true;
		}

		protected bool ExecuteZoomOut(CommandData data)
		{
			m_DiagramView.ZoomOut();
			return true;
		}

		protected bool QueryExecuteZoomOut(CommandData adap, ref CommandStatus status)
		{
			// Zoom out stays enabled while the scale is above 0.1; at exactly 0.1 it is disabled.
			status.Enable(m_DiagramView.DocScale > 0.1f);
			return true;
		}

		protected bool ExecuteAlignBottom(CommandData data)
		{
			m_DiagramView.AlignBottoms();
			return true;
		}

		protected bool ExecuteAlignTop(CommandData data)
		{
			m_DiagramView.AlignTops();
			return true;
		}

		protected bool ExecuteAlignLeft(CommandData data)
		{
			m_DiagramView.AlignLeftSides();
			return true;
		}

		protected bool ExecuteAlignRight(CommandData data)
		{
			m_DiagramView.AlignRightSides();
			return true;
		}

		protected bool ExecuteAlignHorizontalCenters(CommandData data)
		{
			m_DiagramView.AlignHorizontalCenters();
			return true;
		}

		protected bool ExecuteAlignVerticalCenters(CommandData data)
		{
			m_DiagramView.AlignVerticalCenters();
			return true;
		}

		protected bool ExecuteHeightsSame(CommandData data)
		{
			m_DiagramView.MakeHeightsSame();
			return true;
		}

		protected bool ExecuteWidthsSame(CommandData data)
		{
			m_DiagramView.MakeWidthsSame();
			return true;
		}

		protected bool ExecuteSizesSame(CommandData data)
		{
			m_DiagramView.MakeSizesSame();
			return true;
		}
	
		/// <summary>
		/// Layout commands need at least two selected objects and a primary selection that is not a
		/// link; two selected nodes enable them, while two objects whose primary is a link disable
		/// them.
		/// </summary>
		protected bool QueryExecuteLayout(CommandData adap, ref CommandStatus status)
		{
			status.Enable(m_DiagramView.Selection.Count > 1 && !(m_DiagramView.Selection.Primary  is IGoLink));
			return true;
		}

		protected bool ExecuteDummy(CommandData data)
		{
			return true;
		}

		protected bool QueryExecuteDummy(CommandData adap, ref CommandStatus status)
		{
			// Setting State instead of calling Enable marks the command as unsupported rather than
			// merely disabled.
			status.State = CommandState.NotSupported;
			return true;
		}

		/// <summary>
		/// Reacts only to the IDELanguage property; other property names are ignored.
		/// </summary>
		private void KB_PropertyValueChanged(object sender, PropertyValueChangedArgs e)
		{
			if (e.Name == "IDELanguage")
			{
				// Walks the document breadth-first with a queue, calling RefreshText on every
				// TextShape so displayed text is regenerated, and queuing nested collections such
				// as groups to reach shapes inside them.
				Queue<IGoCollection> queue = new Queue<IGoCollection>();
				queue.Enqueue(m_DiagramView.Document);
				while (queue.Count > 0)
				{
					IGoCollection collection = queue.Dequeue();
					foreach (GoObject shape in collection)
					{
						// TextShape is tested before IGoCollection, so a text shape is refreshed
						// but never searched for children.
						if (shape is TextShape)
						{
							((TextShape)shape).RefreshText();
						}
						else if (shape is IGoCollection)
						{
							queue.Enqueue((IGoCollection)shape);
						}
					}
				}
			}
		}

		private void Part_AfterModified(object sender, Jalnora.Udm.Framework.EntityEventArgs e)
		{
			// Any modification of the part is reported as a document change with a null argument.
			DocumentChanged(null);
		}

		/// <summary>
		/// Gaining and losing selection both ignore e and rebuild from the view's whole selection.
		/// </summary>
		void View_ObjectGotSelection(object sender, GoSelectionEventArgs e)
		{
			ShowSelectionProperties();
		}

		void View_ObjectLostSelection(object sender, GoSelectionEventArgs e)
		{
			ShowSelectionProperties();
		}

		/// <summary>
		/// Each time the view gains focus the current selection is published again.
		/// </summary>
		void View_GotFocus(object sender, EventArgs e)
		{
			ShowSelectionProperties();
		}

		#region Windows Forms Designer generated code

		/// <summary>
		/// The designer container is disposed only when disposing is true; the base class then
		/// releases its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
				{
					components.Dispose();
				}
			}
            base.Dispose( disposing );
        }

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = AutoScaleMode.Font;
		}

		#endregion
	}
}
