using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Converters;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Core.UI;
using Jalnora.FrameworkDE;
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Udm.Framework;
using Northwoods.Go;
using CoreBase = Jalnora.FrameworkDE.MdiMainWindow;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// Diagram view for business process diagrams. It keeps one open editor per embedded
	/// sub-process designer and places dropped elements into the lanes of the pool that holds them.
	/// </summary>
	public class BusinessProcessDiagramView : DiagramView
	{
		#region ctor and OD stuff
		public BusinessProcessDiagramView()
		{
			m_SubProcessEditors = new Dictionary<EmbeddedSubProcessDesigner, EmbeddedSubProcessEditor>();
			LinkDesignerValidator = new BpmnLinkDesignerValidator();
		}

		public void EditSubprocess(EmbeddedSubProcessDesigner designer)
		{
			EmbeddedSubProcessEditor editor;
			// Opening the same designer twice brings its existing editor forward and does not
			// create a second one.
			if (!m_SubProcessEditors.TryGetValue(designer, out editor))
			{
				editor = new EmbeddedSubProcessEditor(designer);
				// The handler removes the dictionary entry when the window closes, so the map
				// holds only open editors.
				editor.Closed += editor_Closed;

				m_SubProcessEditors[designer] = editor;

				CoreBase.Environment.AddWindow(editor, true);
			}
			else
			{
				editor.Activate();
			}
		}

		public void UpdateSubprocessDesignersFromEditors()
		{
			foreach (var editor in m_SubProcessEditors.Values)
				editor.UpdateDesigner();
		}

		public void CloseSubProcessEditor(EmbeddedSubProcessDesigner designer)
		{
			EmbeddedSubProcessEditor editor;
			if (m_SubProcessEditors.TryGetValue(designer, out editor))
				editor.Close();
		}

		public void CloseSubProcessEditors()
		{
			// Works on a copy because each Close raises editor_Closed, which removes entries from
			// the dictionary during the loop.
			List<EmbeddedSubProcessEditor> editors = new List<EmbeddedSubProcessEditor>(m_SubProcessEditors.Values);
			foreach (var editor in editors)
				editor.Close();
		}
		#endregion

		#region Dragging and dropping overrides
		private static readonly Guid[] s_AcceptedObjects = 
		{
			ObjClass.WebPanel, ObjClass.Procedure, ObjClass.Transaction, ObjClass.SDPanel, ObjClass.WorkWithDevices,
			typeof(BusinessProcessDiagramObject).GUID
		};

		/// <summary>
		/// Only the first accepted object is turned into a designer. The loop returns on its first
		/// pass, so any other dropped objects are ignored. Unaccepted data goes to the base
		/// adapter.
		/// </summary>
		protected override GoObject AdaptDataObject(IDataObject dataObject)
		{
			var bpmnDocument = (BusinessProcessDiagramDocument)((BusinessProcessDiagramViewDocument)Document).ModelDocument;
			var bpmnObject = (BusinessProcessDiagramObject)bpmnDocument.Part.KBObject;

			if (UIServices.DragAndDrop.HasObjects(dataObject, s_AcceptedObjects))
			{
				foreach (KBObject obj in UIServices.DragAndDrop.GetObjects(dataObject, s_AcceptedObjects))
				{
					ApplicationDeclaration app = new ApplicationDeclaration { ApplicationReference = new KBObjectReference(obj) };

					// Procedures become batch tasks; web panels and transactions become human
					// tasks.
					if (obj is WebPanel || obj is Transaction || obj is Procedure)
					{
						// When running standalone, only callable objects can be dropped.
						if (AldanixInfoHelper.IsStandaloneRunning && !obj.GetPropertyValue<bool>("PWFCallable"))
							return null;

						TaskDesigner designer = new TaskDesigner();
						Task node = (Task)designer.Element;

						ConverterHelper.SetModelProperty(node, bpmnObject.Model);
						node.ElementName = obj.Name;

						if (obj is Procedure)
						{
							node.TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Batch_Task;
							node.BatchApplication = app;
						}
						else
						{
							node.TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Human;
							node.WebApplication = app;
						}

						return designer;
					}

					if (obj.Type == ObjClass.SDPanel || obj.Type == ObjClass.WorkWithDevices)
					{
						// For a WorkWithDevices instance, the default panel is recorded as the
						// sub-component when one exists. Otherwise the reference stays at the
						// whole object.
#if WORKWITHDEVICES // defined in the project
						if (obj.Type == ObjClass.WorkWithDevices)
						{
							PatternInstanceElement wwDevicesPanel = KBObjectHelper.GetDefaultWWDevicesPanel
								((PatternInstance)obj);

							if (wwDevicesPanel != null)
								app.SubComponent = KBObjectHelper.GetWWDevicesPanelName(wwDevicesPanel);
						}
#endif

						TaskDesigner designer = new TaskDesigner();
						Task node = (Task)designer.Element;

						ConverterHelper.SetModelProperty(node, bpmnObject.Model);

						node.TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Human;
						node.ElementName = obj.Name;
						// Smart-device applications are stored in the "PWFTaskSDApp" property, not
						// in WebApplication. DoExternalDrop reads that property back when
						// WebApplication is null.
						node.SetPropertyValue("PWFTaskSDApp", app);

						return designer;
					}

					if (obj is BusinessProcessDiagramObject)
					{
						ReusableSubProcessDesigner designer = new ReusableSubProcessDesigner();
						SubProcess node = (SubProcess)designer.Element;
						node.SubProcessType = Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Reusable;
						ConverterHelper.SetModelProperty(node, bpmnObject.Model);
						node.ElementName = obj.Name;
						node.Process = app;

						return designer;
					}
				}
			}

			return base.AdaptDataObject(dataObject);
		}

		protected override void DoInternalDrop(DragEventArgs args)
		{
			GoSelection previousSelection = Selection;
			base.DoInternalDrop(args);

			ReparentElements(previousSelection);
		}

		protected override IGoCollection DoExternalDrop(DragEventArgs args)
		{
			// Captured before the base drop runs so it can be checked and reparented afterwards.
			// It is only acted on if it ended up in this view's document.
			var goObject = DraggingObject;

			var result = base.DoExternalDrop(args);

			IGraphicalElementDesigner designer;
			if (goObject != null && goObject.Document == Document && ((designer = goObject as IGraphicalElementDesigner) != null))
			{
				var graphicalElement = designer.Element;
				if (graphicalElement != null)
				{
					ApplicationDeclaration applicationDeclaration = null;

					// Task
					if (graphicalElement is Task)
					{
						Task taskData = (Task)graphicalElement;
						if (taskData.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Human)
						{
							applicationDeclaration = taskData.WebApplication;

							if (applicationDeclaration == null)
								applicationDeclaration = taskData.GetPropertyValue<ApplicationDeclaration>("PWFTaskSDApp");
						}
						else if (taskData.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Batch_Task)
						{
							applicationDeclaration = taskData.BatchApplication;
						}
					}

					// Reusable SubProcess
					else if (graphicalElement is SubProcess)
					{
						SubProcess subProcessData = (SubProcess)graphicalElement;
						if (subProcessData.SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Reusable)
							applicationDeclaration = subProcessData.Process;
					}

					if (applicationDeclaration != null)
					{
						BusinessProcessDiagramDocument bpmnDocument = (BusinessProcessDiagramDocument)((DiagramViewDocument)Document).ModelDocument;
						RelevantDataCollectionPart relevantDataPart = bpmnDocument.Part.KBObject.Parts.Get<RelevantDataCollectionPart>();

						// Each mappable parameter gets a new relevant data item built from it,
						// plus a mapping from the parameter name to that item's name. Dropping the
						// same object again adds a fresh set.
						foreach (Parameter parameter in applicationDeclaration.GetMappeableParameters(relevantDataPart.Model))
						{
							RelevantData newRelevantData = relevantDataPart.AddRelevantDataBasedOn(parameter.Object);

							applicationDeclaration.AddParameterMapping(new DataMapping(parameter.Object.Name, newRelevantData.Name));
						}
					}
				}
			}

			ReparentElements(goObject);

			return result;
		}

		protected override bool IsAutoRepositionable(GoObject obj)
		{
			if (!base.IsAutoRepositionable(obj))
				return false;

			var ieDesigner = obj as IntermediateEventDesigner;
			// An attached intermediate event keeps its position relative to its host, so it is
			// never moved automatically.
			return (ieDesigner == null || !ieDesigner.Event.IsAttached);
		}

		protected override bool IsAutoReshapable(GoObject obj)
		{
			return base.IsAutoReshapable(obj) && !(obj is GroupDesigner);
		}
		#endregion

		#region Internals
		/// <summary>
		/// Single-object form of the collection overload. Only pools in the collection cause any
		/// reparenting.
		/// </summary>
		private void ReparentElements(GoObject goObject)
		{
			var elements = new GoCollection { goObject };
			ReparentElements(elements);
		}

		private void ReparentElements(IGoCollection coll)
		{
			foreach (GoObject go in coll)
			{
				PoolDesigner pool = go as PoolDesigner;
				if (pool != null)
				{
					RectangleF poolBounds = pool.Bounds;
					// Only top-level, selectable nodes that lie fully inside the pool bounds are
					// moved. The pick is capped at 1000 objects.
					IGoCollection nodesInPool = Document.PickObjectsInRectangle(poolBounds, GoPickInRectangleStyle.SelectableOnlyContained, null, 1000);

					foreach (GoObject childGo in nodesInPool)
					{
						if (childGo is IDiagramNodeDesigner && !(childGo is SwimLaneDesigner) && childGo.Parent == null)
						{
							SwimLaneDesigner previousSwimlane;

							SwimLaneDesigner swimlane = pool;
							// Descends through nested lanes, one level at a time, until no deeper
							// lane intersects the node. Within each level the first intersecting
							// lane wins. With no lanes, the node stays in the pool itself.
							do
							{
								previousSwimlane = swimlane;

								ICompositeElementCompartmentDesigner laneCompartment = swimlane.GetCompartmentDesignerById("Lanes");
								if (laneCompartment != null)
								{
									foreach (LaneDesigner laneDesigner in laneCompartment.GetElementDesigners())
									{
										if (laneDesigner.Bounds.IntersectsWith(childGo.Bounds))
										{
											swimlane = laneDesigner;
											break;
										}
									}
								}
							} while (previousSwimlane != swimlane);

							// If the chosen swimlane has no "Children" compartment, the node is
							// left where it is.
							GoGroup designer = swimlane.GetCompartmentDesignerById("Children") as GoGroup;
							if (designer != null)
							{
								IGoCollection childGoColl = new GoCollection { childGo };
								designer.AddCollection(childGoColl, true);
							}
						}
					}
				}
			}
		}

		private void editor_Closed(object sender, EventArgs e)
		{
			EmbeddedSubProcessEditor editor = (EmbeddedSubProcessEditor)sender;
			editor.Closed -= editor_Closed;
			m_SubProcessEditors.Remove(editor.Designer);
		}

		private readonly Dictionary<EmbeddedSubProcessDesigner, EmbeddedSubProcessEditor> m_SubProcessEditors;
		#endregion
	}
}
