/*
 * Hosts a business process diagram inside an editor. Initialize builds the toolbox once and gives
 * the view an empty document, and LoadDiagram attaches the diagram part's model document to it,
 * either then or later from OnViewedChanged. The adding of lanes, saving as an image and copying a
 * bitmap are registered as commands, each with a query handler that sets whether it is enabled.
 * Before a save and on release the view's sub-process editors are synchronised or closed. Setting
 * CurrentPosition selects the given elements, expands the sub-processes around them and scrolls to
 * them. The static GetBitmap renders a diagram part without any open editor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.FileSystem;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Framework.Commands;
using Jalnora.Udm.Framework.Logging;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Parts;
using Northwoods.Go;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Properties;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Properties;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Diagram.UI.Helper;
using Common=Jalnora.Aldanix.Common.Properties;
using Window=Jalnora.Aldanix.Common.Properties.Window;
using Img=Jalnora.Aldanix.UI.BPMNEditor.Resources.Images;
using Msg=Jalnora.Aldanix.UI.BPMNEditor.Resources.Messages;
using Activity=Jalnora.Aldanix.Common.Properties.Activity;
using Task=Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task;
using Gateway=Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway;
using SubProcess=Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// Besides the editor itself, the class supplies the toolbox categories and lets callers
	/// navigate to diagram elements.
	/// </summary>
	public class BpmnEditor : DiagramEditor, IToolboxItemsDescriptor, IPositionable
	{
		/// <summary>
		/// Read only by InitializeToolbox, which builds the toolbox once, so setting it after
		/// Initialize has no effect on the toolbox.
		/// </summary>
		private bool m_IsEmbedded;

		public bool IsEmbedded
		{
			set { m_IsEmbedded = value; }
			get { return m_IsEmbedded; }
		}

		/// <summary>
		/// Eight categories, filled on the first Initialize; it stays null until then, so
		/// Categories also returns null before Initialize.
		/// </summary>
		private CategoryDescriptor[] m_ToolBoxCategoryDescriptor;

		/// <summary>
		/// Renders the diagram object's part through the other overload.
		/// </summary>
		public static Bitmap GetBitmap(BusinessProcessDiagramObject diagram)
		{
			return GetBitmap(diagram.DiagramPart);
		}

		/// <summary>
		/// Builds a temporary view document and view, attaches the part's model document and
		/// renders it; the view is disposed by the using block after the bitmap has been produced.
		/// </summary>
		public static Bitmap GetBitmap(BusinessProcessDiagramPart diagramPart)
		{
			BusinessProcessDiagramViewDocument document = new BusinessProcessDiagramViewDocument();
			document.ModelDocument = diagramPart.Document;

			using (BusinessProcessDiagramView overview = new BusinessProcessDiagramView())
			{
				overview.Document = document;
				return overview.GetBitmapFromCollection(overview.Document);
			}
		}

		/// <summary>
		/// The toolbox is built before the document is installed. If no diagram part is set yet,
		/// LoadDiagram leaves the empty document alone and OnViewedChanged loads the diagram later.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			InitializeToolbox();

			BusinessProcessDiagramViewDocument document = new BusinessProcessDiagramViewDocument();
			View.Document = document;
			LoadDiagram();
		}

		/// <summary>
		/// The IDE gives the editor its part after Initialize (the view's Viewed), so the diagram loads then too.
		/// </summary>
		public override void OnViewedChanged()
		{
			base.OnViewedChanged();
			LoadDiagram();
		}

		private void LoadDiagram()
		{
			BusinessProcessDiagramViewDocument document = View.Document as BusinessProcessDiagramViewDocument;
			// With no diagram part, the view keeps an empty document and no change tracking is set
			// up; a diagram already shown is not loaded again.
			if (document != null && DiagramPart != null && document.ModelDocument != DiagramPart.Document)
			{
				// The knowledge base object of the part being loaded; its property events drive
				// the dirty flag below.
				Jalnora.Architecture.Common.Objects.KBObject obj = DiagramPart.KBObject;
				// Any property change on the knowledge base object marks the editor document as
				// dirty, so that property edits alone still prompt a save. The handler is attached
				// once for each diagram loaded.
				obj.PropertyValueChanged += delegate(object sender, Jalnora.Common.Properties.PropertyValueChangedArgs args)
				{
					// Dirty is only set on the first change, so later property changes do not set
					// it again.
					if(!this.Document.Dirty)
					{
						this.Document.Dirty = true;
					}
				};
				
		
				// Assigning the model document also makes the guard above false on later calls for
				// the same part, so the property handler is not attached twice for one diagram.
				document.ModelDocument = DiagramPart.Document;
				// Converts the document's top-left point and scrolls a 1x1 rectangle at it into
				// view, so a newly loaded diagram opens at its top-left corner.
				PointF docOriginPoint = (PointF)View.ConvertDocToView(View.DocumentTopLeft);
				View.ScrollRectangleToVisible(new RectangleF(docOriginPoint, new SizeF(1, 1)));
			}
		}

		/// <summary>
		/// The cast holds because CreateView always returns a BusinessProcessDiagramView;
		/// sub-process editors opened from this view are closed together with it.
		/// </summary>
		public override void Release()
		{
			base.Release();
			BusinessProcessDiagramView view = (BusinessProcessDiagramView)View;
			view.CloseSubProcessEditors();
		}

		/// <summary>
		/// Copies the contents of open sub-process editors back into their designers before saving,
		/// so edits made in those editors are part of what gets saved.
		/// </summary>
		public override void BeforeSaveDocument()
		{
			base.BeforeSaveDocument();
			BusinessProcessDiagramView view = (BusinessProcessDiagramView) View;
			view.UpdateSubprocessDesignersFromEditors();
		}

		#region Initialization

		/// <summary>
		/// The three commands share one command group Guid and differ only by name; each pairs an
		/// exec handler with a query handler that decides enablement.
		/// </summary>
		protected override void InitializeCommandMap()
		{
			base.InitializeCommandMap();

			AddCommand(new CommandKey(new Guid("E60C2255-106D-48cc-9D64-441D7789E06D"), "AddLane"), new ExecHandler(ExecuteAddLane), new QueryHandler(QueryExecuteAddLane));
			AddCommand(new CommandKey(new Guid("E60C2255-106D-48cc-9D64-441D7789E06D"), "SaveAsImage"), new ExecHandler(ExecuteSaveAs), new QueryHandler(QueryExecuteSaveAs));
			AddCommand(new CommandKey(new Guid("E60C2255-106D-48cc-9D64-441D7789E06D"), "CopyBitmapToClipboard"), new ExecHandler(ExecuteCopyBitmapToClipboard), new QueryHandler(QueryExecuteCopyBitmapToClipboard));
		}

		/// <summary>
		/// New links drawn by the user are created from the ConnectorDesigner prototype.
		/// </summary>
		protected override DiagramView CreateView()
		{
			BusinessProcessDiagramView view = new BusinessProcessDiagramView
			{
				NewLinkPrototype = new ConnectorDesigner()
			};
			return view;
		}

		private void InitializeToolbox()
		{
			if (m_ToolBoxCategoryDescriptor == null)
			{
				// Slots 0 to 7 are Quick Access, Tasks, Subprocesses, Gateways, Start Events,
				// Intermediate Events, End Events and Artifacts, in that order.
				m_ToolBoxCategoryDescriptor = new CategoryDescriptor[8];

				#region Quick Access
				// Quick Access repeats common items from the other categories, each with its own
				// newly created prototype, so no designer instance is shared between two toolbox
				// items.
				m_ToolBoxCategoryDescriptor[0] = new CategoryDescriptor2(Msg.QuickAccess, true, false) //Quick Access Category
				{ 
					new DiagramToolboxItem( Msg.NoneTask, new Icon (Img.TaskNone, 16, 16), new TaskDesigner (new Task() {TaskType = Common.Properties.Task.Type_Enum.NONE_Task})),
					new DiagramToolboxItem( Msg.ScriptTask, Img.TaskScriptIcon, new TaskDesigner(new Task() {TaskType = Common.Properties.Task.Type_Enum.SCRIPT_TASK}) ),
					new DiagramToolboxItem( Msg.UserTask, Img.TaskUserIcon, new TaskDesigner(new Task() {TaskType = Common.Properties.Task.Type_Enum.USER_Task})),
					new DiagramToolboxItem( Msg.ReusableSubProcess, Img.SubProcessReusableIcon, new ReusableSubProcessDesigner() ),
					new DiagramToolboxItem( Msg.EmbeddedSubProcess, Img.SubProcessEmbeddedIcon, new EmbeddedSubProcessDesigner()),
					new DiagramToolboxItem( Msg.ExclusiveGateway, Img.GatewayExclusiveIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.EXCLUSIVE   })),
					new DiagramToolboxItem( Msg.ParallelGateway, Img.GatewayParallelIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.PARALLEL   })),
					new DiagramToolboxItem( Msg.NoneStartEvent, Img.StartEventNoneIcon, new StartEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent { Trigger = FlowEventTrigger.None })),
					new DiagramToolboxItem( Msg.NoneEndEvent, Img.EndEventNoneIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.None })),
                    new DiagramToolboxItem( Msg.IntermediateTimerEvent, Img.InterEventTimerIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Timer }))
				};
				#endregion

				#region Tasks
				m_ToolBoxCategoryDescriptor[1] = new CategoryDescriptor2(Msg.Tasks, false, false) //Tasks Category
				{ 
					new DiagramToolboxItem( Msg.None, new Icon (Img.TaskNone, 16, 16), new TaskDesigner (new Task() {TaskType = Common.Properties.Task.Type_Enum.NONE_Task})),
					new DiagramToolboxItem( Msg.Script, Img.TaskScriptIcon, new TaskDesigner(new Task() {TaskType = Common.Properties.Task.Type_Enum.SCRIPT_TASK}) ),
					new DiagramToolboxItem( Msg.User, Img.TaskUserIcon, new TaskDesigner(new Task() {TaskType = Common.Properties.Task.Type_Enum.USER_Task}))
				};
				#endregion

				#region SubProcesses
				m_ToolBoxCategoryDescriptor[2] = new CategoryDescriptor2(Msg.Subprocesses, false, false) //SubProcesses Category
				{ 
					new DiagramToolboxItem( Msg.Reusable, Img.SubProcessReusableIcon, new ReusableSubProcessDesigner()),
					new DiagramToolboxItem( Msg.Embedded, Img.SubProcessEmbeddedIcon, new EmbeddedSubProcessDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess { SubProcessType = Common.Properties.SubProcess.Type_Enum.EMBEDDED }))
				};
				#endregion

				#region Gateways
				m_ToolBoxCategoryDescriptor[3] = new CategoryDescriptor2(Msg.Gateways, false, false) //Gateways Category
				{
					new DiagramToolboxItem( Msg.Inclusive, Img.GatewayInclusiveIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.INCLUSIVE   })),
					new DiagramToolboxItem( Msg.Exclusive, Img.GatewayExclusiveIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.EXCLUSIVE   })),
					new DiagramToolboxItem( Msg.Parallel, Img.GatewayParallelIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.PARALLEL   })),
					new DiagramToolboxItem( Msg.Event, Img.GatewayEventIcon, new GatewayDesigner(new Gateway() { GatewayType = Common.Properties.Gateway.Type_Enum.EVENT_BASED   }))
				};
				#endregion
				
				#region StartEvents
				m_ToolBoxCategoryDescriptor[4] = new CategoryDescriptor2(Msg.StartEvents, false, false) //Start Events Category
				{ 
					new DiagramToolboxItem( Msg.None, Img.StartEventNoneIcon, new StartEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent { Trigger = FlowEventTrigger.None })),
					new DiagramToolboxItem( Msg.Signal, Img.StartEventSignalIcon, new StartEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent { Trigger = FlowEventTrigger.Signal })),
					new DiagramToolboxItem( Msg.Message, Img.StartEventMessageIcon, new StartEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent { Trigger = FlowEventTrigger.Message })),
				};
				#endregion

				#region IntermediateEvents
				m_ToolBoxCategoryDescriptor[5] = new CategoryDescriptor2(Msg.IntermediateEvents, false, false) //Intermediate Events Category
				{
					new DiagramToolboxItem( Msg.None, Img.InterEventNoneIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.None })),
					new DiagramToolboxItem( Msg.Timer, Img.InterEventTimerIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Timer })),
					new DiagramToolboxItem( Msg.Signal, Img.InterEventSignalIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Signal })),
					new DiagramToolboxItem( Msg.Conditional, Img.InterEventConditionalIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Conditional })),
					new DiagramToolboxItem( Msg.Cancel, Img.InterEventCancelIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Cancel })),
					new DiagramToolboxItem( Msg.Error, Img.InterEventErrorIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Error })),
					new DiagramToolboxItem( Msg.Compensate, Img.InterEventCompensateIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Compensate })),
					new DiagramToolboxItem( Msg.Link, Img.InterEventLinkIcon, new IntermediateEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent { Trigger = FlowEventTrigger.Link }))
				};
				#endregion

				#region End Event
				m_ToolBoxCategoryDescriptor[6] = new CategoryDescriptor2(Msg.EndEvents, false, false) //End Events Category
				{ 
					new DiagramToolboxItem( Msg.None, Img.EndEventNoneIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent{ Trigger = FlowEventTrigger.None })),
					new DiagramToolboxItem( Msg.Signal, Img.EndEventSignalIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.Signal })),
					new DiagramToolboxItem( Msg.Message, Img.EndEventMessageIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.Message })),
					new DiagramToolboxItem( Msg.Terminate, Img.EndEventTerminateIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent{ Trigger = FlowEventTrigger.Terminate })),
					new DiagramToolboxItem( Msg.Cancel, Img.EndEventCancelIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.Cancel })),
					new DiagramToolboxItem( Msg.Compensate, Img.EndEventCompensateIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.Compensate })),
					new DiagramToolboxItem( Msg.Error, Img.EndEventErrorIcon, new EndEventDesigner(new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent { Trigger = FlowEventTrigger.Error })),
				};
				#endregion

				#region Artifacts
				// Artifacts always holds text annotation and group; the swimlane items below are
				// appended only for a stand-alone editor.
				m_ToolBoxCategoryDescriptor[7] = new CategoryDescriptor2(Msg.Artifacts, false, false) //Artifacts Category
				{
					new DiagramToolboxItem( Msg.TextAnnotation, Img.ArtifactLabelIco, new TextAnnotationDesigner()),
					new DiagramToolboxItem( Msg.Group, Img.ArtifactGroupIco, new GroupDesigner())
				};
				// When the editor is embedded, Pool and Lane are left out of the toolbox.
				if (!m_IsEmbedded)
				{
					m_ToolBoxCategoryDescriptor[7].Add(new DiagramToolboxItem( "Pool", Img.SwimlaneVPoolIco, new PoolDesigner()));
					m_ToolBoxCategoryDescriptor[7].Add(new DiagramToolboxItem( "Lane", Img.SwimlaneVPoolIco, new LaneDesigner()));
				}
				#endregion
			}
		}
		#endregion Toolbox

		#region Command Handlers

		/// <summary>
		/// Decides on which side of the selected swim lane the new lane goes by comparing the last
		/// input point with the middle of its bounds. For a vertical lane with Y 100 and height 200
		/// the middle is 200, so a click at Y 150 passes true and one at Y 250 passes false.
		/// Returns false and does nothing when the primary selection is not a swim lane.
		/// </summary>
		protected bool ExecuteAddLane(CommandData data)
		{
			SwimLaneDesigner swimLaneDesigner = View.Selection.Primary as SwimLaneDesigner;

            if (swimLaneDesigner != null)
            {
                RectangleF originalBoundsRect = swimLaneDesigner.Bounds;
                PointF pointToReference = View.LastInput.DocPoint;

                if (swimLaneDesigner.Orientation == System.Windows.Forms.Orientation.Vertical)
                {
                    swimLaneDesigner.AddNewLane(pointToReference.Y < (originalBoundsRect.Y + (originalBoundsRect.Height / 2)));                    
                }
                else
                {
                    swimLaneDesigner.AddNewLane(pointToReference.X < (originalBoundsRect.X + (originalBoundsRect.Width / 2)));
                }

                return true;
            }

			return false;
		}

		/// <summary>
		/// Enabled and shown as On only when there is a view, something is selected and the primary
		/// selection is a swim lane; the handler always returns true.
		/// </summary>
		protected bool QueryExecuteAddLane(CommandData adap, ref CommandStatus status)
		{
			if ( View != null && View.Selection.Count > 0 && View.Selection.Primary is SwimLaneDesigner)
			{
				status.Enable(true);
				status.State = CommandState.On;
			}
			else
			{
				status.Enable(false);
				status.State = CommandState.Off;
			}
			return true;
		}

		/// <summary>
		/// The object's name is passed as the suggested name for the image, or null when the editor
		/// has no object.
		/// </summary>
		protected bool ExecuteSaveAs(CommandData data)
		{
			string saveDocument = null;
			if (Object != null)
			{
				saveDocument = Object.Name;
			}
			View.SaveAs(saveDocument);
			return true;
		}
		
		/// <summary>
		/// Saving as an image is always enabled.
		/// </summary>
		protected bool QueryExecuteSaveAs(CommandData adap, ref CommandStatus status)
		{
			status.Enable(true);
			return true;
		}
		
		/// <summary>
		/// Copies the diagram to the clipboard as a bitmap, through the view.
		/// </summary>
		protected bool ExecuteCopyBitmapToClipboard(CommandData data)
		{
			View.EditCopyBitmapToClipboard();
			return true;
		}

		protected bool QueryExecuteCopyBitmapToClipboard(CommandData adap, ref CommandStatus status)
		{
			// Enabled only while the view reports that it can copy.
			status.Enable( View.CanEditCopy() );
			return true;
		}

		/// <summary>
		/// Copies the diagram to the clipboard as a metafile, through the view.
		/// </summary>
		protected bool ExecuteCopyMetafileToClipboard(CommandData data)
		{
			View.EditCopyMetafileToClipboard();
			return true;
		}

		protected bool QueryExecuteCopyMetafileToClipboard(CommandData adap, ref CommandStatus status)
		{
			// Uses the same enablement rule as the bitmap copy.
			status.Enable( View.CanEditCopy() );
			return true;
		}
		#endregion

		#region IToolboxItemsDescriptor

		/// <summary>
		/// Returns the array built by InitializeToolbox, which is null before Initialize.
		/// </summary>
		public ICategoryDescriptor[] Categories
		{
			get
			{
				return m_ToolBoxCategoryDescriptor;
			}
		}

		/// <summary>
		/// There is no default toolbox item, so this always returns null.
		/// </summary>
		public IToolboxItem DefaultItem
		{
			get
			{
				return null;
			}
		}
		#endregion IToolboxItemsDescriptor
		
		#region IPositionable
		
		/// <summary>
		/// The getter always returns null; only the setter takes part in navigation.
		/// </summary>
		public Jalnora.Common.Location.IPosition CurrentPosition
		{
			get
			{
				return null;
			}
			set
			{
				// Position values of any other type are ignored and leave the selection unchanged.
				if (value is DiagramPosition)
				{
					DiagramPosition position = (DiagramPosition)value;
					// The selection is cleared first so that it ends up holding only the
					// positioned elements.
					View.Selection.Clear();
					RectangleF positionedDiagramElementsBounds = RectangleF.Empty;
					// Elements that have no designer in the current document are skipped and add
					// nothing to the bounds.
					foreach (DiagramElement diagramElement in position.Elements)
					{
						IGraphicalElementDesigner elementDesigner = ((DiagramViewDocument)View.Document).GetElementDesigner(diagramElement);
						if (elementDesigner != null)
						{
							// Each enclosing embedded sub-process is expanded, outermost first, so
							// that the nested element can be seen before it is selected.
							foreach(EmbeddedSubProcessDesigner sp in GetEmbeddedSubprocessesChain(elementDesigner.DesignerObject))
							{
								sp.Expand(View);
							}
							
							View.Selection.Add(elementDesigner.DesignerObject);
							// The first element found sets the bounds and each later one is joined
							// to them, so the scroll target covers every selected element.
							positionedDiagramElementsBounds = positionedDiagramElementsBounds.IsEmpty ? elementDesigner.DesignerObject.Bounds : RectangleF.Union(positionedDiagramElementsBounds, elementDesigner.DesignerBounds);
						}
					}

					// If no element had a designer the bounds stay empty and the view is not
					// scrolled.
					if (!positionedDiagramElementsBounds.IsEmpty)
					{
						View.ScrollRectangleToVisible(positionedDiagramElementsBounds);
					}
				}
			}
		}

        /// <summary>
        /// Walks up the parent chain of the element and pushes each embedded sub-process designer
        /// it meets onto a stack. Because a stack enumerates the last pushed item first, an element
        /// inside B, which lies inside A, pushes B and then A, and the result yields A before B,
        /// outermost first. The result is empty when no ancestor is an embedded sub-process.
        /// </summary>
        private static IEnumerable<EmbeddedSubProcessDesigner> GetEmbeddedSubprocessesChain(GoObject element)
        {
            var subprocesses = new Stack<EmbeddedSubProcessDesigner>();

            for (GoObject parent = element.Parent; parent != null; parent = parent.Parent)
            {
    			if (parent is EmbeddedSubProcessDesigner)
                {
                    subprocesses.Push((EmbeddedSubProcessDesigner) parent);
                }
            }

            return subprocesses;
        }

	#endregion IPositionable

	}
}
