/*
 * Imports XPDL process packages into a knowledge-base model as business process diagrams. Import
 * takes one or more comma-separated files or folders. For each file, ImportProcess writes a
 * temporary copy with a few attribute values rewritten, deserializes it into a PackageType, and
 * rebuilds the diagram in this order: roles, pools and lanes, activities and transitions, activity
 * sets, artifacts, then message flows and associations. A per-call XpdlImportContext carries the
 * shared state: maps from XPDL ids to element Guids and object keys, the queue of pending activity
 * sets, and the sub-process references. After every file is done, a final pass links sub-processes
 * to the diagrams of the packages they reference.
 */
namespace Jalnora.Aldanix.Interop.Xpdl
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;
	using System.Linq;
	using System.Text;
	using System.Threading;
	using System.Xml;
	using System.Xml.Serialization;

	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Common.Exceptions;
	using Jalnora.Common.Properties;
	using Jalnora.Common.Services;
	using Jalnora.Aldanix.Common;
	using Jalnora.Aldanix.Common.Helpers;
	using Jalnora.Aldanix.Common.Objects;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
	using Jalnora.Aldanix.Diagram;
	using Jalnora.Aldanix.Diagram.Helpers;
	using Jalnora.Aldanix.Interop.Xpdl.Resources;

	/// <summary>
	/// Each Import call resets the model, module, options, output and context fields, so one
	/// instance serves one import at a time.
	/// </summary>
	public class XpdlImportManager : IImportManager<XpdlImportOptions>
	{
		private const string XPDL_VERSION = "2.1";
		private const string VENDOR = "Jalnora";

		private KBModel m_Model;
		/// <summary>
		/// Set to the model's root module in Import, so Get resolves names in the root module
		/// whichever flag it receives.
		/// </summary>
		private Module m_ImportModule;
		private XpdlImportOptions m_Options;
		private IOutputTargetPlus m_Output;
		/// <summary>
		/// Shared by every instance and created on first use by GetPackageSerlializer, because
		/// building an XmlSerializer for a type is costly.
		/// </summary>
		private static XmlSerializer s_Serializer;
		/// <summary>
		/// Recreated at the start of each Import, so id maps never carry over between calls; within
		/// one call it spans all imported files.
		/// </summary>
		private XpdlImportContext m_Context;

		/// <summary>
		/// Returns true only if the optional backup, every file import and the reference pass all
		/// succeed. The model and location must be non-null. Output may be null, and every write to
		/// it is guarded. Any exception thrown here outside ImportProcess is caught, logged and
		/// reported, and the call returns false. This includes the one raised when options is null.
		/// </summary>
		public bool Import(string location, KBModel model, XpdlImportOptions options, IOutputTargetPlus output)
		{
			if (model == null)
			{
				throw new ArgumentNullException("model");
			}
			if (location == null)
			{
				throw new ArgumentNullException("location");
			}

			// The section opened here is closed in the finally block, so it always ends with the
			// final success flag.
			if (output != null)
			{
				output.Clear();
				output.Show();
				output.StartSection(Messages.ImportFromXpdl, Messages.ImportFromXpdl);
			}

			bool success = true;
			m_Model = model;
			m_ImportModule = model.RootModule;
			m_Options = options;
			m_Output = output;
			m_Context = new XpdlImportContext();

			try
			{
				// When a backup is requested and fails, no file is imported and the call returns
				// false.
				if (options.AutomaticBackup)
				{
					success = KBModelHelper.BackupModel(model, output);
				}

				if (success)
				{
					// Entries are not trimmed. An entry that is neither an existing folder nor an
					// existing file is skipped without a message and does not change success.
					string[] locations = location.Split(',');
					foreach (string loc in locations)
					{
						if (Directory.Exists(loc))
						{
							var directoryInfo = new DirectoryInfo(loc);
							// Only the folder itself is searched, not its subfolders.
							var files = directoryInfo.GetFiles("*.xpdl");
							// ImportProcess sits before the &&, so it runs for every file even
							// after an earlier failure, and the result turns false if any file
							// failed. For three files returning true, false, true, the running
							// value goes true, false, false.
							success = files.Aggregate(success, (current, fileInfo) => ImportProcess(fileInfo.FullName) && current);
						}
						else if (File.Exists(loc))
							success = ImportProcess(loc) && success;
					}

					// Generate references between processes
					foreach (var process in m_Context.ProcessesMap)
					{
						// ProcessesMap holds only packages whose import reached the save step,
						// keyed by package id. Each diagram is reloaded from the model by the
						// stored key.
						var diagram = KBObject.Get(model, process.Value) as BusinessProcessDiagramObject;
						if (diagram != null)
						{
							var document = diagram.DiagramPart.Document;
							// Pairs are used here as sub-process element Guid and referenced
							// package id, as recorded by SetFlowNodeProperties. This pass must
							// follow all files, because a reference may point to a package that a
							// later file supplies.
							foreach (var reference in m_Context.GetProcessReferences(process.Key))
							{
								var subProcess = document.GetElementByGuid(reference.Key) as SubProcess;
								// A null reference, or one to a package not imported in this call,
								// leaves the sub-process unlinked.
								if (subProcess != null && reference.Value != null && m_Context.ProcessesMap.ContainsKey(reference.Value))
								{
									var referencedProcess = KBObject.Get(model, m_Context.ProcessesMap[reference.Value]) as BusinessProcessDiagramObject;
									if (referencedProcess != null)
									{
										var processDeclaration = new ApplicationDeclaration
																 {
																	 ApplicationReference = new KBObjectReference(referencedProcess)
																 };
										subProcess.Process = processDeclaration;
									}
								}
							}
							// Each diagram is saved again, even when none of its sub-processes
							// changed.
							diagram.Save();
						}
					}
				}
			}
			catch (Exception ex)
			{
				success = false;
				if (output != null)
				{
					output.AddErrorLine(Messages.UnexpecetedError);
					output.AddErrorLine(ex);
				}
				ExceptionManager.LogException(ex);
			}
			finally
			{
				if (output != null)
				{
					output.EndSection(Messages.ImportFromXpdl, Messages.ImportFromXpdl, success);
				}
			}

			return success;
		}

		public void Cancel()
		{

		}

		/// <summary>
		/// Imports one XPDL file into a diagram named after the package. If any step throws, the
		/// error is reported and logged, the method returns false, and the caller goes on with the
		/// next file. FixXpdl runs before the try, so an error while rewriting the file reaches the
		/// handler in Import instead, which ends the remaining imports. The rewritten copy is
		/// deleted in the finally block, and delete errors are ignored.
		/// </summary>
		private bool ImportProcess(string filePath)
		{
			bool success = true;
			var processedFilePath = FixXpdl(filePath);
			try
			{
				PackageType package = DeserializeFromXml(processedFilePath);

				if (m_Output != null)
					m_Output.AddLine(Messages.FormatImportingProcess(package.Name));

				// Runs before any element is built, so every later step reads the graphics data as
				// this call leaves it.
				GraphicsInfoConverter.Convert(package);

				ImportParticipants(package);

				// An existing diagram with the same name is reused and its content cleared, so
				// importing a package again replaces the earlier drawing. If none exists, a new
				// diagram is created.
				var diagram = Get<BusinessProcessDiagramObject>(package.Name, false);

				m_Context.CurrentProcessId = package.Id;
				diagram.DiagramPart.Document.Clear();
				diagram.DiagramPart.Document.AutoAssignNames = false;

				// Pools and lanes must exist before activities and artifacts, because
				// GetParentSwimLane finds a node's parent through SwimLanesMap and the lane
				// bounds.
				if (package.Pools != null && package.Pools.Pool != null)
				{
					ImportPools(package.Pools.Pool, diagram);
				}

				ImportWorkflowProcesses(package.WorkflowProcesses.WorkflowProcess, diagram);

				if (package.Artifacts != null && package.Artifacts.Artifact != null)
				{
					ImportArtifacts(package.Artifacts.Artifact, diagram);
				}

				// Events and gateways are resized after transitions were connected but before
				// message flows and associations, whose ports are then computed from the adjusted
				// bounds.
				AdjustElementBounds(diagram);

				if (package.MessageFlows != null && package.MessageFlows.MessageFlow != null)
				{
					ImportMessageFlows(package.MessageFlows.MessageFlow, diagram);
				}

				if (package.Associations != null && package.Associations.Association != null)
				{
					ImportAssociations(package.Associations.Association, diagram);
				}

				diagram.Save();
				// The package is recorded only after a successful save, so a failed file takes no
				// part in the reference pass.
				m_Context.ProcessesMap[package.Id] = diagram.Key;
			}
			catch (Exception ex)
			{
				success = false;
				if (m_Output != null)
				{
					m_Output.AddErrorLine(Messages.UnexpecetedError);
					m_Output.AddErrorLine(ex);
				}
				ExceptionManager.LogException(ex);
			}
			finally
			{
				try
				{
					File.Delete(processedFilePath);
				}
				catch (Exception)
				{
				}
			}

			return success;
		}

		/// <summary>
		/// Gives every event and gateway a fixed square size while keeping its centre: 16 for an
		/// intermediate event attached to an activity, 32 for other events, and 40 for gateways.
		/// For an event at X=100, Y=50 with width 40 and height 20, size 32 gives X = 100 -
		/// (32-40)/2 = 104 and Y = 50 - (32-20)/2 = 44, so the centre stays at (120, 60). Other
		/// elements keep their bounds.
		/// </summary>
		private static void AdjustElementBounds(BusinessProcessDiagramObject diagram)
		{
			var document = diagram.DiagramPart.Document;

			foreach (var element in document)
			{
				float size = 0;
				if (element is FlowEvent)
				{
					if (element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent && ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent)element).IsAttached)
						size = 16;
					else
						size = 32;
				}
				else if (element is Gateway)
					size = 40;

				if (size > 0)
				{
					var bounds = element.GraphicalProperties.Bounds;
					element.GraphicalProperties.Bounds = new RectangleF(bounds.X - (size - bounds.Width) / 2, bounds.Y - (size - bounds.Height) / 2, size, size);
				}
			}
		}

		/// <summary>
		/// Maps each participant to a role object of the same name in the root module. A role is
		/// created and saved only when none exists yet; an existing one is reused unchanged.
		/// RolesMap records participant id to role key, and for a repeated id the last entry wins.
		/// </summary>
		private void ImportParticipants(PackageType package)
		{
			if (package.Participants == null || package.Participants.Participant == null)
				return;

			foreach (var participant in package.Participants.Participant)
			{
				var role = Get<RoleObject>(participant.Name, true);
				if (role.Mode == Jalnora.Common.Mode.New)
					role.Save();

				m_Context.RolesMap[participant.Id] = role.Key;
			}
		}

		/// <summary>
		/// Fills the collapsed sub-processes queued by SetFlowNodeProperties with the content of
		/// their activity sets. Importing a set's activities can enqueue more block activities, so
		/// nested sets are handled by the same while loop until the queue is empty. Each entry is
		/// matched by set id against the given array. An entry with no matching set, or whose Guid
		/// does not resolve to a sub-process, is dropped.
		/// </summary>
		private void ImportActivitySets(ActivitySet[] activitySets, BusinessProcessDiagramObject diagram)
		{
			var document = diagram.DiagramPart.Document;
			while (m_Context.ActivitySetsQueue.Count > 0)
			{
				var pair = m_Context.ActivitySetsQueue.Dequeue();

				foreach (var activitySet in activitySets)
				{
					if (activitySet.Id == pair.Key)
					{
						var subprocess = document.GetElementByGuid(pair.Value) as SubProcess;
						if (subprocess == null)
							break;

						if (activitySet.Activities != null && activitySet.Activities.Activity != null)
						{
							// Activities go into the sub-process's Children compartment first, and
							// transitions follow, because transitions look up the new nodes in
							// FlowNodesMap.
							ImportActivities(activitySet.Activities.Activity, diagram, subprocess);
						}

						if (activitySet.Transitions == null || activitySet.Transitions.Transition == null)
							break;

						ImportTransitions(activitySet.Transitions.Transition, diagram, subprocess);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Adds a pool element for each pool whose boundary is visible and a lane element for each
		/// of its lanes, recording both ids in SwimLanesMap. A pool with a hidden boundary is
		/// skipped together with its lanes. Nodes drawn inside it then fall back to another
		/// containing swim lane or to the document root.
		/// </summary>
		private void ImportPools(Pool[] xpdlPools, BusinessProcessDiagramObject diagram)
		{
			var document = (BusinessProcessDiagramDocument)diagram.DiagramPart.Document;

			foreach (var xpdlPool in xpdlPools)
			{
				if (!xpdlPool.BoundaryVisible)
					continue;

				var pool = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool
						   {
							   ElementName = xpdlPool.Name
						   };
				var graphProps = pool.GraphicalProperties;
				// Only the first graphics info is used, and pool coordinates are taken as
				// absolute.
				var nodeInfo = xpdlPool.NodeGraphicsInfos.NodeGraphicsInfo[0];
				if (nodeInfo != null)
				{
					if (nodeInfo.Coordinates != null)
					{
						graphProps.Location = new PointF(nodeInfo.Coordinates.XCoordinate, nodeInfo.Coordinates.YCoordinate);
					}
					graphProps.Size = new SizeF(nodeInfo.Width, nodeInfo.Height);
				}
				document.Add(pool);
				m_Context.SwimLanesMap[xpdlPool.Id] = pool.Guid;

				if (xpdlPool.Lanes != null && xpdlPool.Lanes.Lane != null)
				{
					var lanesCompartment = pool.GetCompartment("Lanes");
					// Lanes are added in ascending Y order of their first graphics info, so the
					// compartment order follows the vertical layout.
					var sortedLanes = SortLanes(xpdlPool.Lanes.Lane);
					foreach (var xpdlLane in sortedLanes)
					{
						var lane = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane
								   {
									   ElementName = xpdlLane.Name
								   };
						graphProps = lane.GraphicalProperties;
						nodeInfo = xpdlLane.NodeGraphicsInfos.NodeGraphicsInfo[0];
						if (nodeInfo != null)
						{
							if (nodeInfo.Coordinates != null)
							{
								// Lane coordinates are relative to the pool. A lane at (30, 0) in
								// a pool located at (50, 20) is placed at (80, 20).
								graphProps.Location = new PointF(nodeInfo.Coordinates.XCoordinate + pool.GraphicalProperties.Location.X,
																 nodeInfo.Coordinates.YCoordinate + pool.GraphicalProperties.Location.Y);
							}
							graphProps.Size = new SizeF(nodeInfo.Width, nodeInfo.Height);
						}

						lanesCompartment.Add(lane);
						m_Context.SwimLanesMap[xpdlLane.Id] = lane.Guid;
					}
				}
			}
		}

		/// <summary>
		/// Creates a text annotation for each annotation artifact and a group for each group
		/// artifact; any other type is skipped. An artifact is added only when it has graphics
		/// infos. It goes into the swim lane found by GetParentSwimLane, or else into the document
		/// root. ArtifactsMap then lets ImportAssociations connect to it.
		/// </summary>
		private void ImportArtifacts(Artifact[] artifacts, BusinessProcessDiagramObject diagram)
		{
			Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Artifact artifact = null;
			foreach (var xpdlArtifact in artifacts)
			{
				artifact = null;
				switch (xpdlArtifact.ArtifactType)
				{
					case ArtifactArtifactType.Annotation:
						artifact = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.TextAnnotation
								   {
									   Text = xpdlArtifact.TextAnnotation
								   };
						break;
					case ArtifactArtifactType.Group:
						artifact = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Group();
						break;
				}

				if (artifact != null && xpdlArtifact.NodeGraphicsInfos != null)
				{
					// The loop stops after its first entry, so only the first graphics info sets
					// the bounds.
					foreach (var nodeInfo in xpdlArtifact.NodeGraphicsInfos.NodeGraphicsInfo)
					{
						artifact.GraphicalProperties.Bounds = new RectangleF(nodeInfo.Coordinates.XCoordinate,
																			 nodeInfo.Coordinates.YCoordinate,
																			 nodeInfo.Width,
																			 nodeInfo.Height);
						break;
					}

					var swimLane = GetParentSwimLane(xpdlArtifact.NodeGraphicsInfos, diagram.DiagramPart.BPDiagramDocument);
					if (swimLane != null)
					{
						swimLane.GetCompartment("Children").Add(artifact);
					}
					else
					{
						diagram.DiagramPart.BPDiagramDocument.Add(artifact);
					}
					m_Context.ArtifactsMap[xpdlArtifact.Id] = artifact.Guid;
				}
			}
		}

		/// <summary>
		/// Orders lanes by the Y coordinate of their first graphics info, returning -1 when the
		/// first lane is higher and 1 otherwise. If either lane lacks graphics info, the pair
		/// compares as 0.
		/// </summary>
		private static int CompareLanes(Lane lane, Lane otherLane)
		{
			if (lane.NodeGraphicsInfos != null && lane.NodeGraphicsInfos.NodeGraphicsInfo != null &&
				otherLane.NodeGraphicsInfos != null && otherLane.NodeGraphicsInfos.NodeGraphicsInfo != null)
			{
				var nodeInfo = lane.NodeGraphicsInfos.NodeGraphicsInfo[0];
				var otherNodeInfo = otherLane.NodeGraphicsInfos.NodeGraphicsInfo[0];
				if (nodeInfo.Coordinates.YCoordinate < otherNodeInfo.Coordinates.YCoordinate)
					return -1;

				return 1;
			}
			
			return 0;
		}

		/// <summary>
		/// Sorts a copy, so the deserialized array keeps its original order.
		/// </summary>
		private static IEnumerable<Lane> SortLanes(Lane[] lanes)
		{
			var sortedLanes = new List<Lane>(lanes);
			sortedLanes.Sort(CompareLanes);
			return sortedLanes;
		}

		/// <summary>
		/// For each workflow process, top-level activities are created first, then boundary events
		/// are attached, then transitions are drawn; both later steps look nodes up in
		/// FlowNodesMap. Transitions are skipped when the process has no activities. Activity sets
		/// come last, because the block activities that queue them are created in the first step.
		/// </summary>
		private void ImportWorkflowProcesses(ProcessType[] xpdlProcesses, BusinessProcessDiagramObject diagram)
		{
			var document = (BusinessProcessDiagramDocument)diagram.DiagramPart.Document;

			foreach (var process in xpdlProcesses)
			{
				if (process.Activities != null && process.Activities.Activity != null)
				{
					ImportActivities(process.Activities.Activity, diagram, null);
					AttachIntermediateEvents(process.Activities.Activity, document);

					if (process.Transitions != null && process.Transitions.Transition != null)
					{
						ImportTransitions(process.Transitions.Transition, diagram, null);
					}
				}

				if (process.ActivitySets != null && process.ActivitySets.ActivitySet != null)
				{
					ImportActivitySets(process.ActivitySets.ActivitySet, diagram);
				}
			}
		}

		/// <summary>
		/// Moves each intermediate event that names a target activity into that activity's
		/// AttachedEventsCompartment. Both the event and its target must be in FlowNodesMap and
		/// resolve to the expected element types. Otherwise the event stays where ImportActivities
		/// placed it. Only top-level activities of a process pass through here.
		/// </summary>
		private void AttachIntermediateEvents(Activity[] activities, DiagramDocument document)
		{
			foreach (var activity in activities)
			{
				var xpdlEvent = activity.Item as Event;
				if (xpdlEvent != null && xpdlEvent.Item is IntermediateEvent)
				{
					var xpdlIntermediateEvent = (IntermediateEvent)xpdlEvent.Item;

					Guid guid;
					if (m_Context.FlowNodesMap.TryGetValue(activity.Id, out guid) && xpdlIntermediateEvent.Target != null)
					{
						var intermediateEvent = document.GetElementByGuid(guid) as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent;
						if (intermediateEvent != null && m_Context.FlowNodesMap.TryGetValue(xpdlIntermediateEvent.Target, out guid))
						{
							var activityNode = document.GetElementByGuid(guid) as Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity;
							if (activityNode != null)
							{
								intermediateEvent.Remove();
								activityNode.AttachedEventsCompartment.Add(intermediateEvent);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a sequence-flow connector for each transition whose From and To ids both map to
		/// flow nodes; others are skipped, as are transitions where GetPorts yields no pair of
		/// ports. The connector goes into the nearest compartment holding both ends. When that is a
		/// pool's Lanes compartment, the pool's InterLanesConnectors compartment is used instead.
		/// With no common compartment, it goes into the sub-process's Children compartment for an
		/// activity set, or else into the document root.
		/// </summary>
		private void ImportTransitions(Transition[] transitions, BusinessProcessDiagramObject diagram, SubProcess subProcess)
		{
			var document = diagram.DiagramPart.BPDiagramDocument;
			CompositeElementCompartment subProcessChildrenCompartment = null;
			if (subProcess != null)
				subProcessChildrenCompartment = subProcess.GetCompartment("Children");
			
			foreach (var xpdlTransition in transitions)
			{
				Guid fromGuid, toGuid;
				if (xpdlTransition.From == null || xpdlTransition.To == null ||
					!m_Context.FlowNodesMap.TryGetValue(xpdlTransition.From, out fromGuid) ||
					!m_Context.FlowNodesMap.TryGetValue(xpdlTransition.To, out toGuid))
					continue;

				var fromNode = document.GetElementByGuid(fromGuid) as FlowNode;
				var toNode = document.GetElementByGuid(toGuid) as FlowNode;

				if (fromNode == null || toNode == null)
					continue;

				// ConnectorGraphicsInfos may be missing, as in the message-flow path.
				var cInfos = xpdlTransition.ConnectorGraphicsInfos != null ? xpdlTransition.ConnectorGraphicsInfos.ConnectorGraphicsInfo : null;
				IDiagramPort fromPort, toPort;
				GetPorts(fromNode, toNode, cInfos, out fromPort, out toPort);

				if (fromPort == null || toPort == null)
					continue;

				var connector = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector
								{
									FromPort = fromPort,
									ToPort = toPort,
									Text = xpdlTransition.Name
								};
				SetLabel(connector);                

				if (xpdlTransition.Name != null)
				{
					connector.SetPropertyValue("PWFSeqConnText", xpdlTransition.Name);
				}

				// The connector becomes conditional only when the condition's type attribute was
				// present, as TypeSpecified reports. CONDITION and any unlisted type map to
				// Orders_Only, while OTHERWISE and DEFAULTEXCEPTION map to Otherwise.
				if (xpdlTransition.Condition != null && xpdlTransition.Condition.TypeSpecified)
				{
					connector.SequenceFlowConnectorType = SequenceFlowConnectorType.Conditional;
					switch (xpdlTransition.Condition.Type)
					{
						case ConditionType.CONDITION:
							connector.ConditionType = Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Orders_Only;
							break;
						case ConditionType.DEFAULTEXCEPTION:
						case ConditionType.OTHERWISE:
							connector.ConditionType = Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Otherwise;
							break;
						default:
							connector.ConditionType = Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Orders_Only;
							break;
					}
				}

				var parent = GetCommonAncestorCompartment(fromNode, toNode);
				if (parent != null)
				{
					if (parent.Id == "Lanes")
						parent = parent.Composite.GetCompartment("InterLanesConnectors");
					parent.Add(connector);
				}
				else
				{
					if (subProcessChildrenCompartment != null)
					{
						subProcessChildrenCompartment.Add(connector);
					}
					else
					{
						document.Add(connector);
					}
				}
			}
		}

		/// <summary>
		/// Creates a Flow-type connector for each message flow whose ends resolve, looking first
		/// among flow nodes and then among pools and lanes. Unlike transitions, the common
		/// compartment is used as found, with no switch to InterLanesConnectors. The fallback is
		/// the document root.
		/// </summary>
		private void ImportMessageFlows(MessageFlow[] messageFlows, BusinessProcessDiagramObject diagram)
		{
			var document = diagram.DiagramPart.Document;

			foreach (var messageFlow in messageFlows)
			{
				if (messageFlow.Source == null || messageFlow.Target == null)
					continue;
				
				Guid fromGuid;
				if (!m_Context.FlowNodesMap.TryGetValue(messageFlow.Source, out fromGuid))
				{
					if (!m_Context.SwimLanesMap.TryGetValue(messageFlow.Source, out fromGuid))
						continue;
				}

				Guid toGuid;
				if (!m_Context.FlowNodesMap.TryGetValue(messageFlow.Target, out toGuid))
				{
					if (!m_Context.SwimLanesMap.TryGetValue(messageFlow.Target, out toGuid))
						continue;
				}

				var fromNode = document.GetElementByGuid(fromGuid) as IDiagramNode;
				var toNode = document.GetElementByGuid(toGuid) as IDiagramNode;

				if (fromNode == null || toNode == null)
					continue;

				ConnectorGraphicsInfo[] cInfos = null;
				if (messageFlow.ConnectorGraphicsInfos != null)
				{
					cInfos = messageFlow.ConnectorGraphicsInfos.ConnectorGraphicsInfo;
				}

				IDiagramPort fromPort, toPort;
				GetPorts(fromNode, toNode, cInfos, out fromPort, out toPort);

				if (fromPort == null || toPort == null)
					continue;

				var connector = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector
								 {
									 FromPort = fromPort,
									 ToPort = toPort,
									 ConnectorType = ConnectorType.Flow,
									 Text = messageFlow.Name
								 };
				SetLabel(connector);

				if (messageFlow.Name != null)
				{
					connector.SetPropertyValue("PWFSeqConnText", messageFlow.Name);
				}

				var parent = GetCommonAncestorCompartment((DiagramElement)fromNode, (DiagramElement)toNode);
				if (parent != null)
				{
					parent.Add(connector);
				}
				else
				{
					document.Add(connector);
				}
			}
		}

		/// <summary>
		/// Links flow nodes and artifacts with association connectors, looking each end up first in
		/// FlowNodesMap and then in ArtifactsMap. The connector is built before the ports are
		/// known, but it is added only when both ports are found. Placement follows the same Lanes
		/// to InterLanesConnectors rule as transitions.
		/// </summary>
		private void ImportAssociations(Association[] associations, BusinessProcessDiagramObject diagram)
		{
			var document = diagram.DiagramPart.BPDiagramDocument;

			foreach (var association in associations)
			{
				if (association.Source == null || association.Target == null)
					continue;

				Guid fromGuid;
				if (!m_Context.FlowNodesMap.TryGetValue(association.Source, out fromGuid))
				{
					if (!m_Context.ArtifactsMap.TryGetValue(association.Source, out fromGuid))
						continue;
				}

				Guid toGuid;
				if (!m_Context.FlowNodesMap.TryGetValue(association.Target, out toGuid))
				{
					if (!m_Context.ArtifactsMap.TryGetValue(association.Target, out toGuid))
						continue;
				}

				var fromNode = document.GetElementByGuid(fromGuid) as IDiagramNode;
				var toNode = document.GetElementByGuid(toGuid) as IDiagramNode;

				if (fromNode == null || toNode == null)
					continue;

				var connector = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector
								{
									ConnectorType = ConnectorType.Association,
									Text = association.Name
								};
				SetLabel(connector);

				IDiagramPort fromPort, toPort;
				GetPorts(fromNode, toNode, association.ConnectorGraphicsInfos != null ? association.ConnectorGraphicsInfos.ConnectorGraphicsInfo : null, out fromPort, out toPort);

				if (fromPort != null && toPort != null)
				{
					connector.FromPort = fromPort;
					connector.ToPort = toPort;

					if (association.Name != null)
					{
						connector.SetPropertyValue("PWFSeqConnText", association.Name);
					}

					var parent = GetCommonAncestorCompartment((DiagramElement)fromNode, (DiagramElement)toNode);
					if (parent != null)
					{
						if (parent.Id == "Lanes")
							parent = parent.Composite.GetCompartment("InterLanesConnectors");
						parent.Add(connector);
					}
					else
					{
						document.Add(connector);
					}
				}
			}
		}

		/// <summary>
		/// Finds the nearest compartment containing both elements, climbing through each
		/// compartment's Composite. Each ancestor of the first element, starting with its own
		/// compartment, is compared with the whole ancestor chain of the second, and the first
		/// match is returned. Example: tasks in lanes A and B of one pool share no Children
		/// compartment, but both chains reach the pool's Lanes compartment, which is returned. The
		/// result is null when either element has no parent compartment or the chains never meet.
		/// </summary>
		private static CompositeElementCompartment GetCommonAncestorCompartment(DiagramElement element, DiagramElement otherElement)
		{
			CompositeElementCompartment commonAncestor = null;
			var elementAncestor = element.ParentCompartment;
			var otherElementAncestor = otherElement.ParentCompartment;
			if (elementAncestor != null && otherElementAncestor != null)
			{
				do
				{
					do
					{
						if (elementAncestor == otherElementAncestor)
							commonAncestor = elementAncestor;
						otherElementAncestor = otherElementAncestor.Composite.ParentCompartment;
					} while (otherElementAncestor != null && commonAncestor == null);
					otherElementAncestor = otherElement.ParentCompartment;
					elementAncestor = elementAncestor.Composite.ParentCompartment;
				} while (elementAncestor != null && commonAncestor == null);
			}
			return commonAncestor;
		}

		/// <summary>
		/// Chooses the two ports a connector joins; both stay null unless both nodes are
		/// BasicNodes. When some connector graphics info has coordinates, the first such point list
		/// goes to GetPort for each end. Otherwise the layout decides. If the target's centre lies
		/// strictly between the source's left and right edges, the link runs vertically between
		/// facing middle ports. Example: with the source spanning X 100 to 200 and its centre at Y
		/// 125, a target centred at (150, 300) gives source MiddleBottomPort and target
		/// MiddleTopPort. A target further left or right uses the source's left or right port.
		/// </summary>
		private static void GetPorts(IDiagramNode fromNode, IDiagramNode toNode, ConnectorGraphicsInfo[] cInfo,
									 out IDiagramPort fromPort, out IDiagramPort toPort)
		{
			fromPort = null;
			toPort = null;

			var fromBasicNode = fromNode as BasicNode;
			var toBasicNode = toNode as BasicNode;
			if (fromBasicNode == null || toBasicNode == null)
				return;

			var fromProps = fromBasicNode.GraphicalProperties;
			var toProps = toBasicNode.GraphicalProperties;

			Coordinates[] coordinates = null;
			if (cInfo != null)
			{
				coordinates = cInfo.Where(c => c != null && c.Coordinates != null).Select(c => c.Coordinates).FirstOrDefault();
			}

			if (coordinates == null)
			{
				var toNodeCenter = toProps.Center;
				if (toNodeCenter.X > fromProps.Bounds.X && toNodeCenter.X < fromProps.Bounds.Right)
				{
					if (toNodeCenter.Y < fromProps.Center.Y)
					{
						fromPort = fromBasicNode.MiddleTopPort;
						toPort = toBasicNode.MiddleBottomPort;
					}
					else
					{
						fromPort = fromBasicNode.MiddleBottomPort;
						toPort = toBasicNode.MiddleTopPort;
					}
				}
				else if (toNodeCenter.X <= fromProps.Bounds.X)
				{
					fromPort = fromBasicNode.MiddleLeftPort;
					if (toNodeCenter.Y < fromProps.Bounds.Y) //toNode arriba de fromNode
						toPort = toBasicNode.MiddleBottomPort;
					else if (toNodeCenter.Y > fromProps.Bounds.Bottom) //toNode abajo de fromNode
						toPort = toBasicNode.MiddleTopPort;
					else	//toNode a la izquierda de fromNode
						toPort = toBasicNode.MiddleRightPort;
				}
				else
				{
					fromPort = fromBasicNode.MiddleRightPort;
					if (fromProps.Bounds.Y < toProps.Bounds.Y && fromProps.Bounds.Bottom < toProps.Bounds.Y) //fromNode está arriba de toNode
						toPort = toBasicNode.MiddleTopPort;
					else if (fromProps.Bounds.Y > toProps.Bounds.Bottom) //fromNode está debajo de toNode
						toPort = toBasicNode.MiddleBottomPort;
					else //toNode a la derecha de fromNode
						toPort = toBasicNode.MiddleLeftPort;
				}
			}
			else
			{
				fromPort = GetPort(fromNode, coordinates, true);
				toPort = GetPort(toNode, coordinates, false);
			}
		}

		/// <summary>
		/// Uses the first point for the source end and the last for the target end. Events and
		/// gateways get one of their four middle ports: a point within the node's vertical span
		/// picks left or right by its side of the centre, and any other point picks top or bottom.
		/// For a gateway at (100, 100) sized 40x40, the point (90, 110) gives MiddleLeftPort. Other
		/// nodes get a new port at that exact point, added to the node.
		/// </summary>
		private static IDiagramPort GetPort(IDiagramNode node, Coordinates[] coordinates, bool from)
		{
			var coordinate = from ? coordinates[0] : coordinates[coordinates.Length - 1];

			if (node is FlowEvent || node is Gateway)
			{
				IDiagramPort diamondPort = null;

				var basicNode = node as BasicNode;
				if (basicNode != null)
				{
					var bounds = basicNode.GraphicalProperties.Bounds;
					var center = new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
					var point = new PointF(coordinate.XCoordinate, coordinate.YCoordinate);

					if (point.Y > bounds.Y && point.Y < bounds.Bottom)
					{
						diamondPort = point.X >= center.X ? basicNode.MiddleRightPort : basicNode.MiddleLeftPort;
					}
					else
					{
						diamondPort = point.Y <= center.Y ? basicNode.MiddleTopPort : basicNode.MiddleBottomPort;
					}
				}

				return diamondPort;
			}
			var port = new DiagramPort();
			port.GraphicalProperties.Location = new PointF(coordinate.XCoordinate, coordinate.YCoordinate);
			node.AddPort(port);
			return port;
		}
		
		/// <summary>
		/// Registers the node in FlowNodesMap and records the follow-up work for its activity.
		/// Sub-flow implementations become pending process references keyed by the node's Guid, and
		/// block activities enqueue their activity set for ImportActivitySets. It then writes the
		/// loop properties for any node type. Because it runs after CreateFlowNode, its values
		/// replace the ones set there. It also covers sequential ordering and every flow condition.
		/// </summary>
		private void SetFlowNodeProperties(Activity xpdlActivity, FlowNode node)
		{
			m_Context.FlowNodesMap[xpdlActivity.Id] = node.Guid;

			if (xpdlActivity.Item != null)
			{
				if (xpdlActivity.Item is Implementation)
				{
					foreach (var impl in ((Implementation)xpdlActivity.Item).Items)
					{
						if (impl is SubFlow)
						{
							var subFlow = (SubFlow)impl;
							m_Context.AddReferencedProcess(node.Guid, subFlow.PackageRef);
						}
					}
				}
				else if (xpdlActivity.Item is BlockActivity)
				{
					var block = (BlockActivity)xpdlActivity.Item;
					m_Context.ActivitySetsQueue.Enqueue(new KeyValuePair<string, Guid>(block.ActivitySetId, node.Guid));
				}
			}

			if (xpdlActivity.Loop != null)
			{
				switch (xpdlActivity.Loop.LoopType)
				{
					case LoopLoopType.Standard:
						node.SetPropertyValue("PWFTaskLopType", "S");
						var loopStandard = xpdlActivity.Loop.Item as LoopStandard;
						if (loopStandard != null)
						{
							switch (loopStandard.TestTime)
							{
								case LoopStandardTestTime.Before:
									node.SetPropertyValue("PWFTaskLopTestTime", "B");
									break;
								case LoopStandardTestTime.After:
									node.SetPropertyValue("PWFTaskLopTestTime", "A");
									break;
							}

							if (loopStandard.LoopMaximum != null)
							{
								int max;
								// A LoopMaximum that does not parse stores 0.
								int.TryParse(loopStandard.LoopMaximum, out max);
								node.SetPropertyValue("PWFTaskLopMax", max);
							}
						}
						break;
					case LoopLoopType.MultiInstance:
						node.SetPropertyValue("PWFTaskLopType", "M");
						var multiInstance = xpdlActivity.Loop.Item as LoopMultiInstance;
						if (multiInstance != null)
						{
							switch (multiInstance.MI_Ordering)
							{
								case LoopMultiInstanceMI_Ordering.Sequential:
									node.SetPropertyValue("PWFTaskMIOrd", "S");
									break;
								case LoopMultiInstanceMI_Ordering.Parallel:
									node.SetPropertyValue("PWFTaskMIOrd", "P");
									break;
							}

							switch (multiInstance.MI_FlowCondition)
							{
								case LoopMultiInstanceMI_FlowCondition.All:
									node.SetPropertyValue("PWFTaskMIFlowCond", "A");
									break;
								case LoopMultiInstanceMI_FlowCondition.Complex:
									node.SetPropertyValue("PWFTaskMIFlowCond", "C");
									break;
								case LoopMultiInstanceMI_FlowCondition.None:
									node.SetPropertyValue("PWFTaskMIFlowCond", "N");
									break;
								case LoopMultiInstanceMI_FlowCondition.One:
									node.SetPropertyValue("PWFTaskMIFlowCond", "O");
									break;
							}
						}
						break;
				}
			}
		}

		/// <summary>
		/// Creates a node for each activity and places it. Inside an activity set it goes into the
		/// sub-process's Children compartment; otherwise into the lane or pool from
		/// GetParentSwimLane, or else the document root. Activities whose item yields no node are
		/// skipped and never enter FlowNodesMap, so transitions touching them are dropped later.
		/// </summary>
		private void ImportActivities(Activity[] xpdlActivities, BusinessProcessDiagramObject diagram, SubProcess subProcess)
		{
			var document = (BusinessProcessDiagramDocument)diagram.DiagramPart.Document;
			var subProcessChildrenCompartment = (subProcess == null) ? null : subProcess.GetCompartment("Children");

			foreach (var xpdlActivity in xpdlActivities)
			{
				var node = CreateFlowNode(xpdlActivity);
				if (node != null)
				{
					if (subProcessChildrenCompartment == null)
					{
						var parent = GetParentSwimLane(xpdlActivity.NodeGraphicsInfos, document);
						if (parent != null)
						{
							parent.GetCompartment("Children").Add(node);
						}
						else
						{
							document.Add(node);
						}
					}
					else
					{
						subProcessChildrenCompartment.Add(node);
					}
					SetFlowNodeProperties(xpdlActivity, node);
				}
			}
		}

		/// <summary>
		/// Finds the swim lane that should hold an element, using its first graphics info. A LaneId
		/// is resolved directly through SwimLanesMap. Without one, the element's top-left point is
		/// tested against every mapped pool and lane, and the first whose bounds contain it wins.
		/// When that is a pool, a lane of that pool containing the point is preferred. Example: the
		/// point (120, 60), inside pool bounds (50, 20, 600, 200) and lane bounds (80, 20, 570,
		/// 100), gives the lane. The result is null with no graphics info or no match.
		/// </summary>
		private SwimLane GetParentSwimLane(NodeGraphicsInfos infos, DiagramDocument document)
		{
			SwimLane parent = null;
			if (infos != null)
			{
				var nodeInfos = infos.NodeGraphicsInfo;
				if (nodeInfos != null && nodeInfos.Length > 0)
				{
					var nodeInfo = nodeInfos[0];
					var point = new PointF(nodeInfo.Coordinates.XCoordinate, nodeInfo.Coordinates.YCoordinate);
					var laneId = nodeInfo.LaneId;
					if (laneId == null)
					{
						var enumerator = m_Context.SwimLanesMap.Values.GetEnumerator();
						while (parent == null && enumerator.MoveNext())
						{
							var swimLane = document.GetElementByGuid(enumerator.Current) as SwimLane;
							if (swimLane != null)
							{
								var bounds = swimLane.GraphicalProperties.Bounds;
								if (bounds.Contains(point))
								{
									parent = swimLane;
									if (swimLane is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Pool)
									{
										foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane lane in swimLane.GetCompartment("Lanes"))
										{
											if (lane.GraphicalProperties.Bounds.Contains(point))
											{
												parent = lane;
												break;
											}
										}
									}
								}
							}
						}
					}
					else
					{
						Guid laneGuid;
						if (m_Context.SwimLanesMap.TryGetValue(laneId, out laneGuid))
							parent = document.GetElementByGuid(laneGuid) as SwimLane;
					}
				}
			}
			return parent;
		}

		/// <summary>
		/// Builds the node for an activity's item: an event, an implementation, a route as a
		/// gateway, or a block activity as a collapsed sub-process. Any other item, or an
		/// implementation with no recognised entry, yields null. Name, location and size come from
		/// the first graphics info, so the activity must have one. For activity nodes it also
		/// writes loop properties, which SetFlowNodeProperties later writes again.
		/// </summary>
		private static FlowNode CreateFlowNode(Activity xpdlActivity)
		{
			var activity = xpdlActivity.Item;
			FlowNode node = null;

			if (activity is Event)
			{
				node = CreateFlowEvent((Event)activity);
			}
			else if (activity is Implementation)
			{
				var implementation = (Implementation)activity;
				node = CreateImplementationFlowNode(implementation);
			}
			else if (activity is Route)
			{
				node = CreateGateway((Route)activity);
			}
			else if (activity is BlockActivity)
			{
				node = new SubProcess
					   {
						   SubProcessType = Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Collapsed
					   };
				var graphProps = (ExpandableGraphicalProperties)node.GraphicalProperties;
				graphProps.SetPropertyValue("SavedSize", new SizeF(float.NegativeInfinity, float.NegativeInfinity));
			}

			if (node != null)
			{
				node.Name = xpdlActivity.Name;

				var nodeInfo = xpdlActivity.NodeGraphicsInfos.NodeGraphicsInfo[0];
				var graphProps = node.GraphicalProperties;
				graphProps.Location = new PointF(nodeInfo.Coordinates.XCoordinate, nodeInfo.Coordinates.YCoordinate);
				graphProps.Size = new SizeF(nodeInfo.Width, nodeInfo.Height);
				SetLabel(node);

				if (node is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)
				{
					Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity bpdActivity =
						(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity)node;

					Loop loop = xpdlActivity.Loop;
					if (loop != null)
					{
						switch (loop.LoopType)
						{
							case LoopLoopType.Standard:
								bpdActivity.SetPropertyValue("PWFTaskLopType", "S");
								LoopStandard standard = loop.Item as LoopStandard;
								if (standard != null)
								{
									int max = 0;
									// A missing or non-numeric LoopMaximum stores 0, and any
									// TestTime other than Before stores A.
									int.TryParse(standard.LoopMaximum, out max);
									bpdActivity.SetPropertyValue("PWFTaskLopMax", max);
									bpdActivity.SetPropertyValue("PWFTaskLopTestTime",
																 standard.TestTime == LoopStandardTestTime.Before ? "B" : "A");
								}
								break;
							case LoopLoopType.MultiInstance:
								bpdActivity.SetPropertyValue("PWFTaskLopType", "M");
								LoopMultiInstance multiInstance = loop.Item as LoopMultiInstance;
								if (multiInstance != null)
								{
									// Only parallel multi-instance loops get ordering and flow
									// condition at this point.
									if (multiInstance.MI_Ordering == LoopMultiInstanceMI_Ordering.Parallel)
									{
										bpdActivity.SetPropertyValue("PWFTaskMIOrd", "P");
										bpdActivity.SetPropertyValue("PWFTaskMIFlowCond",
																	 ConvertXpdlMIFlowConditionType(multiInstance.MI_FlowCondition));
									}
								}
								break;
						}
					}
				}
			}

			return node;
		}

		/// <summary>
		/// Maps the multi-instance flow condition to its one-letter code. Unlisted values default
		/// to A, the same code as All.
		/// </summary>
		private static string ConvertXpdlMIFlowConditionType(LoopMultiInstanceMI_FlowCondition condition)
		{
			switch (condition)
			{
				case LoopMultiInstanceMI_FlowCondition.One:
					return "O";
				case LoopMultiInstanceMI_FlowCondition.None:
					return "N";
				case LoopMultiInstanceMI_FlowCondition.All:
					return "A";
				case LoopMultiInstanceMI_FlowCondition.Complex:
					return "C";
				default:
					return "A";
			}
		}

		/// <summary>
		/// XOR and Exclusive gateways become event-based when ExclusiveType is Event, which is also
		/// what FixXpdl writes for an EventBasedXOR gateway. OR and Inclusive map to Inclusive, AND
		/// and Parallel map to Parallel, and any other type maps to Event_Based.
		/// </summary>
		private static Gateway CreateGateway(Route item)
		{
			var gateway = new Gateway();

			switch (item.GatewayType)
			{
				case RouteGatewayType.XOR:
				case RouteGatewayType.Exclusive:
					if (item.ExclusiveType == RouteExclusiveType.Event)
						gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Event_Based;
					else
						gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Exclusive;
					break;
				case RouteGatewayType.OR:
				case RouteGatewayType.Inclusive:
					gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Inclusive;
					break;
				case RouteGatewayType.AND:
				case RouteGatewayType.Parallel:
					gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Parallel;
					break;
				default:
					gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Event_Based;
					break;
			}

			return gateway;
		}

		/// <summary>
		/// Walks every entry of the implementation and keeps the node made for the last recognised
		/// one. No gives a plain task. A task becomes a script task, a user task, a sub-process for
		/// a task reference, or otherwise a plain task. SubFlow and Reference give a sub-process.
		/// Returns null when no entry is recognised.
		/// </summary>
		private static FlowNode CreateImplementationFlowNode(Implementation xpdlImpl)
		{
			FlowNode node = null;

			foreach (var item in xpdlImpl.Items)
			{
				if (item is No)
				{
					node = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task();
				}
				else if (item is Task)
				{
					var xpdlTask = (Task)item;
					if (xpdlTask.Item is TaskScript)
					{
						var task = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task
								   {
									   TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Script
								   };
						node = task;
					}
					else if (xpdlTask.Item is TaskUser)
					{
						var task = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task
								   {
									   TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User
								   };
						node = task;
					}
					else if (xpdlTask.Item is TaskReference)
					{
						var task = new SubProcess();
						node = task;
					}
					else
					{
						node = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task();
					}
				}
				else if (item is SubFlow || item is Reference)
				{
					var task = new SubProcess();
					node = task;
				}
			}

			return node;
		}

		/// <summary>
		/// Start and intermediate events are detected by type, and every other item is cast to
		/// EndEvent. An item of some other type therefore throws InvalidCastException, which
		/// ImportProcess reports as a failed file.
		/// </summary>
		private static FlowEvent CreateFlowEvent(Event xpdlEvent)
		{
			object xpdlEventItem = xpdlEvent.Item;
			FlowEvent flowEvent;
			if (xpdlEventItem is StartEvent)
			{
				flowEvent = CreateStartEvent((StartEvent)xpdlEventItem);
			}
			else if (xpdlEventItem is IntermediateEvent)
			{
				flowEvent = CreateIntermediateEvent((IntermediateEvent)xpdlEventItem);
			}
			else
			{
				flowEvent = CreateEndEvent((EndEvent)xpdlEventItem);
			}
			return flowEvent;
		}

		/// <summary>
		/// Only Timer, Signal and Message triggers carry over; any other trigger becomes None.
		/// </summary>
		private static Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent CreateStartEvent(StartEvent xpdlEvent)
		{
			var flowEvent = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent();

			switch (xpdlEvent.Trigger)
			{
				case StartEventTrigger.Timer:
					flowEvent.Trigger = FlowEventTrigger.Timer;
					break;
				case StartEventTrigger.Signal:
					flowEvent.Trigger = FlowEventTrigger.Signal;
					break;
				case StartEventTrigger.Message:
					flowEvent.Trigger = FlowEventTrigger.Message;
					break;
				default:
					flowEvent.Trigger = FlowEventTrigger.None;
					break;
			}

			return flowEvent;
		}

		/// <summary>
		/// Unlisted triggers become None. IsThrow is set from CatchThrow only when the event
		/// carries a TriggerResultLink; otherwise the new event keeps its default.
		/// </summary>
		private static Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent CreateIntermediateEvent(IntermediateEvent xpdlEvent)
		{
			var flowEvent = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.IntermediateEvent();

			switch (xpdlEvent.Trigger)
			{
				case IntermediateEventTrigger.Timer:
					flowEvent.Trigger = FlowEventTrigger.Timer;
					break;
				case IntermediateEventTrigger.Signal:
					flowEvent.Trigger = FlowEventTrigger.Signal;
					break;
				case IntermediateEventTrigger.Message:
					flowEvent.Trigger = FlowEventTrigger.Message;
					break;
				case IntermediateEventTrigger.Conditional:
					flowEvent.Trigger = FlowEventTrigger.Conditional;
					break;
				case IntermediateEventTrigger.Compensation:
					flowEvent.Trigger = FlowEventTrigger.Compensation;
					break;
				case IntermediateEventTrigger.Cancel:
					flowEvent.Trigger = FlowEventTrigger.Cancel;
					break;
				case IntermediateEventTrigger.Error:
					flowEvent.Trigger = FlowEventTrigger.Error;
					break;
				case IntermediateEventTrigger.Link:
					flowEvent.Trigger = FlowEventTrigger.Link;
					break;
				default:
					flowEvent.Trigger = FlowEventTrigger.None;
					break;
			}

			var throwCatchEvent = xpdlEvent.Item as TriggerResultLink;
			if (throwCatchEvent != null)
			{
				flowEvent.IsThrow = throwCatchEvent.CatchThrow == TriggerResultLinkCatchThrow.THROW;
			}

			return flowEvent;
		}

		/// <summary>
		/// Maps the end result to a trigger, and results not listed give None.
		/// </summary>
		private static Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent CreateEndEvent(EndEvent xpdlEvent)
		{
			var flowEvent = new Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent();

			if (xpdlEvent.Result == EndEventResult.Cancel)
			{
				flowEvent.Trigger = FlowEventTrigger.Cancel;
			}
			else if (xpdlEvent.Result == EndEventResult.Compensation)
			{
				flowEvent.Trigger = FlowEventTrigger.Compensation;
			}
			else if (xpdlEvent.Result == EndEventResult.Error)
			{
				flowEvent.Trigger = FlowEventTrigger.Error;
			}
			else if (xpdlEvent.Result == EndEventResult.Message)
			{
				flowEvent.Trigger = FlowEventTrigger.Message;
			}
			else if (xpdlEvent.Result == EndEventResult.Signal)
			{
				flowEvent.Trigger = FlowEventTrigger.Signal;
			}
			else if (xpdlEvent.Result == EndEventResult.Terminate)
			{
				flowEvent.Trigger = FlowEventTrigger.Terminate;
			}
			else
			{
				flowEvent.Trigger = FlowEventTrigger.None;
			}

			return flowEvent;
		}
		
		/// <summary>
		/// Reads the rewritten copy with the shared serializer. The reader's XmlResolver is null,
		/// so external resources named in the document are not fetched during deserialization.
		/// </summary>
		private static PackageType DeserializeFromXml(string filePath)
		{
			PackageType package;
			using (var reader = new StreamReader(filePath))
			{
				var serializer = GetPackageSerlializer();
				var xmlReader = new XmlTextReader(reader);
				xmlReader.XmlResolver = null;
				package = (PackageType)serializer.Deserialize(xmlReader);
				reader.Close();
			}
			return package;
		}

		private static XmlSerializer GetPackageSerlializer()
		{
			return s_Serializer ?? (s_Serializer = new XmlSerializer(typeof(PackageType)));
		}

		private Module GetImportModule()
		{
			return m_Model.RootModule;
		}

		private KBObject GetImportFolder()
		{
			return m_Model.RootModule;
		}

		/// <summary>
		/// Looks up an object of the given type by name in the chosen module. If none exists, it
		/// creates one with that module and name but does not save it; callers do that. Both
		/// modules are the root module in this class, so the flag does not change the result. An
		/// object found without a module is given the root module.
		/// </summary>
		private TKBObject Get<TKBObject>(string name, bool rootModule)
			where TKBObject : KBObject
		{
			Module module = rootModule ? m_Model.RootModule : m_ImportModule;

			TKBObject obj = (TKBObject)KBObject.Get(m_Model, typeof(TKBObject).GUID, new QualifiedName(module, name));
			if (obj == null)
			{
				obj = (TKBObject)KBObject.Create(m_Model, typeof(TKBObject).GUID);
				obj.Module = module;
				obj.Name = name;
			}

			if (obj.Module == null)
			{
				obj.Module = Module.GetRoot(m_Model);
			}

			return obj;
		}

		/// <summary>
		/// Copies the file into the local application data folder under the same file name,
		/// rewriting it node by node so the deserializer accepts two attribute forms. GatewayType
		/// EventBasedXOR becomes GatewayType Exclusive plus ExclusiveType Event, and Trigger Rule
		/// becomes Trigger Conditional, both matched without regard to case. Only the declaration,
		/// text, elements, attributes and end tags are copied; comments, CDATA and other node kinds
		/// are dropped. Returns the path of the copy.
		/// </summary>
		private static string FixXpdl(string filePath)
		{
			var appDataFolderPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			var processedFilePath = Path.Combine(appDataFolderPath, new FileInfo(filePath).Name);
			using (var reader = new XmlTextReader(filePath))
			{
				reader.XmlResolver = null;
				using (var writer = new XmlTextWriter(processedFilePath, reader.Encoding))
				{
					writer.Formatting = Formatting.Indented;
					// Set before the first Read, so whitespace-only nodes never reach the switch.
					reader.WhitespaceHandling = WhitespaceHandling.None;
					while (!reader.EOF)
					{
						reader.Read();
						switch (reader.NodeType)
						{
							case XmlNodeType.XmlDeclaration:
								writer.WriteRaw("<?xml " + reader.Value + "?>");
								break;
							case XmlNodeType.Text:
								writer.WriteString(reader.Value);
								break;
							case XmlNodeType.Element:
								{
									writer.WriteStartElement(reader.Name);
									// IsEmptyElement is read before moving to the attributes,
									// because on an attribute node it no longer describes the
									// element. An empty element is closed right away, since no
									// EndElement node follows it.
									var isEmpty = reader.IsEmptyElement;

									if (reader.HasAttributes)
									{
										while (reader.MoveToNextAttribute())
										{
											if (string.Equals(reader.Name, "GatewayType", StringComparison.InvariantCultureIgnoreCase) &&
												string.Equals(reader.Value, "EventBasedXOR", StringComparison.InvariantCultureIgnoreCase))
											{
												// Example:  <Xpdl:Route GatewayType="EventBasedXOR"/>
												// Bizagi    <Xpdl:Route GatewayType="Exclusive" ExclusiveType="Event"/>

												writer.WriteAttributeString(reader.Name, "Exclusive");
												writer.WriteAttributeString("ExclusiveType", "Event");
											}
											else if (string.Equals(reader.Name, "Trigger", StringComparison.InvariantCultureIgnoreCase) &&
													string.Equals(reader.Value, "Rule", StringComparison.InvariantCultureIgnoreCase))
											{
												// Example: <Xpdl:StartEvent Trigger="Rule"/>
												// Bizagi   <Xpdl:StartEvent Trigger="Conditional"/>

												writer.WriteAttributeString(reader.Name, "Conditional");
											}
											else
											{
												writer.WriteAttributeString(reader.Name, reader.Value);
											}
										}
									}

									if (isEmpty)
									{
										writer.WriteEndElement();
									}
								}
								break;
							case XmlNodeType.EndElement:
								writer.WriteEndElement();
								break;
							default:
								Console.WriteLine(reader.NodeType);
								break;
						}
					}
				}
			}

			return processedFilePath;
		}

		/// <summary>
		/// For events, gateways and connectors, makes the label visible when the name or text has
		/// non-blank characters, and sets the label location to negative infinity on both axes.
		/// Other element kinds are left unchanged. A blank name never hides a label that is already
		/// visible.
		/// </summary>
		private static void SetLabel(DiagramElement element)
		{
			if (element is FlowEvent || element is Gateway)
			{
				var name = ((INamedDiagramElement)element).ElementName;
				if (name != null && name.Trim() != string.Empty)
				{
					element.Label.GraphicalProperties.Visible = true;
				}
				element.Label.GraphicalProperties.Location = new PointF(float.NegativeInfinity, float.NegativeInfinity);
			}
			else if (element is Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector)
			{
				var name = ((Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector)element).Text;
				if (name != null && name.Trim() != string.Empty)
				{
					element.Label.GraphicalProperties.Visible = true;
				}
				element.Label.GraphicalProperties.Location = new PointF(float.NegativeInfinity, float.NegativeInfinity);
			}
		}
	}
}
