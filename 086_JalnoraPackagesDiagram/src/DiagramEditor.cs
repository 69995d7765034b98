/*
 * Hosts a diagram of knowledge-base objects inside an editor control, with a drawing view and a
 * module-references view that take turns being visible. The constructor styles the drawing view,
 * swaps in custom tools and registers each command as an execute method, usually paired with a
 * query method that sets its enabled state. LoadDocument and OnViewedChanged both go through
 * AttachToPart, which builds a new DiagramDocument from the part's object and subscribes to
 * document and view events. Selection changes from either view are turned into KBObject lists and
 * passed to SetSelection. Document edits are reported through DocumentChanged unless a pause
 * counter is raised, which AdjustMinDocumentSize does while it resizes the document.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.KnowledgeBase;
using Jalnora.Common.Helpers.Zoom;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Diagram;
using Jalnora.Packages.Diagram.Shapes;
using Jalnora.Packages.Diagram.Shapes.Filters;
using Jalnora.Packages.Diagram.Tools;
using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Nevron.Diagram;
using Nevron.Diagram.Extensions;
using Nevron.Diagram.WinForm;
using Nevron.Dom;
using Nevron.GraphicsCore;
using Nevron.Utility;


namespace Jalnora.Packages.Diagram
{
	/// <summary>
	/// Editor control whose DiagramDocument is whatever document the drawing view currently holds,
	/// so replacing view.Document replaces the diagram for every command.
	/// </summary>
	public class DiagramEditor : BaseEditor, IDiagramEditor
	{
		#region Private Fields

			/// <summary>
			/// Gives SetCommands short access to the core key set (Delete, zoom, print), kept apart
			/// from CommandKeys, which holds the analysis commands.
			/// </summary>
			static Jalnora.Architecture.UI.Framework.Commands.CommandKeys.CoreCommandKeys CoreCommandKeys { get { return Jalnora.Architecture.UI.Framework.Commands.CommandKeys.Core; } }

			/// <summary>
			/// Drawing view created in InitializeComponent; its Document, cast to DiagramDocument,
			/// is the model every command works on.
			/// </summary>
			NDrawingView view;

			/// <summary>
			/// Shown in place of the drawing view by ExecShowModuleReferences and hidden again when
			/// its return action fires.
			/// </summary>
			ModuleReferencesView refView;

			/// <summary>
			/// Backing delegate for AfterCloseEditor, changed only through the compare-exchange
			/// accessors and invoked from Dispose.
			/// </summary>
			EventHandler<EventArgs> afterCloseEditor;

			/// <summary>
			/// Nesting depth of PauseEventsHandling calls; OnDocumentModified ignores document
			/// changes while it is above zero.
			/// </summary>
			int eventHandlingPauseCounter = 0;


		#endregion Private Fields

		#region Construction

		/// <summary>
		/// InitializeComponent must run first, because every later step in this constructor reads
		/// view or refView.
		/// </summary>
		public DiagramEditor()
		{
			InitializeComponent();
			
			//Set trackers appearance
			SetTrackersAppearance();

			// Registers execute and query delegates with the base editor so the framework can
			// route commands here.
			SetCommands();

			// Swaps the stock context menu tool for ContextMenuTool before any user interaction.
			SetContextMenuTool();

			// Clicks then select top-level shapes only instead of drilling into grouped children.
			DisableDrillDownSelection();
			//Hide the view rulers
			view.VerticalRuler.Visible = false;
			// With the rulers hidden, snapping is moved from the rulers to the grid below.
			view.HorizontalRuler.Visible = false;
			//Make the grid visible
			view.Grid.Visible = true;
			// OnLoad later hides the grid again, but the grid snapping set here stays on.
			view.SnapManager.SnapTo.Rulers = false;
			view.SnapManager.SnapTo.Grid = true;

			// Ports are hidden globally, so connection points are not drawn on shapes.
			view.GlobalVisibility.ShowPorts = false;

			// These handlers let the references view hand its selection to the editor and switch
			// back to the diagram.
			refView.ReturnClicked += refView_ReturnClicked;
			refView.SelectedObjectsChanged += refView_SelectedObjectsChanged;
		}

		#endregion Construction

		#region Event Handlers

		/// <summary>
		/// Raised from an object to indicate that one of its direct children has been removed.
		/// </summary>
		private void EventSinkService_NodeRemoved(NChildNodeEventArgs args)
		{
		}

		#endregion Event Handlers

		#region Properties
		/// <summary>
		/// Occurs after closing the diagram editor.
		/// </summary>
		public event EventHandler<EventArgs> AfterCloseEditor
		{
			// Lock-free add: combine with a snapshot of the field and store it only if the field
			// still equals that snapshot; if another thread changed it meanwhile, CompareExchange
			// returns the newer list and the loop combines again with it.
			add
			{
				EventHandler<EventArgs> handler = afterCloseEditor;
				EventHandler<EventArgs> comparand;
				do
				{
					comparand = handler;
					EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(comparand, value);
					handler = Interlocked.CompareExchange(ref afterCloseEditor, combined, comparand);
				}
				while (!ReferenceEquals(handler, comparand));
			}
			// Same retry loop as add; Delegate.Remove returns the list unchanged when the handler
			// is not in it, so the exchange still succeeds.
			remove
			{
				EventHandler<EventArgs> handler = afterCloseEditor;
				EventHandler<EventArgs> comparand;
				do
				{
					comparand = handler;
					EventHandler<EventArgs> removed = (EventHandler<EventArgs>)Delegate.Remove(comparand, value);
					handler = Interlocked.CompareExchange(ref afterCloseEditor, removed, comparand);
				}
				while (!ReferenceEquals(handler, comparand));
			}
		}

		#endregion Properties

		/// <summary>
		/// Releases the unmanaged resources used by the editor and optionally releases the managed resources. 
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on explicit disposal, not during finalization.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Unsubscribes from the document and view event sinks so they no longer call into this
			// editor once it is disposed.
			DetachFromEvents();
			// Reads the field once into a local, so a handler removed by another thread between
			// the check and the call cannot leave a null to invoke.
			EventHandler<EventArgs> eventHandler = afterCloseEditor;
			if (eventHandler != null)
				eventHandler(this, new EventArgs());
			// AfterCloseEditor is raised before base disposal, while the editor is still usable by
			// its handlers.
			base.Dispose(disposing);
			
		}

		/// <summary>
		/// Every resize of the control recomputes the minimum document size so the diagram keeps
		/// covering the visible area.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			AdjustMinDocumentSize();
		}

		/// <summary>
		/// Grows the document to at least the control's size less the scroll bars, never shrinking
		/// it; with an 800x600 control and 17-pixel scroll bars, minBounds is 782x582, so a 500x900
		/// document becomes 782x900. Only values that differ are written.
		/// </summary>
		protected void AdjustMinDocumentSize()
		{
			//We need to modify our size (width and height)
			if (view != null && view.Document != null)
			{
				// Scroll bar sizes and one extra pixel are taken off so the minimum matches the
				// area left beside the scroll bars.
				NSizeF minBounds = new NSizeF(Width - SystemInformation.VerticalScrollBarWidth - 1, Height - SystemInformation.HorizontalScrollBarHeight - 1);
				//Set the minimum document size
				float width = Math.Max(view.Document.Width, minBounds.Width);
				float height = Math.Max(view.Document.Height, minBounds.Height);
				// Skips the whole update when nothing differs, so resizes that change nothing
				// cause no document events.
				if (view.Document.AutoBoundsMinSize != minBounds ||
					view.Document.Width != width ||
					view.Document.Height != height)
				{
					//We need to modify our size (width and height)			
					PauseEventsHandling();
					// Events are paused and IsModified is saved so this resize is neither reported
					// through DocumentChanged nor left marking the diagram as dirty.
					bool dirtyState = view.Document.IsModified;
					//Set the minimum document size
					if (view.Document.AutoBoundsMinSize != minBounds)
					{
						view.Document.AutoBoundsMinSize = minBounds;
					}

					//Update document bounds
					if (view.Document.Width != width)
					{
						view.Document.Width = width;
					}

					if (view.Document.Height != height)
					{
						view.Document.Height = height;
					}
					// Restores the dirty flag captured before the size changes.
					view.Document.IsModified = dirtyState;

					// Must pair with the PauseEventsHandling call above, or document edits stay
					// unreported.
					ResumeEventsHandling();
				}
			}
		}

		/// <summary>
		/// Calls may nest; handling resumes only when every pause has its matching resume.
		/// </summary>
		protected void PauseEventsHandling()
		{
			eventHandlingPauseCounter++;
		}

		/// <summary>
		/// A resume without a matching pause drives the counter below zero and throws.
		/// </summary>
		protected void ResumeEventsHandling()
		{
			eventHandlingPauseCounter--;
			if (eventHandlingPauseCounter < 0)
			{
				throw new InvalidOperationException(Messages.PauseEventsCounterMismatch);
			}
		}

		/// <summary>
		/// True while at least one pause is outstanding.
		/// </summary>
		protected bool EventsHandlingPaused
		{
			get { return eventHandlingPauseCounter > 0; }
		}

		/// <summary>
		/// Sets the tracker visual appearance
		/// </summary>
		private void SetTrackersAppearance()
		{
			// Rubber band and rotated-bounds handles are drawn in blue; handles that are disabled
			// are hidden.
			view.TrackersAppearance.RubberBandStrokeStyle.Color = Color.Blue;
			view.TrackersAppearance.RotatedBoundsHandlesStyle.BorderColor = Color.Blue;
            view.TrackersAppearance.RotatedBoundsHandlesStyle.FillColor = Color.LightBlue;
            view.TrackersAppearance.RotatedBoundsHandlesStyle.Shape = HandleShape.None;
			view.TrackersAppearance.RotatedBoundsHandlesStyle.Size = new NSizeF(6, 6);
			view.TrackersManager.HideDisabledHandles = true;

			// Selected shapes switch to their alternative properties, highlighted ones to explicit
			// properties, and the text of selected shapes keeps its look.
			view.InteractiveAppearance.SelectedAppearanceChangeMode = AppearanceChangeMode.AltProperties;
			view.InteractiveAppearance.HighlightedAppearanceChangeMode = AppearanceChangeMode.ExplicitProperties;
			view.InteractiveAppearance.ChangeSelectedText = false;
		}

		/// <summary>
		/// Sets commands
		/// </summary>
		private void SetCommands()
		{		
			#region Analysis Commands

			// Commands for tables and transactions share QueryDataAddNodes; the module commands
			// below share QueryModuleAddNodes, so each group is enabled only for its kind of
			// diagram.
			AddCommand(CommandKeys.AddSubordinated, ExecAddSubordinated, QueryDataAddNodes);
			AddCommand(CommandKeys.AddSuperordinated, ExecAddSuperordinated, QueryDataAddNodes);
			AddCommand(CommandKeys.AddRelated, ExecAddRelated, QueryDataAddNodes);
			AddCommand(CommandKeys.AddExtended, ExecAddExtended, QueryDataAddNodes);
			AddCommand(CommandKeys.AddAllRelated, ExecAddAllRelated, QueryDataAddNodes);
			AddCommand(CommandKeys.AddSubModules, ExecAddSubModules, QueryModuleAddNodes);
			AddCommand(CommandKeys.AddAllSubModules, ExecAddAllSubModules, QueryModuleAddNodes);
			AddCommand(CommandKeys.AddReferences, ExecAddReferences, QueryModuleAddNodes);
			AddCommand(CommandKeys.AddAllReferences, ExecAddAllReferences, QueryModuleAddNodes);
			// Registered without a query method, like the export, clipboard and module-reference
			// commands below.
			AddCommand(CommandKeys.ArrangeNodes, ExecArrangeNodes);

			AddCommand(CommandKeys.SaveAsTgf, ExecSaveAsTgf);

			AddCommand(CommandKeys.SaveAsImage, ExecSaveAsImage);
			AddCommand(CommandKeys.CopyBitmapToClipboard, ExecCopyBitmapToClipboard);
		
			AddCommand(CommandKeys.ShowModuleReferences, ExecShowModuleReferences);

			#endregion Analysis Commands

			#region Zoom Commands

			#region Core Commands
			
			// Delete is enabled by CanDeleteSelection, which blocks deleting the diagram's own
			// object.
			AddCommand(CoreCommandKeys.Delete, ExecDeleteSelection, CanDeleteSelection);

			// Each zoom level has its own execute and query pair; the pairs all go through
			// ExecZoomTo and QueryExecZoomTo.
			AddCommand(CoreCommandKeys.ZoomIn, ExecZoomIn, QueryExecZoomIn);
			AddCommand(CoreCommandKeys.ZoomOut, ExecZoomOut, QueryExecZoomOut);
			AddCommand(CoreCommandKeys.Zoom50, ExecZoom50, QueryExecZoom50);
			AddCommand(CoreCommandKeys.Zoom100, ExecZoom100, QueryExecZoom100);
			AddCommand(CoreCommandKeys.Zoom150, ExecZoom150, QueryExecZoom150);
			AddCommand(CoreCommandKeys.Zoom200, ExecZoom200, QueryExecZoom200);
			AddCommand(CoreCommandKeys.Zoom300, ExecZoom300, QueryExecZoom300);
			AddCommand(CoreCommandKeys.Zoom400, ExecZoom400, QueryExecZoom400);
			AddCommand(CoreCommandKeys.Zoom800, ExecZoom800, QueryExecZoom800);

			// Driven by the zoom box, whose selected index is converted to a scale by ZoomHelper.
			AddCommand(CoreCommandKeys.ZoomFactor, ExecZoomFactor, QueryExecZoomFactor);

			#endregion Core Commands
			#endregion Zoom Commands

			#region Print Commands

			// All print commands share QueryPrint, which enables them once a view and document
			// exist.
			AddCommand(CoreCommandKeys.PageSetup, ExecPageSetup, QueryPrint);
			AddCommand(CoreCommandKeys.Print, ExecPrint, QueryPrint);
			AddCommand(CoreCommandKeys.PrintPreview, ExecPrintPreview, QueryPrint);
			
			#endregion Print Commands
		}

		#region Zoom Commands

		#region Core Commands

		/// <summary>
		/// Returns true even without a view, so the command is reported as handled.
		/// </summary>
		private bool ExecZoomIn(CommandData commandData)
		{
			if (view != null)
				view.ZoomIn();

			return true;
		}
		
		private bool ExecZoomOut(CommandData commandData)
		{
			if (view != null)
				view.ZoomOut();

			return true;
		}

		/// <summary>
		/// Shared body of the fixed zoom commands; a scale of 1 is 100%.
		/// </summary>
		private bool ExecZoomTo(float scale)
		{
			if (view != null)
				view.Zoom(scale);

			return true;
		}

		/// <summary>
		/// Each fixed level passes its percentage as a fraction, for example Zoom150 passes 1.5.
		/// </summary>
		private bool ExecZoom50(CommandData c) { return ExecZoomTo(0.5f); }
		private bool ExecZoom100(CommandData c) { return ExecZoomTo(1f); }
		private bool ExecZoom150(CommandData c) { return ExecZoomTo(1.5f); }
		private bool ExecZoom200(CommandData c) { return ExecZoomTo(2f); }
		private bool ExecZoom300(CommandData c) { return ExecZoomTo(3f); }
		private bool ExecZoom400(CommandData c) { return ExecZoomTo(4f); }
		private bool ExecZoom800(CommandData c) { return ExecZoomTo(8f); }


		/// <summary>
		/// Expects exactly one parameter, the zoom box index; ZoomHelper gives a percentage that is
		/// divided by 100, so a factor of 150 becomes a scale of 1.5. The view is zoomed only when
		/// that scale differs from the current one.
		/// </summary>
		public bool ExecZoomFactor(CommandData commandData)
		{
			if (view == null || commandData.Parameters.Length != 1)
				return false;
			
			//Get the value of the zoom factor from the zoom box index
			float scale = ZoomHelper.ZoomFactorFromIndex(commandData.Parameters[0]) / 100f;
			//Check the value
			if (view.ScaleX != scale)
			{
				view.Zoom(scale);
			}
			return true;
		}

		#region Query Methods

		/// <summary>
		/// Enabled while one more step stays within the maximum; with a step of 0.25 and a maximum
		/// of 4, a scale of 3.8 would reach 4.05, so zooming in is disabled.
		/// </summary>
		private bool CanZoomIn()
		{
			//Check the document and view
			if (view == null || DiagramDocument == null)
				return false;

			return view.ScaleX + DiagramDocument.Settings.ZoomStep <= DiagramDocument.Settings.MaxZoomFactor;
		}

		/// <summary>
		/// Mirror of CanZoomIn: enabled while one step down stays at or above the minimum zoom
		/// factor.
		/// </summary>
		private bool CanZoomOut()
		{
			//Check the document and view
			if (view == null || DiagramDocument == null)
				return false;

			return view.ScaleX - DiagramDocument.Settings.ZoomStep >= DiagramDocument.Settings.MinZoomFactor;
		}

		/// <summary>
		/// Starts from Disabled so the command is enabled only when CanZoomIn agrees; returning
		/// true makes the caller use the status.
		/// </summary>
		private bool QueryExecZoomIn(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Disabled;
			if (CanZoomIn())
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		private bool QueryExecZoomOut(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Disabled;
			if (CanZoomOut())
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		/// <summary>
		/// Order matters: FormatsString lists the filters in this order, and ExecSaveAsImage maps
		/// the dialog's 1-based FilterIndex back to this array.
		/// </summary>
		private static NRasterImageFormat[] formats = new NRasterImageFormat[] 
		{ 
			new NBitmapImageFormat(), 
			new NGifImageFormat(),
			new NJpegImageFormat(),
			new NPngImageFormat(),
			new NTiffImageFormat()
		};

		/// <summary>
		/// A fixed zoom level is offered only when the view is not already at exactly that scale.
		/// </summary>
		private bool CanZoomTo(float scale)
		{
			//Check the document and view
			if (view == null || DiagramDocument == null)
				return false;

			return (view.ScaleX != scale);
		}

		/// <summary>
		/// Sets Disabled first, then enables the command when CanZoomTo agrees.
		/// </summary>
		private bool QueryExecZoomTo(float scale, ref CommandStatus status)
		{
			status.State = CommandState.Disabled;
			if (CanZoomTo(scale))
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		/// <summary>
		/// Each level reuses QueryExecZoomTo with the same scale its execute method applies.
		/// </summary>
		private bool QueryExecZoom50(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(0.5f, ref status); }
		private bool QueryExecZoom100(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(1f, ref status); }
		private bool QueryExecZoom150(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(1.5f, ref status); }
		private bool QueryExecZoom200(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(2f, ref status); }
		private bool QueryExecZoom300(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(3f, ref status); }
		private bool QueryExecZoom400(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(4f, ref status); }
		private bool QueryExecZoom800(CommandData commandData, ref CommandStatus status) { return QueryExecZoomTo(8f, ref status); }

		/// <summary>
		/// Returns false with no view or document, leaving the status untouched; otherwise it
		/// reports the current scale as a zoom box index.
		/// </summary>
		private bool QueryExecZoomFactor(CommandData commandData, ref CommandStatus status)
		{
			//Check the document and view
			if (view == null || DiagramDocument == null)
				return false;

			status.Value = ZoomHelper.ZoomFactorToIndex(view.ScaleX);
			status.State = CommandState.Enabled;
			return true;
		}

		#endregion Query Methods

		#endregion Core Commands

		#endregion Zoom Commands

		#region Main Methods

		/// <summary>
		/// Deletes through the keyboard tool by simulating its delete key, so the command follows
		/// the same path as a key press; without a keyboard tool it reports success.
		/// </summary>
		public bool ExecDeleteSelection(CommandData commandData)
		{
			NKeyboardTool kbd = GetKeyboardTool();
			return kbd == null || kbd.ProcessKeyDown(new KeyEventArgs(kbd.DeleteKey));
		}

		/// <summary>
		/// Disabled when nothing is selected or batch delete refuses; otherwise it is disabled if
		/// any selected object has the same Guid as the document's object, and enabled if none
		/// does.
		/// </summary>
		private bool CanDeleteSelection(CommandData commandData, ref CommandStatus status)
		{
			if (view.Selection.NodesCount > 0 && view.Selection.BatchDelete.CanDelete(false))
			{
				foreach (object obj in base.SelectedObjects)
				{
					KBObject kbobj = obj as KBObject;
					if (kbobj.Guid == base.Document.Object.Guid)
					{
						status.State = CommandState.Disabled;
						return true;
					}
					status.State = CommandState.Enabled;
				}
			}
			else
			{
				status.State = CommandState.Disabled;
			}
			return true;
		}

		/// <summary>
		/// Writes the diagram as TGF in two passes: each 2D table or transaction shape is numbered
		/// from 1 in its Tag and written as "n text", then after "#" each link is written as "n m".
		/// If table A gets 1 and table B gets 2, a OneToMany link from A to B writes "1 2".
		/// </summary>
		public bool ExecSaveAsTgf(CommandData commandData)
		{
			StringBuilder sb = new StringBuilder();
			// Numbering restarts at 1 on every export, and each Tag is overwritten with the new
			// number.
			int i = 1;
			foreach (NLayer layer in DiagramDocument.Layers)
			{
				foreach (INNode en in layer.Children(new NInstanceOfTypeFilter(typeof(NShape))))
				{
					NShape s = en as NShape;
					if (s != null && s.ShapeType == ShapeType.Shape2D)
					{
						TableShape tab = s as TableShape;
						if (tab != null)
						{
							tab.Tag = i++;
							sb.AppendFormat("{0} ", tab.Tag.ToString());
							sb.AppendLine(tab.Text);
			
						}
						else
						{
							TransactionShape tran = s as TransactionShape;
							if (tran != null)
							{
								tran.Tag = i++;
								sb.AppendFormat("{0} ", tran.Tag.ToString());
								sb.AppendLine(tran.Text);
							}
						}
					}
				}
			}

			// TGF separator between the node list and the edge list.
			sb.AppendLine("#");

			foreach (NLayer layer in DiagramDocument.Layers)
			{
				foreach (INNode en in layer.Children(new NInstanceOfTypeFilter(typeof(NShape))))
				{
					NShape s = en as NShape;
					if (s != null && s.ShapeType == ShapeType.Shape2D)
					{
						TableShape tab = s as TableShape;
						if (tab != null)
						{
							foreach (INNode en2 in tab.GetIncomingShapes())
							{
								NLineShape link = en2 as NLineShape;
								if (link != null && link.StyleSheetName == "ManyToOne")
								{
									// Incoming ManyToOne links are written from this shape to the
									// link's source shape.
									sb.AppendFormat("{0} ", (int)tab.Tag);
									// The cast reads the number the first pass stored in the
									// source shape's Tag.
									sb.AppendLine(((int)((NLineShape)link).FromShape.Tag).ToString(CultureInfo.CurrentCulture));
								}
							}
							// Outgoing OneToMany links are written from this shape to the link's
							// target shape.
							foreach (INNode en2 in tab.GetOutgoingShapes())
							{
								NLineShape link = en2 as NLineShape;
								if (link != null && link.StyleSheetName == "OneToMany")
								{
									sb.AppendFormat("{0} ", (int)tab.Tag);
									sb.AppendLine(((int)((NLineShape)link).ToShape.Tag).ToString(CultureInfo.CurrentCulture));
								}
							}
						}
						else
						{
							// Transactions are exported with the same link rules as tables.
							TransactionShape tran = s as TransactionShape;
							if (tran != null)
							{
								foreach (INNode en2 in tran.GetIncomingShapes())
								{
									NLineShape link = en2 as NLineShape;
									if (link != null && link.StyleSheetName == "ManyToOne")
									{
										sb.AppendFormat("{0} ", (int)tran.Tag);
										sb.AppendLine(((int)((NLineShape)link).FromShape.Tag).ToString(CultureInfo.CurrentCulture));
									}
								}
								foreach (INNode en2 in tran.GetOutgoingShapes())
								{
									NLineShape link = en2 as NLineShape;
									if (link != null && link.StyleSheetName == "OneToMany")
									{
										sb.AppendFormat("{0} ", (int)tran.Tag);
										sb.AppendLine(((int)((NLineShape)link).ToShape.Tag).ToString(CultureInfo.CurrentCulture));
									}
								}
							}
						}
				}
			}
			}
			
			// Cancelling the dialog writes nothing, yet the command still returns true.
			using (SaveFileDialog fd = new SaveFileDialog())
			{
				fd.Filter = "TGF (*.tgf)|*.tgf";
				fd.FileName = "GxGraph.tgf";
				if (fd.ShowDialog() == DialogResult.OK)
					File.WriteAllText(fd.FileName, sb.ToString());
			}
			return true;
		}

		/// <summary>
		/// Cache for FormatsString, built on first use.
		/// </summary>
		private static string formatString;

		/// <summary>
		/// Builds one "Name (*ext)|*ext" entry per format in array order, separated by "|", which
		/// is the filter syntax SaveFileDialog expects.
		/// </summary>
		private static string FormatsString
		{
			get
			{
				if (formatString == null)
				{
					StringBuilder sb = new StringBuilder();
					for (int i = 0; i < formats.Length; i++)
					{
						sb.Append(string.Format(CultureInfo.CurrentCulture, "{0}{1} (*{2})|*{3}",
							(i > 0) ? "|" : "", formats[i].GetName(), formats[i].GetExtension(), formats[i].GetExtension()));
					}
					formatString = sb.ToString();
				}
				return formatString;
			}
		}
		/// <summary>
		/// FilterIndex is 1-based, so its initial value of 3 selects the third format in formats;
		/// after OK the user's chosen index minus one picks the matching image format. The file
		/// name starts as the diagram object's name.
		/// </summary>
		public bool ExecSaveAsImage(CommandData commandData)
		{
			using (SaveFileDialog fd = new SaveFileDialog())
			{
				fd.Filter = FormatsString;
				fd.FilterIndex = 3;
				fd.FileName = DiagramPart.KBObject.Name;
				if (fd.ShowDialog() == DialogResult.OK)
				{
					DiagramDocument.SaveAsImage(fd.FileName, formats[fd.FilterIndex - 1].GetImageFormat());
				}
			}

			return true;
		}

		/// <summary>
		/// Places a bitmap of the whole diagram on the clipboard.
		/// </summary>
		public bool ExecCopyBitmapToClipboard(CommandData commandData)
		{
			DiagramDocument.CopyBitmapToClipboard();
			return true;
		}

		/// <summary>
		/// Needs exactly two parameters, the module and the referenced module, which are read with
		/// 'as' so wrong types arrive as null. The views are swapped and the new selection is
		/// pushed at once; any other parameter count is ignored, and the method still returns true.
		/// </summary>
		public bool ExecShowModuleReferences(CommandData commandData)
		{
			if (commandData.Parameters.Length == 2)
			{
				Module module = commandData.Parameters[0] as Module;
				Module refModule = commandData.Parameters[1] as Jalnora.Architecture.Common.Objects.Module;

				view.Visible = false;
				refView.Visible = true;
				refView.UpdateReferences(module, refModule);
				refView_SelectedObjectsChanged(null, EventArgs.Empty);
			}
			return true;
		}

		/// <summary>
		/// Passes the references view's selection as both arguments to SetSelection, the same way
		/// OnSelectionChanged does for the diagram.
		/// </summary>
		private void refView_SelectedObjectsChanged(object sender, EventArgs e)
		{
			this.SetSelection(refView.SelectedObjects,refView.SelectedObjects);
		}

		/// <summary>
		/// Shows the diagram again and republishes its selection; passing null works because
		/// OnSelectionChanged reads view.Selection directly.
		/// </summary>
		private void refView_ReturnClicked(object sender, EventArgs e)
		{
			view.Visible = true;
			refView.Visible = false;
			OnSelectionChanged(null);
		}

		/// <summary>
		/// The table and transaction commands act only on the selected nodes, unlike the module
		/// commands, which fall back to all modules.
		/// </summary>
		public bool ExecAddSubordinated(CommandData commandData)
		{
			DiagramDocument.AddSubordinated(view.Selection.Nodes);
			return true;
		}

		public bool ExecAddSuperordinated(CommandData commandData)
		{
			DiagramDocument.AddSuperordinated(view.Selection.Nodes);
			return true;
		}

		public bool ExecAddRelated(CommandData commandData)
		{
			DiagramDocument.AddRelated(view.Selection.Nodes);
			return true;
		}

		public bool ExecAddExtended(CommandData commandData)
		{
			DiagramDocument.AddExtended(view.Selection.Nodes);
			return true;
		}

		public bool ExecAddAllRelated(CommandData commandData)
		{
			DiagramDocument.AddAllRelated(view.Selection.Nodes);
			return true;
		}

		/// <summary>
		/// Returns the selection, or every ModuleShape in all layers when nothing is selected, so
		/// the module commands apply to the whole diagram by default.
		/// </summary>
		private NNodeList GetNodesToApplyCommand()
		{
			NNodeList result = view.Selection.Nodes;
			if (result.Count == 0)
			{
				// Add References works for all the modules 
				result = new NNodeList();
				foreach (NLayer layer in DiagramDocument.Layers)
				{
					foreach (INNode en in layer.Children(new NInstanceOfTypeFilter(typeof(ModuleShape))))
					{

						result.Add(en);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Applies the command to the selected modules, or to every module when the selection is
		/// empty.
		/// </summary>
		public bool ExecAddSubModules(CommandData commandData)
		{
			DiagramDocument.AddSubModules(GetNodesToApplyCommand());
			return true;
		}

		public bool ExecAddAllSubModules(CommandData commandData)
		{
			DiagramDocument.AddAllSubModules(GetNodesToApplyCommand());
			return true;
		}

		public bool ExecAddReferences(CommandData commandData)
		{
			DiagramDocument.AddReferences(GetNodesToApplyCommand());
			return true;
		}

		public bool ExecAddAllReferences(CommandData commandData)
		{
			DiagramDocument.AddAllReferences(GetNodesToApplyCommand());
			return true;
		}

		/// <summary>
		/// NotSupported unless every selected node is a table or transaction and the diagram's
		/// object is not a Module; an empty selection passes the loop, so then only the object type
		/// decides.
		/// </summary>
		private bool QueryDataAddNodes(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.NotSupported;

			foreach(INNode en in view.Selection.Nodes)
			{
				if (!(en is TransactionShape) && !(en is TableShape))
				{
					return true;
				}
			}
			if (!(base.Document.Object is Module))
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		/// <summary>
		/// Mirror of QueryDataAddNodes: every selected node must be a ModuleShape and the diagram's
		/// object must be a Module; an empty selection is allowed, matching the fallback in
		/// GetNodesToApplyCommand.
		/// </summary>
		private bool QueryModuleAddNodes(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.NotSupported;

			foreach (INNode en in view.Selection.Nodes)
			{
				if (!(en is ModuleShape))
				{
					return true;
				}
			}
			if (base.Document.Object is Module)
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		/// <summary>
		/// Only the selected nodes are arranged.
		/// </summary>
		public bool ExecArrangeNodes(CommandData commandData)
		{
			DiagramDocument.ArrangeNodes(view.Selection.Nodes);
			return true;
		}

		#region Event Subscribers

		/// <summary>
		/// Received through the event broker topic; every layer drops the nodes whose object key
		/// matches the deleted object.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterDeleteKBObject")]
		public void OnObjectDeleted(object sender, KBObjectEventArgs args)
		{
			foreach (NLayer layer in DiagramDocument.Layers)
			{
				foreach (INNode en in layer.Children(new KbObjectIdFilter(args.KBObject.Key)))
				{
					layer.RemoveChild(en);
				}
			}
		}

		#endregion

		#region Print Commands

		/// <summary>
		/// Created on first use once a document exists, with PrintOnSinglePage off so a large
		/// diagram can span pages; it stays null while there is no document.
		/// </summary>
		private NPrintManager PrintManager
		{
			get
			{
				if (printManager == null && DiagramDocument != null)
				{
					printManager = new DiagramPrintManager(DiagramDocument);
					printManager.PrintOnSinglePage = false;
				}

				return printManager;
			}
		}

		/// <summary>
		/// Stores a clone, so later changes to the dialog's settings object do not reach the print
		/// manager; without a print manager the assignment is ignored.
		/// </summary>
		private System.Drawing.Printing.PrinterSettings PrinterSettings
		{
			get { return (PrintManager == null) ? null : PrintManager.PrinterSettings; }
			set
			{
				if (PrintManager == null)
					return;

				PrintManager.PrinterSettings = ((value != null) ? (System.Drawing.Printing.PrinterSettings)value.Clone() : null);
			}
		}

		/// <summary>
		/// Same cloning rule as PrinterSettings, applied to page settings.
		/// </summary>
		private System.Drawing.Printing.PageSettings PageSettings
		{
			get { return (PrintManager == null) ? null : PrintManager.PageSettings; }
			set
			{
				if (PrintManager == null)
					return;

				PrintManager.PageSettings = ((value != null) ? (System.Drawing.Printing.PageSettings)value.Clone() : null);
			}
		}

		private NPrintManager printManager;

		/// <summary>
		/// Shows the print dialog over a document created by the print manager; cancelling returns
		/// true without printing, while OK copies the chosen printer and page settings into the
		/// manager before printing.
		/// </summary>
		public bool ExecPrint(CommandData commandData)
		{
			// Show the print dialog!
			using (PrintDialog printDialog = new PrintDialog())
			{
				printDialog.Document = PrintManager.CreatePrintDocument();
				printDialog.UseEXDialog = true;

				if (printDialog.ShowDialog() != DialogResult.OK)
					return true;

				// Keep the printer settings
				PrinterSettings = printDialog.Document.PrinterSettings;
				PageSettings = printDialog.Document.DefaultPageSettings;
			}

			// Print
			PrintManager.Print();

			return true;
		}

		public bool ExecPrintPreview(CommandData commandData)
		{
			PrintManager.ShowPrintPreview();

			return true;
		}

		public bool ExecPageSetup(CommandData commandData)
		{
			PrintManager.ShowPageSetup();

			return true;
		}

		/// <summary>
		/// Returns false with no view or document, leaving the status untouched; otherwise it
		/// enables the print commands.
		/// </summary>
		private bool QueryPrint(CommandData commandData, ref CommandStatus status)
		{
			//Check the document and view
			if (view == null || DiagramDocument == null)
				return false;

			status.State = CommandState.Enabled;

			return true;
		}

		#endregion Print Commands


		#endregion Main Methods

		#region Tools

		/// <summary>
		/// Replaces the built-in context menu tool with ContextMenuTool, and only when the built-in
		/// one is present.
		/// </summary>
		private void SetContextMenuTool()
		{
			NTool tool = view.Controller.Tools.GetToolByName(NDWFR.ToolContextMenu);

			if (tool != null)
			{
				view.Controller.Tools.Remove(tool);
				tool = new ContextMenuTool();
				tool.Enabled = true;
				view.Controller.Tools.Add(tool);
			}
		}

		/// <summary>
		/// Null when the controller has no tool by that name or it is not an NKeyboardTool.
		/// </summary>
		private NKeyboardTool GetKeyboardTool()
		{
			return view.Controller.Tools.GetToolByName(NDWFR.ToolKeyboard) as NKeyboardTool;
		}

		/// <summary>
		/// Turns off drill-down on the selector tool, if present.
		/// </summary>
		private void DisableDrillDownSelection()
		{
			NSelectorTool selectorTool = view.Controller.Tools.GetToolByName(NDWFR.ToolSelector) as NSelectorTool;
			if (selectorTool != null)
			{
				selectorTool.AllowDrillDown = false;
			}
		}

		#endregion

		/// <summary>
		/// Null when the loaded part is not a DiagramPart.
		/// </summary>
		public DiagramPart DiagramPart { get { return Part as DiagramPart; } }

		/// <summary>
		/// Detaches first because AttachToEvents also subscribes the view's selection handlers,
		/// which would otherwise be added twice on each reattach. A new DiagramDocument is always
		/// built from the part's object, replacing the previous one.
		/// </summary>
		private void AttachToPart(DiagramPart part)
		{
			if (DiagramDocument != null)
				DetachFromEvents();

			view.Document = new DiagramDocument(part.KBObject);
			// The viewed part comes both as the loaded document and as the viewed change; the editor takes its
			// own earlier attachment back so the part sees one editor.
			part.DetachEditor(this);
			part.AttachEditor(this);
			AttachToEvents();
			AdjustMinDocumentSize();
		}

		/// <summary>
		/// Hides the grid that the constructor made visible and installs the diagram's preview
		/// manager.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{			
			base.Initialize();
			view.Grid.Visible = false;
			view.PreviewManager = new DiagramPreviewManager();
		}

		#region Event handlers methods

		/// <summary>
		/// Document handlers are subscribed only when a document exists; the selection handlers are
		/// always subscribed to the view.
		/// </summary>
		private void AttachToEvents()
		{
			if (DiagramDocument != null)
			{
				DiagramDocument.EventSinkService.DocumentModified += OnDocumentModified;
				DiagramDocument.EventSinkService.NodeMouseWheel += OnNodeMouseWheel;
			}

			view.EventSinkService.NodeSelected += OnSelectionChanged;
			view.EventSinkService.NodeDeselected += OnSelectionChanged;
		}

		/// <summary>
		/// Must mirror AttachToEvents exactly so every subscription is removed.
		/// </summary>
		private void DetachFromEvents()
		{
			if (DiagramDocument != null)
			{
				DiagramDocument.EventSinkService.DocumentModified -= OnDocumentModified;
				DiagramDocument.EventSinkService.NodeMouseWheel -= OnNodeMouseWheel;
			}

			view.EventSinkService.NodeSelected -= OnSelectionChanged;
			view.EventSinkService.NodeDeselected -= OnSelectionChanged;
		}

		/// <summary>
		/// Ctrl plus the wheel, with no mouse button pressed, zooms instead of scrolling; a
		/// negative delta zooms in. Marking the event processed and handled stops the view from
		/// scrolling, and any other modifier mix, such as Ctrl+Shift, fails the equality test and
		/// scrolls.
		/// </summary>
		private void OnNodeMouseWheel(NNodeMouseEventArgs args)
		{
			if (args != null && Control.ModifierKeys == Keys.Control)
			{
				if (args.Button == MouseButtons.None && args.Delta != 0)
				{
					if (args.Delta < 0)
						view.ZoomIn();
					else
						view.ZoomOut();

					args.Processed = true;
					args.Handled = true;
					return;
				}
			}
			OnMouseWheel(args);
		}

		/// <summary>
		/// Reports edits to the base editor except while AdjustMinDocumentSize has events paused.
		/// </summary>
		private void OnDocumentModified(NDocumentEventArgs args)
		{
			if (EventsHandlingPaused)
				return;

			DocumentChanged(null);
		}

		/// <summary>
		/// Both selecting and deselecting republish the whole current selection.
		/// </summary>
		private void OnSelectionChanged(NNodeEventArgs args)
		{
			ICollection selection = GetTrackedSelection(view.Selection.Nodes);
			SetSelection(selection, selection);
		}

		/// <summary>
		/// Keeps only the KBObjects tracked by DiagramShape nodes; other nodes are skipped, so an
		/// empty selection gives an empty list.
		/// </summary>
		private ICollection GetTrackedSelection(NNodeList nNodeList)
		{
			List<KBObject> selection = new List<KBObject>();
			foreach (INNode node in nNodeList)
			{
				DiagramShape ds = node as DiagramShape;
				if (ds != null)
				{
					KBObject kbOb = ds.GetTrackedObject() as Jalnora.Architecture.Common.Objects.KBObject;
					if (kbOb != null)
						selection.Add(kbOb);
				}

			}
			return selection;
		}

		#endregion

		public override void UpdateView()
		{
		}

		#region Loading

		/// <summary>
		/// Data of any other type is ignored and leaves the current document in place.
		/// </summary>
		protected override void LoadDocument(object data)
		{
			DiagramPart part = data as DiagramPart;
			if (part != null)
			{
				AttachToPart(part);
			}
		}

		/// <summary>
		/// Every change of the viewed part reattaches, which builds a fresh DiagramDocument.
		/// </summary>
		public override void OnViewedChanged()
		{
			base.OnViewedChanged();
			if (DiagramPart != null)
			{
				AttachToPart(DiagramPart);
			}
		}

		#endregion Loading

		#region IDiagramEditor Members

		/// <summary>
		/// Null when the view holds no document or one of another type.
		/// </summary>
		protected DiagramDocument DiagramDocument
		{
			get { return view.Document as DiagramDocument; }
		}

		/// <summary>
		/// Builds a new Graph from the current document on each read.
		/// </summary>
		public Graph Graph
		{
			get { return DiagramDocument.GraphFromDocument(); }
		}

		/// <summary>
		/// Updates the current document from the given graph.
		/// </summary>
		public void LoadFromGraph(Graph graph)
		{
			DiagramDocument.UpdateFromGraph(graph);
		}

		public void SaveChangedModules()
		{
			DiagramDocument.SaveChangedModules();
		}

		/// <summary>
		/// Reads false when there is no document, and setting it then has no effect.
		/// </summary>
		public bool IsDirty
		{
			get { return  (view.Document == null) ? false : view.Document.IsModified; }
			set {
				if (view.Document != null)
					view.Document.IsModified = value;
			}
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagramEditor));
			this.view = new Nevron.Diagram.WinForm.NDrawingView();
			this.refView = new Jalnora.Packages.Diagram.ModuleReferencesView();
			this.SuspendLayout();
			// 
			// view
			// 
			this.view.AllowDrop = true;
			this.view.DesignTimeState = ((Nevron.Diagram.NBinaryState)(resources.GetObject("view.DesignTimeState")));
			resources.ApplyResources(this.view, "view");
			this.view.Document = null;
			this.view.Name = "view";
			// 
			// refView
			// 
			this.refView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.refView.Name = "refView";
			this.refView.Visible = false;
			// 
			// DiagramEditor
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.view);
			this.Controls.Add(this.refView);
			this.Name = "DiagramEditor";
			this.ResumeLayout(false);

		}

		#endregion

	}
}
