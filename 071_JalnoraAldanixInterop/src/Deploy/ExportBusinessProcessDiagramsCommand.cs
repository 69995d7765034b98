using System;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections;
using System.Collections.Specialized;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Utils;
using Jalnora.Aldanix.Interop.Deploy.Resources;
using Messages = Jalnora.Aldanix.Interop.Deploy.Resources.Messages;
using XpdlExportManager = Jalnora.Aldanix.Interop.Xpdl.XpdlExportManager;
using XpdlExportOptions = Jalnora.Aldanix.Interop.Xpdl.XpdlExportOptions;
using CaldaTro.Common;
using CaldaTro.Common.Resources;
using CaldaTro.Common.Types;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects.Translations;

namespace Jalnora.Aldanix.Interop.Deploy
{
	/// <summary>
	/// Command for export Business Process Diagrams to XML.
	/// </summary>
	internal class ExportBusinessProcessDiagramsCommand : ExportEntityCommand<BusinessProcessDiagramObject>
	{
		private class DataLineTypes
		{
			public const string PROCESS_PROPERTIES = "Process";
			public const string PROCESS_DOCUMENTS = "Documents";
			public const string NODE_PROPERTIES = "Activity";
			public const string NODE_ROLES = "Activity1";
			public const string NODE_HISTORY_SECURITY_ROLES = "Activity2";
			public const string NODE_DELEGATION_ROLES = "Activity3";
			public const string NODE_COLLABORATION_ROLES = "Activity4";
			public const string NODE_DOCUMENT = "DocumentTaskRol";
			public const string NODE_DOCUMENT_ACTION = "DocumentTaskRolAcc";
			public const string NODE_METADATA = "MetadataAttributes";
			public const string NODE_APP = "ActivityApplication";
			public const string NODE_APP_MAPPING = "ActivityApplicationMapping";
			public const string NODE_DYN_FORM_MAPPING = "ActivityDynamicApplicationMapping";
			public const string SEQUENCE_CONNECTOR = "ProcessNet";
			public const string SEQUENCE_CONNECTOR_SUCCESSOR = "ProcessNet1";
			public const string SEQUENCE_CONNECTOR_PREDECESSOR = "ProcessNet2";
			public const string SEQUENCE_CONNECTOR_RELEVANT_DATA_MAPPING = "AttMap";
			public const string RELEVANT_DATA = "RelevantData";
			public const string RELEVANT_DATA_MAPPING = "AttMap";
			public const string ROLE_DEFINITION = "RolDefinition";
			public const string CALENDAR = "Calendar";
		}

		private class ProcessProperties
		{
			public const string ID = "PWFPrcId";
			public const string NAME = "PWFPrcName";
			public const string DESCRIPTION = "PWFPrcDsc";
			public const string IS_APPLICATION = "PWFPrcApp";
			public const string AUTOMATIC_PROCESS_LAUNCH = "PWFPrcPrd";
			public const string TIME_UNIT = "PWFPrcTimUnt";
			public const string FREQUENCY = "PWFPrcFcy";
			public const string ESTIMATED_DURATION = "PWFPrcEstDur";
			public const string IS_ENABLED = "PWFPrcEnb";
			public const string IS_MAIN = "PWFPrcMain";
			public const string DOCUMENTS_PATH = "PWFPrcPathObj";
			public const string HAS_DEADLINE = "PWFPrcDead";
			public const string SUBMIT_DEADLINE_TO_CALENDAR = "PWFPrcSbmCal";
			public const string WARNING = "PWFPrcWrn";
			public const string DEADLINE = "PWFPrcDln";
			public const string CALENDAR_ID = "PWFCalId";
			public const string IS_AD_HOC = "PWFPrcAdHoc";
			public const string IS_PRIVATE = "PWFPrcPriv";
			public const string CREATION_DATE = "PWFPrcCreated";
			public const string UPDATE_DATE = "PWFPrcUpdated";
			public const string PROJECT_NAME = "PWFPrcPrjName";
			public const string UID = "PWFPrcUID";
			public const string XML = "PWFPrcXml";
		}

		private class ProcessDocumentProperties
		{
			public const string APP_ID = "PWFDocAppId";
			public const string ID = "PWFDocId";
			public const string SHARED = "PWFDocProp";
		}

		private class FlowNodeDeployProperties
		{
			public const string ID = "PWFTaskCod";
			public const string NAME = "PWFTaskName";
			public const string DESCRIPTION = "PWFTaskDsc";
			public const string POSITION = "PWFTaskType";
			public const string APPLICATION = "PWFTaskApp";
			public const string COMMENTS = "PWFTaskComm";
			public const string TYPE = "PWFTaskCls";
			public const string WORK_WITH_DOCS = "PWFTaskObj";
			public const string SEND_EMAIL_ON_NEW_INSTANCE = "PWFTaskEMail";
			public const string AUTO_EXECUTE = "PWFTaskExeAuto";
			public const string AUTO_NEXT = "PWFTaskNxtAuto";
			public const string DISABLE_NEXT = "PWFTaskDesNxt";
			public const string AMOUNT_ROLES = "PWFTaskAmtRoles";
			public const string HAS_DEADLINE = "PWFTaskDead";
			public const string SUBMIT_TO_CALENDAR = "PWFTaskSbmCal";
			public const string TIME_UNIT = "PWFTaskTimUnt";
			public const string WARNING = "PWFTaskWrn";
			public const string DEADLINE = "PWFTaskDln";
			public const string CALENDAR = "PWFTaskCalId";
			public const string REASSIGN_WHEN_LOOP = "PWFTaskAutRsgn";
			public const string SEND_EMAIL_ON_DEADLINE = "PWFTaskSndEml";
			public const string ROL_UP = "PWFTaskRolUp";
			public const string SUB_PROCESS_LOCATION = "PWFTaskLoc";
			public const string PROCESS_DEFINITION_URN = "PWFTaskPrcDefURN";
			public const string SUB_PROCESS_PROCESSING_MODE = "PWFTaskPrcNested";
			public const string ASSIGN_TO_PROCESS_OWNER = "PWFTaskAAPO";
			public const string SKIP_PREDECESSORS = "PWFTaskLevAsd";
			public const string POST_CONDITION_APP = "PWFTaskPCApp";
			public const string POST_CONDITION_MSG = "PWFTaskPCMsg";
			public const string MASSIVE_OPERATION = "PWFTaskMasOp";
			public const string HAS_QUERY_APP = "PWFTaskCns";
			public const string QUERY_APP = "PWFTaskCnsApp";
			public const string PREVIEW_APP = "PWFTaskPreApp";
			public const string VISIBLE_IN_HISTORY = "PWFTaskVisible";
			public const string CONTINUE_AFTER_DEADLINE = "PWFTaskConAftDln";
			public const string ASSIGN_TO_PREVIOUS_USER = "PWFTaskAAPUsr";
			public const string STRONG_SYNC = "PWFTaskWait";
			public const string ASSIGN_TO_DEFAULT_USER = "PWFTaskAAOne";
			public const string LOAD_BALANCING = "PWFTaskAAULW";
			public const string DO_ASSIGN_TO_SAME_USER_OF_PREVIOUS_TASK = "PWFTaskAAP";
			public const string ASSIGN_TO_SAME_USER_OF_PREVIOUS_TASK = "PWFTaskAAPTaskCod";
			public const string DO_ASSIGN_TO_USER_IN_A_RELEVANT_DATA = "PWFTaskAAA";
			public const string ASSIGN_TO_USER_IN_A_RELEVANT_DATA = "PWFTaskAAAttId";
			public const string UNDOABLE = "PWFTaskUndo";
			public const string COMPENSATION_APP = "PWFTaskComTrn";
			public const string ALLOW_DELEGATION = "PWFTaskAloDlg";
			public const string APPLY_RESTRICTIONS_IN_DELEGATION = "PWFTaskDlgPRst";
			public const string DELEGATION_TYPE = "PWFTaskDlgType";
			public const string DELEGATION_APP = "PWFTaskDlgApp";
			public const string ALLOW_COLLABORATION = "PWFTaskAloClb";
			public const string APPLY_RESTRICTIONS_IN_COLLABORATION = "PWFTaskClbPRst";
			public const string COLLABORATION_TYPE = "PWFTaskClbType";
			public const string COLLABORATION_APP = "PWFTaskClbApp";
			public const string SECURITY_IN_HISTORY = "PWFTaskVisType";
			public const string DO_TAKE_DEADLINE_FROM_A_RELEVANT_DATA = "PWFTaskDlnData";
			public const string TAKE_DEADLINE_FROM_A_RELEVANT_DATA = "PWFTaskDlnIdData";
			public const string ENABLE_SKIP = "PWFTaskSkip";
			public const string IS_AD_HOC = "PWFTaskAdHoc";
			public const string AD_HOC_APP = "PWFTaskAHApp";
			public const string AD_HOC_MULTIPLE_CHOICE = "PWFTaskMulChoice";
			public const string ASSIGN_APP = "PWFTaskAssApp";
			public const string SELECTABLE_FOR_AD_HOC = "PWFTaskAHSel";
			public const string BATCH_PROCESSING_MODE = "PWFTaskBchAsync";
			public const string ENABLE_DEFFERRED_COMPLETION = "PWFTaskCmpAsync";
			public const string DIMENSION = "PWFTaskDim";
			public const string FIXED_NUMBER_DIMENSION = "PWFTaskCnt";
			public const string TAKE_DIMENSION_FROM_RELEVANT_DATA = "PWFTaskCntData";
			public const string COMPLETE_APP = "PWFTaskCmpApp";
			public const string MAX_DELEGATION_CHAIN_LEN = "PWFTaskDlgMax";
			public const string UID = "PWFTaskUID";
			public const string ESTIMATED_ACTIVITY_DURATION = "PWFTaskEstDur";
			public const string EVENT_TYPE = "PWFTaskEvnType";
			public const string EVENT_IS_THROW = "PWFTaskEvnThr";
			public const string PARENT_ID = "PWFTaskParentId";
			public const string LOOP_TYPE = "PWFTaskLopType";
			public const string LOOP_TEST_TIME = "PWFTaskLopTestTime";
			public const string LOOP_APP = "PWFTaskLopApp";
			public const string MAX_LOOP_ITERATIONS = "PWFTaskLopMax";
			public const string HAS_ATTACHED_EVENTS = "PWFTaskHasAttEvn";
			public const string EVENT_TARGET = "PWFTaskEvntarget";
			public const string EVENT_INTERRUPTS_ACTIVITY = "PWFTaskEvnInt";
			public const string EVENT_ERROR_CODE = "PWFEvnError";
			public const string EVENT_TIMER_TYPE = "WFTaskEvnTimType";
			public const string GATEWAY_TYPE = "PWFTaskGatType";
			public const string GATEWAY_EXCLUSIVE_TYPE = "PWFTaskGatExcType";
			public const string IS_FOR_COMPENSATION = "PWFTaskIsForComp";
			public const string IS_TRANSACTIONAL_SUB_PROCESS = "PWFTaskIsSubTrn";
			public const string MULTIPLE_INSTANCE_ORDERING = "PWFTaskMIOrd";
			public const string MULTIPLE_INSTANCE_FLOW_CONDITION = "PWFTaskMIFlowCond";
			public const string MULTIPLE_INSTANCE_COMPLEX_CONDITION_PROC = "PWFTaskMICpxFlowCnd";
			public const string GATEWAY_COMPLEX_INPUT_CONDITION_PROC = "PWFTaskCpxIncCond";
			public const string GATEWAY_COMPLEX_OUTPUT_CONDITION_PROC = "PWFTaskCpxOutCond";
			public const string AD_HOC_ORDERING = "PWFTaskAHOrd";
			public const string EVENT_COMPENSATION_TARGET = "PWFTaskEvnCmpTarget";
			public const string ROLE = "PWFRolCod";
			public const string HISTORY_SECURITY_ROLE_ID = "PWFTaskVisRolCod";
			public const string DELEGATION_ROLE_ID = "PWFTaskDlgRolCod";
			public const string COLLABORATION_ROLE_ID = "PWFTaskClbRolCod";
			public const string DOC_ID = "PWFDocId";
			public const string DOC_APP_ID = "PWFDocAppId";
			public const string DOC_TASK_ID = "PWFDocTTaskCod";
			public const string DOC_ROLE_ID = "PWFDocTRolCod";
			public const string DOC_ACTION_ID = "PWFDocAcnId";
			public const string DOC_ACTION_REQ = "PWFDocAcnReq";
			public const string METADATA_NAME = "PWFTaskAttName";
			public const string METADTA_VALUE = "PWFTaskAttValue";
			public const string TASK_APP_PLATFORM = "PWFTaskAppPlatform";
			public const string TASK_APP_TYPE = "PWFTaskAppType";
			public const string TASK_APP_UID = "PWFAppUID";
			public const string TASK_APP_VERSION = "PWFAppVersion";
			public const string TASK_APP_PARM_INDEX = "PWFAppParmIndex";
			public const string TASK_DYN_APP_UID = "PWFTaskDynAppUID";
			public const string TASK_DYN_APP_VERSION = "PWFTaskDynAppVersion";
			public const string TASK_DYN_APP_FIELD_UID = "PWFTaskDynFldUID";
			public const string TASK_DYN_APP_FIELD_VERSION = "PWFTaskDynFldVersion";
		}

		private class SequenceFlowConnectorDeployProperties
		{
			public const string DIAGRAM_ID = "PWFNetPrcId";
			public const string NODE_ID = "PWFNetTaskCod";
			public const string CONDITION_RULE_PROC = "PWFNetCndPgm";
			public const string OPTIONAL_ROUTING_TYPE = "PWFNetOptType";
			public const string JOIN_TYPE = "PWFNetPrePty";
			public const string PREDECESSOR_PROCESS_ID = "PWFNPPrcId";
			public const string PREDECESSOR_NODE_ID = "PWFNPTaskCod";
			public const string PREDECESSOR_CONNECTOR_TYPE = "PWFNPPty";
			public const string PREDECESSOR_LABEL = "PWFNPLab";
			public const string PREDECESSOR_CONDITION_CODE = "PWFNPCndCode";
			public const string PREDECESSOR_CONDITION_PROC = "PWFNPCndPrg";
			public const string PREDECESSOR_IS_DEFAULT = "PWFNPDefault";
			public const string SUCCESSOR_PROCESS_ID = "PWFNSPrcId";
			public const string SUCCESSOR_NODE_ID = "PWFNSTaskCod";
			public const string SUCCESSOR_CONNECTOR_TYPE = "PWFNSPty";
			public const string SUCCESSOR_LABEL = "PWFNSLab";
			public const string SUCCESSOR_CONDITION_CODE = "PWFNSCndCode";
			public const string SUCCESSOR_CONDITION_PROC = "PWFNSCndPrg";
			public const string SUCCESSOR_IS_DEFAULT = "PWFNSDefault";
			public const string RELEVANT_DATA_ID = "PWFNetAttId";
			public const string RELEVANT_DATA_ACCESSOR = "PWFAttInOut";
			public const string MAPPED_OBJECT_NAME = "PWFNSAttId";
		}

		private class RelevantDataDeployProperties
		{
			public const string ID = "PWFAttId";
			public const string LENGTH = "PWFAttLen";
			public const string TYPE = "PWFAttDType";
			public const string DIMENSION = "PWFAttDim";
		}

		private class FlowNodeDeployPositions
		{
			public const string FIRST = "F";
			public const string LAST = "L";
			public const string MIDDLE = "M";
			public const string FIRST_AND_LAST = "B";
		}

		private class FlowNodeDeployClass
		{
			public const string NORMAL = "N";
			public const string BATCH = "B";
			public const string REUSABLE_SUB_PROCESS = "S";
			public const string EMBEDDED_SUB_PROCESS = "D";
			public const string EVENT = "E";
			public const string COMPENSATION = "C";
			public const string GATEWAY = "G";
		}

		private class FlowEventDeployType
		{
			public const string NONE = "NN";
			public const string TIMER = "TI";
			public const string MESSAGE = "ME";
			public const string SIGNAL = "SI";
			public const string CONDITIONAL = "CD";
			public const string ERROR = "ER";
			public const string CANCEL = "CA";
			public const string LINK = "LI";
			public const string MULTIPLE = "MU";
			public const string TERMINATE = "TE";
			public const string ESCALATE = "ES";
			public const string COMPENSATE = "CO";
		}

		private class ExclusiveEventDeployType
		{
			public const string DATA = "D";
			public const string EVENT = "E";
		}

		private class SequenceFlowConnectorDeployTypes
		{
			public const string FIXED = "F";
			public const string OPTIONAL = "O";
			public const string CONDITIONAL = "C";
			public const string DEADLINE = "D";
			public const string ASSOCIATION = "A";
		}

		private class RelevantDataDeployTypes
		{
			public const string NUMERIC = "N";
			public const string CHARACTER = "C";
			public const string DATE = "D";
			public const string DATE_TIME = "T";
			public const string BOOLEAN = "B";
		}

		private enum FlowNodeDeployDocActions
		{
			CREATE = 1, UPDATE = 2, DELETE = 3, READ = 4
		}

		private class TaskAppDeployType
		{
			public const string EXECUTE = "E";
			public const string CONSULT = "C";
			public const string PREVIEW = "P";
		}

		private class TaskAppDeployPlatform
		{
			public const string WEB = "W";
			public const string SD = "S";
		}

		private const string TAG_PROJECT_PROCESS_INFO = "project-processes";
		private const string TAG_PROJECT_PROCESS = "project-process";
		private XmlSerializer m_ProcessSerializer;
		private XmlSerializerNamespaces m_Namespaces;
		private XpdlExportManager m_XpdlManager;

		/// <summary>
		/// Creates a new instance of  the <see cref="ExportBusinessProcessDiagramsCommand"/> class
		/// </summary>
		public ExportBusinessProcessDiagramsCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IOutputTargetPlus output) : base(targetModel, deployPath, options, writer, output)
		{
		}

		public ExportBusinessProcessDiagramsCommand(KBModel targetModel, string deployPath, DeployExportOptions options, XmlWriter writer, IEnumerable<BusinessProcessDiagramObject> entities, IOutputTargetPlus output) : base(targetModel, deployPath, options, writer, entities, output)
		{	
		}

		/// <summary>
		/// Exports a Business Process to XML
		/// </summary>
		public override bool Do()
		{
			// Serializer and namespaces are built once per run and reused for every process; the
			// empty prefix mapping keeps the default xsi/xsd namespace declarations out of each
			// serialized process.
			m_ProcessSerializer = new XmlSerializer(typeof (Process));
			m_Namespaces = new XmlSerializerNamespaces();
			m_Namespaces.Add("", "");
			m_XpdlManager = new XpdlExportManager();

            Writer.WriteStartElement(TAG_PROJECT_PROCESS_INFO);

			// Cancellation is checked between processes only, so a process already started is
			// always written completely and the closing element is still emitted.
			foreach (BusinessProcessDiagramObject bpObject in Entities)
			{
				if(this.CancelPending)
				{
					break;
				}

                ExportProcess(bpObject);
			}

            // Returns true even when cancelled part way through; the caller cannot tell a partial
            // export from a full one by this result.
            Writer.WriteEndElement();
			return true;
		}

		/// <summary>
		/// Exports a Business Process to XML 
		/// </summary>
		/// <param name="diagram">BusinessProcessDiagramObject which is going to be exported</param>
		private void ExportProcess(BusinessProcessDiagramObject diagram)
		{
			if(this.Output != null)
			{
                Output.AddLine(String.Format(Messages.ExportingProcess, diagram.QualifiedName.ToString()));
			}

			Process process = new Process();

			process.Id = diagram.Id;
			process.Name = diagram.QualifiedName.ToString();

			BusinessProcessDiagramPart diagramPart = diagram.DiagramPart;
			RelevantDataCollectionPart relDataPart = diagram.RelevantDataPart;

			// Ready to write process into the Xml.
			ExportProcessProperties(diagram, process);
			ExportProcessDocuments(diagram, process);
			ExportDiagramPart(diagramPart, process);
			ExportRelevantData(relDataPart, process);
			ExportNodeAppMappings(diagramPart, process);

			// Each process is wrapped in its own project-process element inside the
			// project-processes element opened by Do.
			this.Writer.WriteStartElement(TAG_PROJECT_PROCESS);
			m_ProcessSerializer.Serialize(this.Writer, process, m_Namespaces);
			this.Writer.WriteEndElement();
		}

		/// <summary>
		/// Exports a BusinessProcessDiagramPart to Xml 
		/// </summary>
		/// <param name="diagramPart">A BusinessProcessDocument to export</param>
		/// <param name="process">Process instance with which it will be serialized </param>	
		private void ExportDiagramPart(BusinessProcessDiagramPart diagramPart, Process process)
		{
            // Nodes are exported before connectors; Link intermediate events are skipped inside
            // ExportFlowNode and never get an Activity line.
            foreach (FlowNode flowNode in diagramPart.Document.GetElements<FlowNode>())
            {
                 ExportFlowNode(flowNode, process);
            }

            // Shared across all connectors of one diagram so each node gets a single ProcessNet
            // line, however many connectors touch it.
            HybridDictionary exportedSequenceFlowConnectors = new HybridDictionary();
			foreach (Connector connector in diagramPart.Document.GetElements<Connector>())
			{
				if (IsExportableConnector(connector))
				{
					// A connector into a throwing Link event is redirected: its target port is
					// replaced by the target of each outgoing connector of every catching event
					// with the same name, and it is exported once per such target. This mutates
					// the connector's ToPort on the diagram itself.
					if (connector.To is IntermediateEvent && ((IntermediateEvent)connector.To).Trigger == Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link && ((IntermediateEvent)connector.To).IsThrow)
					{
						foreach(INamedDiagramElement element in diagramPart.Document.GetElementsByName(((FlowNode)(IntermediateEvent)connector.To).Name))
						{
							IntermediateEvent evn = element as IntermediateEvent;
							if (evn!=null && !evn.IsThrow)
							{
								foreach(IDiagramLink link in evn.OutgoingLinks)
								{
									Connector nextConnector = (Connector)link;
									if (nextConnector.To is FlowNode)
									{
										connector.ToPort = nextConnector.ToPort;
										ExportSequenceFlowConnector(connector, exportedSequenceFlowConnectors, process);
									}
								}
							}
						}
					}
					else if (!(connector.From is IntermediateEvent) || ((IntermediateEvent)connector.From).Trigger != FlowEventTrigger.Link)
					{
						ExportSequenceFlowConnector(connector, exportedSequenceFlowConnectors, process);
					}
				}
			}
		}

		/// <summary>
		/// Determine if a connector is exportable or not (some connectors are ignored, like the association that connects an intermediate error attached event into an activity)
		/// </summary>
		/// <param name="connector">Connector to analyse</param>
		/// <returns>True if the connector should be exported, False otherwise</returns>
		private bool IsExportableConnector(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector)
		{
			// Only connectors between two flow nodes qualify. Sequence flows always pass;
			// associations pass only when they start at an attached Compensate intermediate event.
			// Any other connector type returns false.
			FlowNode from = connector.From as FlowNode;
			FlowNode to = connector.To as FlowNode;
			if (from != null && to != null)
			{
				if (connector.ConnectorType == ConnectorType.Association)
				{
					IntermediateEvent ev = from as IntermediateEvent;
					return (ev != null &&
							ev.Trigger == FlowEventTrigger.Compensate &&
							ev.IsAttached);
				}
				else if (connector.ConnectorType == ConnectorType.SequenceFlow)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Exports the properties of a BusinessProcessDiagramObject to Xml 
		/// </summary>
		/// <param name="diagram">BusinessProcessDiagramObject to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private void ExportProcessProperties(BusinessProcessDiagramObject diagram, Process process)
		{
			KBModel model = diagram.Model;

			DataLines processProperties = new DataLines();

			processProperties.Type = DataLineTypes.PROCESS_PROPERTIES;
			processProperties.Add(ProcessProperties.ID, diagram.Id.ToString());
			processProperties.Add(ProcessProperties.NAME, diagram.QualifiedName.ToString());
			processProperties.Add(ProcessProperties.DESCRIPTION, diagram.Description);
			processProperties.Add(ProcessProperties.IS_APPLICATION, GetPropertyDeployValue(model, diagram["PWFPrcApp"]));
			processProperties.Add(ProcessProperties.AUTOMATIC_PROCESS_LAUNCH, GetPropertyDeployValue(model, diagram["PWFPrcPrd"]));

			string timeUnit = diagram.GetPropertyValue<string>("PWFPrcTimUnt");
			processProperties.Add(ProcessProperties.TIME_UNIT, GetPropertyDeployValue(model, timeUnit));
			processProperties.Add(ProcessProperties.FREQUENCY, GetPropertyDeployValue(model, diagram["PWFPrcFcy"]));
			processProperties.Add(ProcessProperties.ESTIMATED_DURATION, GetPropertyDeployValue(model, diagram["PWFPrcEstDur"]));
			processProperties.Add(ProcessProperties.IS_ENABLED, GetPropertyDeployValue(model, diagram["PWFPrcEnb"]));
			processProperties.Add(ProcessProperties.IS_MAIN, GetPropertyDeployValue(model, diagram["PWFPrcMain"]));
			processProperties.Add(ProcessProperties.DOCUMENTS_PATH, GetPropertyDeployValue(model, diagram["PWFPrcPathObj"]));
			processProperties.Add(ProcessProperties.HAS_DEADLINE, GetPropertyDeployValue(model, diagram["PWFPrcDead"]));

			bool submitDeadlineToCalendar = diagram.GetPropertyValue<bool>("PWFPrcSbmCal");
			processProperties.Add(ProcessProperties.SUBMIT_DEADLINE_TO_CALENDAR, GetPropertyDeployValue(model, submitDeadlineToCalendar));
			SimpleTimeSpan warningTimeSpan = diagram.GetPropertyValue<SimpleTimeSpan>("PWFPrcWrn");
			SimpleTimeSpan deadlineTimeSpan = diagram.GetPropertyValue<SimpleTimeSpan>("PWFPrcDln");
			int warning = 0;
			int deadline = 0;
			// Warning and deadline units depend on the time unit only when submitted to a
			// calendar: days for "D", minutes for "H", seconds otherwise. Without calendar
			// submission they are always seconds, e.g. a 2 hour deadline becomes 7200.
			if (submitDeadlineToCalendar)
			{
				if (timeUnit == "D")
				{
					warning = warningTimeSpan.Days;
					deadline = deadlineTimeSpan.Days;
				}
				else if (timeUnit == "H")
				{
					warning = warningTimeSpan.ToMinutes();
					deadline = deadlineTimeSpan.ToMinutes();
				}
				else
				{
					warning = warningTimeSpan.ToSeconds();
					deadline = deadlineTimeSpan.ToSeconds();
				}
			}
			else
			{
				warning = warningTimeSpan.ToSeconds();
				deadline = deadlineTimeSpan.ToSeconds();
			}
			processProperties.Add(ProcessProperties.WARNING, warning.ToString());
			processProperties.Add(ProcessProperties.DEADLINE, deadline.ToString());

			// 0 is written when no calendar is referenced.
			int calendarPublicId = 0;
			KBObjectReference calendarRef = diagram.GetPropertyValue<KBObjectReference>("PWFPrcCal");
			if (calendarRef != null)
			{
				calendarPublicId = calendarRef.EntityKey.Id;
			}
			processProperties.Add(ProcessProperties.CALENDAR_ID, calendarPublicId.ToString());
			processProperties.Add(ProcessProperties.IS_AD_HOC, GetPropertyDeployValue(model, diagram["PWFPrcAdHoc"]));
			processProperties.Add(ProcessProperties.IS_PRIVATE, GetPropertyDeployValue(model, diagram["PWFPrcPriv"]));

			// The first version returned by GetVersions gives the creation date; if enumerating
			// versions throws, the diagram's own timestamp is used instead, so creation and update
			// dates end up equal.
			try
			{
				foreach (KBObject o in diagram.GetVersions())
				{
					processProperties.Add(ProcessProperties.CREATION_DATE, GetPropertyDeployValue(model, o.Timestamp.ToLocalTime()));
					break;
				}
			}
			catch(Exception)
			{
				processProperties.Add(ProcessProperties.CREATION_DATE, GetPropertyDeployValue(model, diagram.Timestamp.ToLocalTime()));
			}
			processProperties.Add(ProcessProperties.UPDATE_DATE, GetPropertyDeployValue(model, diagram.Timestamp.ToLocalTime()));
			
			// RulesProject namespace
			string ruleNameSpace = TargetModel.GetPropertyValue<string>("PWFProcessesNamespace");
			processProperties.Add(ProcessProperties.PROJECT_NAME, ruleNameSpace);

			processProperties.Add(ProcessProperties.UID, diagram.Guid.ToString());
			// The full XPDL export of the diagram is embedded as a string value in the process
			// line.
			StringWriter strWriter = new StringWriter(new StringBuilder());
			m_XpdlManager.Export(strWriter, diagram, new XpdlExportOptions(), this.Output);
			processProperties.Add(ProcessProperties.XML, strWriter.ToString());
			process.Add(processProperties);
		}

		/// <summary>
		/// Exports the attached documents of a BusinessProcessDiagramObject to Xml.
		/// </summary>
		/// <param name="diagram">BusinessProcessDiagramObject to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportProcessDocuments(BusinessProcessDiagramObject diagram, Process process)
		{
			// Documents with a null reference are skipped; the application id is always "1".
			BusinessProcessDocumentList documents = diagram.GetPropertyValue<BusinessProcessDocumentList>("PWFPrcDocuments");
			
			if (documents != null)
			{
				int id = diagram.Id;
				foreach (BusinessProcessDocument document in documents)
				{
					if (document.Document != null)
					{
						DataLines props = new DataLines();
						props.Type = DataLineTypes.PROCESS_DOCUMENTS;
						props.Add(ProcessProperties.ID, id.ToString());
						props.Add(ProcessDocumentProperties.ID, document.Document.EntityKey.Id.ToString());
						props.Add(ProcessDocumentProperties.APP_ID, "1");
						props.Add(ProcessDocumentProperties.SHARED, GetPropertyDeployValue(null, document.Shared));
						process.Add(props);
					}
				}
			}
		}

		/// <summary>
		/// Exports a BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private void ExportFlowNode(FlowNode node, Process process)
		{
			// Link intermediate events produce no data lines of their own; the connector export
			// bridges throw and catch instead.
			IntermediateEvent evn = node as IntermediateEvent;
			if (evn != null && evn.Trigger == FlowEventTrigger.Link)
			{
				// For instance: this node could be the catch of a link intermediate event
				return;
			}

			ExportFlowNodeProperties(node, process);
			ExportFlowNodeRoles(node, process);
			ExportFlowNodeHistorySecurityRoles(node, process);
			ExportFlowNodeDelegationRoles(node, process);
			ExportFlowNodeCollaborationRoles(node, process);
			ExportFlowNodeDocuments(node, process);
			ExportFlowNodeMetadata(node, process);

			// Only sub-processes carry parameter mappings on their incoming connectors.
			if (node is SubProcess)
			{
				ExportSubProcessRelevantDataMappings((SubProcess)node, process);
			}
		}

		/// <summary>
		/// Exports a BusinessProcessNode's properties into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private void ExportFlowNodeProperties(FlowNode node, Process process)
		{
			KBModel model = ((KBObjectPart)node.Part).Model;

			BusinessProcessDiagramObject diagram = (BusinessProcessDiagramObject)((KBObjectPart)node.BusinessProcessDiagramDocument.Part).KBObject;
			DataLines nodeProperties = new DataLines();
			nodeProperties.Type = DataLineTypes.NODE_PROPERTIES;
			nodeProperties.Add(ProcessProperties.ID, ((KBObjectPart)node.Part).KBObject.Id.ToString());
			nodeProperties.Add(FlowNodeDeployProperties.ID, ((DiagramElement)node).Id.ToString());
			nodeProperties.Add(FlowNodeDeployProperties.NAME, TranslateText(node.Name));
			nodeProperties.Add(FlowNodeDeployProperties.DESCRIPTION, node.GetPropertyValue<string>("PWFTaskDsc"));
			nodeProperties.Add(FlowNodeDeployProperties.POSITION, GetFlowNodeDeployPosition(node));
			// The application column depends on the node kind: batch tasks use the batch
			// procedure, normal tasks the HTML app, falling back to a dynamic form (declared
			// directly when the declaration type is "F", otherwise through a relevant data whose
			// Guid is used). Timer and conditional events use a rule or app by expression type.
			// All other nodes leave it empty.
			string app = string.Empty;
				
			if (node is Task)
			{
				Task task = (Task)node;
				if (task.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Batch)
				{
					app = GetPropertyDeployValue(model, node["PWFTaskBatchPrc"]);
				}
				else if (task.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Normal)
				{
					app = GetPropertyDeployValue(model, node["PWFTaskHTMLApp"]);
					if (String.IsNullOrEmpty(app))
					{
						if (task.GetPropertyValue<string>("PWFTaskDynFormDeclType") == "F")
						{
							app = GetPropertyDeployValue(model, node["PWFTaskDynFormApp"]);
						}
						else
						{
							RelevantDataReference reference = task.GetPropertyValue<RelevantDataReference>("PWFTaskDynFormAppRelevantData");
							if (!RelevantDataReference.IsEmpty(reference))
							{
								Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData = diagram.RelevantDataPart.GetRelevantDataByName(reference.RelevantDataName);
								if (relData != null)
								{
									app = relData.Guid.ToString();
								}
							}
						}
					}
				}
			}
			else if (node is FlowEvent)
			{
				FlowEvent evnt = (FlowEvent)node;
				if (evnt.Trigger == FlowEventTrigger.Timer)
				{
					if (evnt.GetPropertyValue<string>("PWFEventTimerLapseExprType") == "R")
					{
						app = GetPropertyDeployValue(model, node["PWFEventTimerLapseExprRule"]);
					}
					else
					{
						app = GetPropertyDeployValue(model, node["PWFEventTimerLapseExprApp"]);
					}
				}
				else if (evnt.Trigger == FlowEventTrigger.Conditional)
				{
					if (evnt.GetPropertyValue<string>("PWFEventCndType") == "R")
					{
						app = GetPropertyDeployValue(model, node["PWFEventCndRule"]);
					}
					else
					{
						app = GetPropertyDeployValue(model, node["PWFEventCndApp"]);
					}
				}
			}

			nodeProperties.Add(FlowNodeDeployProperties.APPLICATION, app);
			nodeProperties.Add(FlowNodeDeployProperties.COMMENTS, GetPropertyDeployValue(model, node["PWFTaskComm"]));
			nodeProperties.Add(FlowNodeDeployProperties.TYPE, GetFlowNodeDeployClass(node));
			nodeProperties.Add(FlowNodeDeployProperties.WORK_WITH_DOCS, GetPropertyDeployValue(model, node["PWFTaskObj"]));
			nodeProperties.Add(FlowNodeDeployProperties.SEND_EMAIL_ON_NEW_INSTANCE, GetPropertyDeployValue(model, node["PWFTaskEMail"]));
			nodeProperties.Add(FlowNodeDeployProperties.AUTO_EXECUTE, GetPropertyDeployValue(model, node["PWFTaskExeAuto"]));
			nodeProperties.Add(FlowNodeDeployProperties.AUTO_NEXT, GetPropertyDeployValue(model, node["PWFTaskNxtAuto"]));
			nodeProperties.Add(FlowNodeDeployProperties.DISABLE_NEXT, GetPropertyDeployValue(model, node["PWFTaskDesNxt"]));
			// Never below 1, since a node without roles is given the default role line in
			// ExportFlowNodeRoles; the two must stay in step.
			nodeProperties.Add(FlowNodeDeployProperties.AMOUNT_ROLES, GetFlowNodeRolesCount(node).ToString());	
			// Deadline, warning, e-mail on deadline and roll-up are fixed values here; the node's
			// own deadline settings are not read.
			nodeProperties.Add(FlowNodeDeployProperties.HAS_DEADLINE, "N");

			string submitCalendar = GetPropertyDeployValue(model, node["PWFEventSbmCalendar"]);
			nodeProperties.Add(FlowNodeDeployProperties.SUBMIT_TO_CALENDAR, submitCalendar);

			string timeUnit = node.GetPropertyValue<string>("PWFEventTimeUnit");
			// Blank or missing time unit defaults to seconds.
			if (timeUnit == null || timeUnit.Trim() == string.Empty)
			{
				timeUnit = "S";
			}
			nodeProperties.Add(FlowNodeDeployProperties.TIME_UNIT, timeUnit);
			nodeProperties.Add(FlowNodeDeployProperties.WARNING, "0");
			nodeProperties.Add(FlowNodeDeployProperties.DEADLINE, "0");
			int calendarId = 0;
			KBObjectReference calendarRef = node.GetPropertyValue<KBObjectReference>("PWFEventCalendar");
			if (calendarRef != null)
			{
				calendarId = calendarRef.EntityKey.Id;
			}
			nodeProperties.Add(FlowNodeDeployProperties.CALENDAR, calendarId.ToString());
			nodeProperties.Add(FlowNodeDeployProperties.REASSIGN_WHEN_LOOP, GetPropertyDeployValue(model, node["PWFTaskAutRsgn"]));
			nodeProperties.Add(FlowNodeDeployProperties.SEND_EMAIL_ON_DEADLINE, "N");
			nodeProperties.Add(FlowNodeDeployProperties.ROL_UP, "N");
			nodeProperties.Add(FlowNodeDeployProperties.SUB_PROCESS_LOCATION, "");
			nodeProperties.Add(FlowNodeDeployProperties.PROCESS_DEFINITION_URN, GetProcessUrn(node));
			nodeProperties.Add(FlowNodeDeployProperties.SUB_PROCESS_PROCESSING_MODE, GetPropertyDeployValue(model, node["PWFTaskPrcNested"]));
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_TO_PROCESS_OWNER, GetPropertyDeployValue(model, node["PWFTaskAAPO"]));
			nodeProperties.Add(FlowNodeDeployProperties.SKIP_PREDECESSORS, GetPropertyDeployValue(model, node["PWFTaskLevAsd"]));
			nodeProperties.Add(FlowNodeDeployProperties.POST_CONDITION_APP, GetPropertyDeployValue(model, node["PWFTaskPCApp"]));
			nodeProperties.Add(FlowNodeDeployProperties.POST_CONDITION_MSG, GetPropertyDeployValue(model, node["PWFTaskPCMsg"]));
			nodeProperties.Add(FlowNodeDeployProperties.MASSIVE_OPERATION, GetPropertyDeployValue(model, node["PWFTaskMasOp"]));

			// Same fallback chain as the execute application: HTML app first, then the dynamic
			// form or relevant data form. The query flag is set exactly when a value was found.
			string cnsDynamicApp = GetPropertyDeployValue(model, node["PWFTaskCnsHTMLApp"]);
			if (String.IsNullOrEmpty(cnsDynamicApp))
			{
				if (node.GetPropertyValue<string>("PWFTaskDynFormDeclType") == "F")
				{
					cnsDynamicApp = GetPropertyDeployValue(model, node["PWFTaskDynFormConsult"]);
				}
				else
				{
					RelevantDataReference reference = node.GetPropertyValue<RelevantDataReference>("PWFTaskDynFormConsultRelevantData");
					if (!RelevantDataReference.IsEmpty(reference))
					{
						Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData = diagram.RelevantDataPart.GetRelevantDataByName(reference.RelevantDataName);
						if (relData != null)
						{
							cnsDynamicApp = relData.Guid.ToString();
						}
					}
				}
			}

			bool hasQuery = (!String.IsNullOrEmpty(cnsDynamicApp));
			nodeProperties.Add(FlowNodeDeployProperties.HAS_QUERY_APP, GetPropertyDeployValue(model, hasQuery));
			nodeProperties.Add(FlowNodeDeployProperties.QUERY_APP, cnsDynamicApp);
			
			string preDynamicApp = GetPropertyDeployValue(model, node["PWFTaskPreHTMLApp"]);
			if (String.IsNullOrEmpty(preDynamicApp))
			{
				if (node.GetPropertyValue<string>("PWFTaskDynFormDeclType") == "F")
				{
					preDynamicApp = GetPropertyDeployValue(model, node["PWFTaskDynFormPreview"]);
				}
				else
				{
					RelevantDataReference reference = node.GetPropertyValue<RelevantDataReference>("PWFTaskDynFormPreviewRelevantData");
					if (!RelevantDataReference.IsEmpty(reference))
					{
						Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData = diagram.RelevantDataPart.GetRelevantDataByName(reference.RelevantDataName);
						if (relData != null)
						{
							preDynamicApp = relData.Guid.ToString();
						}
					}
				}
			}
			nodeProperties.Add(FlowNodeDeployProperties.PREVIEW_APP, preDynamicApp);
				
			nodeProperties.Add(FlowNodeDeployProperties.VISIBLE_IN_HISTORY, GetPropertyDeployValue(model, node["PWFTaskVisible"]));
			nodeProperties.Add(FlowNodeDeployProperties.CONTINUE_AFTER_DEADLINE, GetPropertyDeployValue(model, node["PWFTaskConAftDln"]));
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_TO_PREVIOUS_USER, GetPropertyDeployValue(model, node["PWFTaskAAPUsr"]));
			nodeProperties.Add(FlowNodeDeployProperties.STRONG_SYNC, GetPropertyDeployValue(model, node["PWFTaskWait"]));
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_TO_DEFAULT_USER, GetPropertyDeployValue(model, node["PWFTaskAAOne"]));
			nodeProperties.Add(FlowNodeDeployProperties.LOAD_BALANCING, GetPropertyDeployValue(model, node["PWFTaskAAULW"]));

			// The flag is derived from whether a previous task is referenced; the referenced
			// element id is written alongside it, or empty.
			UserTaskReference userTaskReference = node.GetPropertyValue< UserTaskReference>("PWFTaskAAPTaskCod");
			string doAssignToSameUserOfPreviousTask = userTaskReference != null ?  userTaskReference.ElementId.ToString() : string.Empty;
			nodeProperties.Add(FlowNodeDeployProperties.DO_ASSIGN_TO_SAME_USER_OF_PREVIOUS_TASK, GetPropertyDeployValue(model, doAssignToSameUserOfPreviousTask != string.Empty));
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_TO_SAME_USER_OF_PREVIOUS_TASK, doAssignToSameUserOfPreviousTask);

			// The flag is "yes" whenever a relevant data id is set.
			string assignToUserInRelevantDataAttId = GetPropertyDeployValue(model, node["PWFTaskAAAttId"]);
			string doAssignToUserInRelevantData = GetPropertyDeployValue(model, assignToUserInRelevantDataAttId != string.Empty);
			nodeProperties.Add(FlowNodeDeployProperties.DO_ASSIGN_TO_USER_IN_A_RELEVANT_DATA, doAssignToUserInRelevantData);
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_TO_USER_IN_A_RELEVANT_DATA, assignToUserInRelevantDataAttId);
			nodeProperties.Add(FlowNodeDeployProperties.UNDOABLE, GetPropertyDeployValue(model, node["PWFTaskUndo"]));
			nodeProperties.Add(FlowNodeDeployProperties.COMPENSATION_APP, GetPropertyDeployValue(model, node["PWFTaskComTrn"]));
			nodeProperties.Add(FlowNodeDeployProperties.ALLOW_DELEGATION, GetPropertyDeployValue(model, node["PWFTaskAloDlg"]));
			nodeProperties.Add(FlowNodeDeployProperties.APPLY_RESTRICTIONS_IN_DELEGATION, GetPropertyDeployValue(model, node["PWFTaskDlgPRst"]));
			nodeProperties.Add(FlowNodeDeployProperties.DELEGATION_TYPE, GetPropertyDeployValue(model, node["PWFTaskDlgType"]));
			nodeProperties.Add(FlowNodeDeployProperties.DELEGATION_APP, GetPropertyDeployValue(model, node["PWFTaskDlgHTMLApp"]));
			nodeProperties.Add(FlowNodeDeployProperties.ALLOW_COLLABORATION, GetPropertyDeployValue(model, node["PWFTaskAloClb"]));
			nodeProperties.Add(FlowNodeDeployProperties.APPLY_RESTRICTIONS_IN_COLLABORATION, GetPropertyDeployValue(model, node["PWFTaskClbPRst"]));
			nodeProperties.Add(FlowNodeDeployProperties.COLLABORATION_TYPE, GetPropertyDeployValue(model, node["PWFTaskClbType"]));
			nodeProperties.Add(FlowNodeDeployProperties.COLLABORATION_APP, GetPropertyDeployValue(model, node["PWFTaskClbHTMLApp"]));
			nodeProperties.Add(FlowNodeDeployProperties.SECURITY_IN_HISTORY, GetPropertyDeployValue(model, node["PWFTaskVisType"]));

			string dlnIdData = GetPropertyDeployValue(model, node["PWFTaskDlnIdData"]);
			// This value is already a deploy string and is passed through GetPropertyDeployValue a
			// second time before being written.
			string doTakeDeadlineFromRelevantData = GetPropertyDeployValue(model, dlnIdData != string.Empty);
			nodeProperties.Add(FlowNodeDeployProperties.DO_TAKE_DEADLINE_FROM_A_RELEVANT_DATA, GetPropertyDeployValue(model, doTakeDeadlineFromRelevantData));
			nodeProperties.Add(FlowNodeDeployProperties.TAKE_DEADLINE_FROM_A_RELEVANT_DATA, GetPropertyDeployValue(model, dlnIdData));
			
			nodeProperties.Add(FlowNodeDeployProperties.ENABLE_SKIP, GetPropertyDeployValue(model, node["PWFTaskSkip"]));
			nodeProperties.Add(FlowNodeDeployProperties.IS_AD_HOC, GetPropertyDeployValue(model, node["PWFTaskAdHoc"]));
			nodeProperties.Add(FlowNodeDeployProperties.AD_HOC_APP, GetPropertyDeployValue(model, node["PWFTaskAHHTMLApp"]));
			nodeProperties.Add(FlowNodeDeployProperties.AD_HOC_MULTIPLE_CHOICE, GetPropertyDeployValue(model, node["PWFTaskMulChoice"]));
			nodeProperties.Add(FlowNodeDeployProperties.ASSIGN_APP, GetPropertyDeployValue(model, node["PWFTaskAssHTMLApp"]));
			nodeProperties.Add(FlowNodeDeployProperties.SELECTABLE_FOR_AD_HOC, GetPropertyDeployValue(model, node["PWFTaskAHSel"]));
			nodeProperties.Add(FlowNodeDeployProperties.BATCH_PROCESSING_MODE, GetPropertyDeployValue(model, node["PWFTaskBchAsync"]));
			nodeProperties.Add(FlowNodeDeployProperties.ENABLE_DEFFERRED_COMPLETION, GetPropertyDeployValue(model, node["PWFTaskCmpAsync"]));
			nodeProperties.Add(FlowNodeDeployProperties.DIMENSION, GetPropertyDeployValue(model, node["PWFTaskDim"]));
			nodeProperties.Add(FlowNodeDeployProperties.FIXED_NUMBER_DIMENSION, String.Empty);
			nodeProperties.Add(FlowNodeDeployProperties.TAKE_DIMENSION_FROM_RELEVANT_DATA, String.Empty);
			nodeProperties.Add(FlowNodeDeployProperties.COMPLETE_APP, GetPropertyDeployValue(model, node["PWFTaskSbjRule"]));
			nodeProperties.Add(FlowNodeDeployProperties.MAX_DELEGATION_CHAIN_LEN, GetPropertyDeployValue(model, node["PWFTaskDlgMax"]));
			nodeProperties.Add(FlowNodeDeployProperties.UID, ((DiagramElement)node).Guid.ToString());

			// Ends always throw, intermediates by their own flag, starts never. Non-event nodes
			// keep trigger None and throw false.
			bool evnThrow = false;
			int parentId = 0;
			FlowEventTrigger evnTrigger = FlowEventTrigger.None;
			if (node is FlowEvent)
			{
				if (node is IntermediateEvent)
				{
					evnThrow = ((IntermediateEvent)node).IsThrow;
				}
				else if (node is EndEvent)
				{
					evnThrow = true;
				}
				evnTrigger = ((FlowEvent)node).Trigger;

				// If several incoming connectors come from exclusive gateways, the last one
				// visited wins as parent.
				foreach (IDiagramLink link in node.IncomingLinks)
				{
					Connector connector = link as Connector;
					if (connector != null)
					{
						Gateway gateway = connector.From as Gateway;
						if (gateway != null && gateway.GatewayType == Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Exclusive)
						{
							parentId = gateway.Id;
						}
					}
				}
			}

			nodeProperties.Add(FlowNodeDeployProperties.EVENT_TYPE, GetEventDeployType(evnTrigger));
			nodeProperties.Add(FlowNodeDeployProperties.EVENT_IS_THROW, GetNewBooleanDeployValue(evnThrow));
			// Without an exclusive gateway parent, the enclosing sub-process (if any) is the
			// parent; 0 means top level.
			if (parentId == 0)
			{
				SubProcess parent = GetParentSubProcess(node);
				if (parent != null)
				{
					parentId = parent.Id;
				}
			}
			nodeProperties.Add(FlowNodeDeployProperties.PARENT_ID, parentId.ToString());

			// Empty loop type, test time, multi-instance ordering, flow condition and ad hoc
			// ordering get defaults ("N", "A", "S", "N", "S") so the engine never receives blanks
			// for them.
			string loopType = GetPropertyDeployValue(model, node["PWFTaskLopType"]);
			if (loopType == string.Empty)
			{
				loopType = "N";
			}
			nodeProperties.Add(FlowNodeDeployProperties.LOOP_TYPE, loopType);

			string testTime = GetPropertyDeployValue(model, node["PWFTaskLopTestTime"]);
			if (testTime == string.Empty)
			{
				testTime = "A";
			}
			nodeProperties.Add(FlowNodeDeployProperties.LOOP_TEST_TIME, testTime);

			// Loop type "S" takes the loop condition rule or app; every other loop type, including
			// none, takes the multi-instance expression.
			string loopApp;
			if (node.GetPropertyValue<string>("PWFTaskLopType") == "S")
			{
				if (node.GetPropertyValue<string>("PWFTaskLopCndType") == "R")
				{
					loopApp = GetPropertyDeployValue(model, node["PWFTaskLopRule"]);
				}
				else
				{
					loopApp = GetPropertyDeployValue(model, node["PWFTaskLopApp"]);
				}
			}
			else
			{
				if (node.GetPropertyValue<string>("PWFTaskMIExprType") == "R")
				{
					loopApp = GetPropertyDeployValue(model, node["PWFTaskMIRule"]);
				}
				else
				{
					loopApp = GetPropertyDeployValue(model, node["PWFTaskMIApp"]);
				}
			}
			nodeProperties.Add(FlowNodeDeployProperties.LOOP_APP, loopApp);

			nodeProperties.Add(FlowNodeDeployProperties.MAX_LOOP_ITERATIONS, GetPropertyDeployValue(model, node["PWFTaskLopMax"]));

			// This value is set from whether the activity has attached events.
			bool evnInt = false;
			if ((node is Activity) && ((Activity)node).AttachedEventsCompartment.Count > 0)
			{
				evnInt = true;
			}
			nodeProperties.Add(FlowNodeDeployProperties.HAS_ATTACHED_EVENTS, GetNewBooleanDeployValue(evnInt));


			// Only events sitting in an activity's events compartment get a target: the id of that
			// activity. Others get 0.
			int evnTarget = 0;
			if (node is FlowEvent && node.ParentCompartment != null && node.ParentCompartment is ActivityEventsCompartment)
			{
				evnTarget = (node.Parent).Id;
			}
			nodeProperties.Add(FlowNodeDeployProperties.EVENT_TARGET, evnTarget.ToString());

			nodeProperties.Add(FlowNodeDeployProperties.EVENT_INTERRUPTS_ACTIVITY, GetNewBooleanDeployValue(node.GetPropertyValue<bool>("PWFEventInterrupts")));
			nodeProperties.Add(FlowNodeDeployProperties.EVENT_ERROR_CODE, GetPropertyDeployValue(model, node["PWFEventErrorCode"]));

			// Non-gateway nodes still get gateway type "X" with data-based exclusive type "D".
			// Exclusive gateways switch to event-based "E"; other gateways use their configured
			// type.
			string gatType = "X";
			string gatExcType = "D";
			if (node is Gateway)
			{
				Gateway gateway = (Gateway)node;
				if (gateway.GatewayType == Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Exclusive)
				{
					gatType = "X";
					gatExcType = "E";
				}
				else
				{
					gatType = GetPropertyDeployValue(model, node["PWFGatewayType"]);
				}
			}
			nodeProperties.Add(FlowNodeDeployProperties.GATEWAY_TYPE, gatType);
			nodeProperties.Add(FlowNodeDeployProperties.GATEWAY_EXCLUSIVE_TYPE, gatExcType);
			nodeProperties.Add(FlowNodeDeployProperties.IS_FOR_COMPENSATION, GetNewBooleanDeployValue(IsForCompensation(node)));
			nodeProperties.Add(FlowNodeDeployProperties.IS_TRANSACTIONAL_SUB_PROCESS, GetNewBooleanDeployValue(IsTransactionalSubProcess(node)));

			string miOrd = GetPropertyDeployValue(model, node["PWFTaskMIOrd"]);
			if (miOrd == string.Empty)
			{
				miOrd = "S";
			}
			nodeProperties.Add(FlowNodeDeployProperties.MULTIPLE_INSTANCE_ORDERING, miOrd);

			string miFlowCond = GetPropertyDeployValue(model, node["PWFTaskMIFlowCond"]);
			if (miFlowCond == string.Empty)
			{
				miFlowCond = "N";
			}
			nodeProperties.Add(FlowNodeDeployProperties.MULTIPLE_INSTANCE_FLOW_CONDITION, miFlowCond);

			if (node.GetPropertyValue<string>("PWFTaskMICpxExprType") == "R")
			{
				nodeProperties.Add(FlowNodeDeployProperties.MULTIPLE_INSTANCE_COMPLEX_CONDITION_PROC, GetPropertyDeployValue(model, node["PWFTaskMICpxFlowRule"]));
			}
			else
			{
				nodeProperties.Add(FlowNodeDeployProperties.MULTIPLE_INSTANCE_COMPLEX_CONDITION_PROC, GetPropertyDeployValue(model, node["PWFTaskMICpxFlowCnd"]));
			}
			nodeProperties.Add(FlowNodeDeployProperties.GATEWAY_COMPLEX_INPUT_CONDITION_PROC, string.Empty);
			nodeProperties.Add(FlowNodeDeployProperties.GATEWAY_COMPLEX_OUTPUT_CONDITION_PROC, string.Empty);

			string adHocOrd = GetPropertyDeployValue(model, node["PWFTaskAHAdHoc"]);
			if (adHocOrd == string.Empty)
			{
				adHocOrd = "S";
			}
			nodeProperties.Add(FlowNodeDeployProperties.AD_HOC_ORDERING, adHocOrd);
			nodeProperties.Add(FlowNodeDeployProperties.EVENT_TIMER_TYPE, GetPropertyDeployValue(model, node["PWFEventTimerType"]));

			ActivityReference activityToCompensate = node.GetPropertyValue<ActivityReference>("PWFEventActivityToCom");
			string evnCmpTarget = activityToCompensate != null ? activityToCompensate.ElementId.ToString() : string.Empty;
			nodeProperties.Add(FlowNodeDeployProperties.EVENT_COMPENSATION_TARGET, evnCmpTarget);
			nodeProperties.Add(FlowNodeDeployProperties.ESTIMATED_ACTIVITY_DURATION, GetPropertyDeployValue(model, node["PWFTaskEstDur"]));
			process.Data.Add(nodeProperties);
		}

		/// <summary>
		/// Exports the Rol list of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeRoles(FlowNode node, Process process)
		{
			// Only the main role list falls back to the default role when empty; history,
			// delegation and collaboration lists export nothing when empty.
			ExportRolesList(DataLineTypes.NODE_ROLES, node, "PWFTaskRoles", FlowNodeDeployProperties.ROLE, true, process);
		}

		/// <summary>
		/// Exports the history security Rol list of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeHistorySecurityRoles(FlowNode node, Process process)
		{
			ExportRolesList(DataLineTypes.NODE_HISTORY_SECURITY_ROLES, node, "SecurityInHistoryRoles", FlowNodeDeployProperties.HISTORY_SECURITY_ROLE_ID, false, process);
		}

		/// <summary>
		/// Exports the delegation Rol list of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeDelegationRoles(FlowNode node, Process process)
		{
			ExportRolesList(DataLineTypes.NODE_DELEGATION_ROLES, node, "PWFTaskDlgRolCod", FlowNodeDeployProperties.DELEGATION_ROLE_ID, false, process);
		}

		/// <summary>
		/// Exports the collaboration Rol list of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeCollaborationRoles(FlowNode node, Process process)
		{
			ExportRolesList(DataLineTypes.NODE_COLLABORATION_ROLES, node, "PWFTaskClbRolCod", FlowNodeDeployProperties.COLLABORATION_ROLE_ID, false, process);
		}

		/// <summary>
		/// Exports a KBObjectReferenceList into Xml
		/// </summary>
		/// <param name="linesType">Type of the exported lines</param>
		/// <param name="node">FlowNode containing the KBObjectReferenceList</param>
		/// <param name="rolesPropName">Name of the property of the node containing the KBObjectReferenceList object</param>
		/// <param name="deployRolePropName">Deploy name of the attribute containing the ID of the roles list</param>
		/// <param name="usePrototyper">Determines if the default prototyper role is to be used when the node does not contains any role</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportRolesList(string linesType, FlowNode node, string rolesPropName, string deployRolePropName, bool usePrototyper, Process process)
		{
			KBObjectReferenceList roles = node.GetPropertyValue<KBObjectReferenceList>(rolesPropName);
			string diagramId = ((KBObjectPart)node.Part).KBObject.Id.ToString();
			string nodeId = ((DiagramElement)node).Id.ToString();
			// A node with no roles gets exactly one line with the fixed default role id, matching
			// the count of 1 from GetFlowNodeRolesCount.
			if (usePrototyper)
			{
				if (roles == null || roles.Count == 0)
				{
					ExportNodeRole(linesType, diagramId, nodeId, "9995", deployRolePropName, process);
					return;
				}
			}

			if (roles != null)
			{
				foreach (KBObjectReference roleRef in roles)
				{
					ExportNodeRole(linesType, diagramId, nodeId, roleRef.EntityKey.Id.ToString(), deployRolePropName, process);
				}
			}
		}

		/// <summary>
		/// Exports a Role into Xml
		/// </summary>
		/// <param name="linesType">Type of the exported lines</param>
		/// <param name="diagramId">ID of the diagram containing the FlowNode to export</param>
		/// <param name="nodeId">ID of the FlowNode which contains the Role to export</param>
		/// <param name="roleId">ID of the Role to export</param>
		/// <param name="deployRolePropName">Deploy name of the attribute containing the ID of the role</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportNodeRole(string linesType, string diagramId, string nodeId, string roleId, string deployRolePropName, Process process)
		{
			DataLines roles = new DataLines();
			roles.Type = linesType;
			roles.Add(ProcessProperties.ID, diagramId);
			roles.Add(FlowNodeDeployProperties.ID, nodeId);
			roles.Add(deployRolePropName, roleId);
			process.Add(roles);	
		}

		/// <summary>
		/// Exports the attached Documents of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeDocuments(FlowNode node, Process process)
		{
			ActivityDocumentList documents = node.GetPropertyValue<ActivityDocumentList>("PWFTaskDocuments");
			if (documents != null)
			{
				string diagramId = ((KBObjectPart)node.Part).KBObject.Id.ToString();
				string nodeId = ((DiagramElement)node).Id.ToString();
				foreach (ActivityDocument document in documents)
				{
					if (document.Document != null)
					{
						DataLines props = new DataLines();
						props.Type = DataLineTypes.NODE_DOCUMENT;
						props.Add(ProcessProperties.ID, diagramId);
						string docId = document.Document.EntityKey.Id.ToString();
						props.Add(FlowNodeDeployProperties.DOC_ID, docId);
						props.Add(FlowNodeDeployProperties.DOC_APP_ID, "1");
						props.Add(FlowNodeDeployProperties.DOC_TASK_ID, nodeId);
						// Document lines always use application id "1" and role id "0"; the action
						// lines repeat the same key columns so they join to this line.
						props.Add(FlowNodeDeployProperties.DOC_ROLE_ID, "0");
						process.Add(props);

						// Filtered actions
						if (document.CreateEnabled)
						{
							ExportFlowNodeDocumentAction(diagramId, nodeId, docId, FlowNodeDeployDocActions.CREATE, document.CreateRequired, process);
						}
						if (document.UpdateEnabled)
						{
							ExportFlowNodeDocumentAction(diagramId, nodeId, docId, FlowNodeDeployDocActions.UPDATE, document.UpdateRequired, process);
						}
						if (document.DeleteEnabled)
						{
							ExportFlowNodeDocumentAction(diagramId, nodeId, docId, FlowNodeDeployDocActions.DELETE, document.DeleteRequired, process);
						}
						if (document.ReadEnabled)
						{
							ExportFlowNodeDocumentAction(diagramId, nodeId, docId, FlowNodeDeployDocActions.READ, document.ReadRequired, process);
						}
					}
				}
			}
		}

		/// <summary>
		/// Exports the action of an attached Document of a BusinessProcessNode into Xml
		/// </summary>
		/// <param name="diagramId">ID of the diagram containing the FlowNode to export</param>
		/// <param name="nodeId">ID of the FlowNode containing the Document to export</param>
		/// <param name="docId">ID of the document to export</param>
		/// <param name="action">Action to export</param>
		/// <param name="required">Determines it the action is required</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeDocumentAction(string diagramId, string nodeId, string docId, FlowNodeDeployDocActions action, bool required, Process process)
		{
			DataLines docAction = new DataLines();
			docAction.Type = DataLineTypes.NODE_DOCUMENT_ACTION;
			docAction.Add(ProcessProperties.ID, diagramId);
			docAction.Add(FlowNodeDeployProperties.DOC_ID, docId);
			docAction.Add(FlowNodeDeployProperties.DOC_APP_ID, "1");
			docAction.Add(FlowNodeDeployProperties.DOC_TASK_ID, nodeId);
			docAction.Add(FlowNodeDeployProperties.DOC_ROLE_ID, "0");
			docAction.Add(FlowNodeDeployProperties.DOC_ACTION_ID, ((int)action).ToString());
			docAction.Add(FlowNodeDeployProperties.DOC_ACTION_REQ, GetPropertyDeployValue(null, required));
			process.Add(docAction);
		}

		/// <summary>
		/// Exports the Metadata compartment of an BusinessProcessNode into Xml
		/// </summary>
		/// <param name="node">FlowNode to export</param>
		/// <param name="process">Process instance in which exported relevante data is collected </param>	
		private static void ExportFlowNodeMetadata(FlowNode node, Process process)
		{
			ActivityMetadata metadata = node.GetPropertyValue<ActivityMetadata>("PWFTaskMetadata");
			if(metadata != null)
			{
				DataLines nodeMetadata;
				string diagramId = ((KBObjectPart)node.Part).KBObject.Id.ToString();
				string nodeId = ((DiagramElement)node).Id.ToString();

				foreach(KeyValuePair<string, string> pair in metadata.GetMetadataList())
				{
					nodeMetadata = new DataLines();
					nodeMetadata.Type = DataLineTypes.NODE_METADATA;
					nodeMetadata.Add(ProcessProperties.ID, diagramId);
					nodeMetadata.Add(FlowNodeDeployProperties.ID, nodeId);
					nodeMetadata.Add(FlowNodeDeployProperties.METADATA_NAME, pair.Key);
					nodeMetadata.Add(FlowNodeDeployProperties.METADTA_VALUE, pair.Value);
					process.Add(nodeMetadata);
				}
			}
		}

		/// <summary>
		/// Exports the dynamic mapped objects of the BusinessProccesDiagramPart (Sub-processes and Dynamic Forms) to Deploy
		/// </summary>
		/// <param name="diagramPart">BusinessProccesDiagramPart to export</param>
		/// <param name="process">Process to export to</param>
		private static void ExportNodeAppMappings(BusinessProcessDiagramPart diagramPart, Process process)
		{
			// Mapping lines are buffered and appended after all NODE_APP lines of every task, so
			// all application lines precede all parameter and form mapping lines in the output.
			List<DataLines> taskAppMappingLines = new List<DataLines>();
			List<DataLines> formMappingLines = new List<DataLines>();
			RelevantDataCollectionPart relDataPart = diagramPart.KBObject.Parts.Get<RelevantDataCollectionPart>();
			foreach (Task task in diagramPart.Document.GetElements<Task>())
			{
				foreach (DynamicFormDeclarationAttribute formAttribute in ReflectionHelper.GetAttributes<DynamicFormDeclarationAttribute>(task))
				{
					// Structure forms are identified by a relevant data; the Guid of that relevant
					// data is the application uid, with version fixed at "1". Unresolved names are
					// skipped.
					if (formAttribute.DeclarationType == DynamicFormDeclarationType.Structure)
					{
						RelevantDataReference refer = task.GetPropertyValue<RelevantDataReference>(formAttribute.PropertyName);
						if (!RelevantDataReference.IsEmpty(refer))
						{
							Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData = relDataPart.GetRelevantDataByName(refer.RelevantDataName);
							if (relData != null)
							{
								DataLines taskApp = new DataLines();
								taskApp.Type = DataLineTypes.NODE_APP;
								taskApp.Add(ProcessProperties.ID, diagramPart.KBObject.Id.ToString());
								taskApp.Add(FlowNodeDeployProperties.ID, ((DiagramElement)task).Id.ToString());
								taskApp.Add(FlowNodeDeployProperties.TASK_APP_PLATFORM, TaskAppDeployPlatform.WEB);

								string type;
								switch (formAttribute.Type)
								{
									case DynamicFormType.Consult:
										type = TaskAppDeployType.CONSULT;
										break;

									case DynamicFormType.Preview:
										type = TaskAppDeployType.PREVIEW;
										break;
									
									default:
										type = TaskAppDeployType.EXECUTE;
										break;
								}

								taskApp.Add(FlowNodeDeployProperties.TASK_APP_TYPE, type);
								taskApp.Add(FlowNodeDeployProperties.TASK_APP_UID, relData.Guid.ToString());
								taskApp.Add(FlowNodeDeployProperties.TASK_APP_VERSION, "1");
								process.Add(taskApp);
							}
						}
					}
					else
					{
						DynamicFormDeclaration form = task.GetPropertyValue<DynamicFormDeclaration>(formAttribute.PropertyName);
						if (!DynamicFormDeclaration.IsEmpty(form))
						{
							DataLines taskApp = new DataLines();
							taskApp.Type = DataLineTypes.NODE_APP;
							taskApp.Add(ProcessProperties.ID, diagramPart.KBObject.Id.ToString());
							taskApp.Add(FlowNodeDeployProperties.ID, ((DiagramElement)task).Id.ToString());
							taskApp.Add(FlowNodeDeployProperties.TASK_APP_PLATFORM, TaskAppDeployPlatform.WEB);

							string type;
							switch (formAttribute.Type)
							{
								case DynamicFormType.Consult:
									type = TaskAppDeployType.CONSULT;
									break;

								case DynamicFormType.Preview:
									type = TaskAppDeployType.PREVIEW;
									break;

								default:
									type = TaskAppDeployType.EXECUTE;
									break;
							}

							taskApp.Add(FlowNodeDeployProperties.TASK_APP_TYPE, type);
							taskApp.Add(FlowNodeDeployProperties.TASK_APP_UID, form.Guid.ToString());
							taskApp.Add(FlowNodeDeployProperties.TASK_APP_VERSION, form.Version.ToString());
							process.Add(taskApp);

							// Only form elements mapped to a relevant data produce mapping lines;
							// relevant data names are upper-cased to match the RelevantData lines.
							foreach (DynamicFormElementMapping elementMapping in form.ElementMappings)
							{
								if (!string.IsNullOrEmpty(elementMapping.RelevantDataName))
								{
									DataLines appMapping = new DataLines();
									appMapping.Type = DataLineTypes.NODE_DYN_FORM_MAPPING;
									appMapping.Add(ProcessProperties.ID, diagramPart.KBObject.Id.ToString());
									appMapping.Add(FlowNodeDeployProperties.ID, ((DiagramElement)task).Id.ToString());
									appMapping.Add(FlowNodeDeployProperties.TASK_DYN_APP_UID, form.Guid.ToString());
									appMapping.Add(FlowNodeDeployProperties.TASK_DYN_APP_VERSION, form.Version.ToString());
									appMapping.Add(FlowNodeDeployProperties.TASK_DYN_APP_FIELD_UID, elementMapping.MappedElementGuid.ToString());
									appMapping.Add(FlowNodeDeployProperties.TASK_DYN_APP_FIELD_VERSION, elementMapping.MappedElementVersion.ToString());
									appMapping.Add(RelevantDataDeployProperties.ID, elementMapping.RelevantDataName.ToUpper());
									formMappingLines.Add(appMapping);
								}
							}
						}
					}

				}

				// Per task, an application referenced by several declarations is exported only
				// once, keyed by its entity key.
				HashSet<EntityKey> exportedRelDataMappings = new HashSet<EntityKey>();
				foreach (ApplicationDeclarationAttribute attribute in ReflectionHelper.GetAttributes<ApplicationDeclarationAttribute>(task))
				{
					// Declarations with a type are always considered. Untyped ones are taken only
					// for the batch procedure on batch tasks, or for anything but the batch
					// procedure on normal tasks.
					if (attribute.Type != ApplicationDeclarationType.None ||
						(task.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Batch && attribute.PropertyName == "PWFTaskBatchPrc") ||
						(task.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Normal && attribute.PropertyName != "PWFTaskBatchPrc"))
					{
						ApplicationDeclaration app = task.GetPropertyValue<ApplicationDeclaration>(attribute.PropertyName);
						if (!ApplicationDeclaration.IsEmpty(app) && !exportedRelDataMappings.Contains(app.ApplicationReference.EntityKey))
						{
							exportedRelDataMappings.Add(app.ApplicationReference.EntityKey);
							DataLines taskApp = new DataLines();
							taskApp.Type = DataLineTypes.NODE_APP;
							taskApp.Add(ProcessProperties.ID, diagramPart.KBObject.Id.ToString());
							taskApp.Add(FlowNodeDeployProperties.ID, ((DiagramElement)task).Id.ToString());
							taskApp.Add(FlowNodeDeployProperties.TASK_APP_PLATFORM, GetApplicationDeployPlatform(attribute.Platform));

							string type;
							switch(attribute.Type)
							{
								case ApplicationDeclarationType.Consult:
									type = TaskAppDeployType.CONSULT;
									break;

								case ApplicationDeclarationType.Preview:
									type = TaskAppDeployType.PREVIEW;
									break;

								default:
									type = TaskAppDeployType.EXECUTE;
									break;
							}

							taskApp.Add(FlowNodeDeployProperties.TASK_APP_TYPE, type);
                            // Uid stays empty when the referenced object cannot be loaded or, for
                            // a Work With Devices instance, when the panel is not found; the line
                            // is still written.
                            string uid = "";
                            KBObject app_kbobject = KBObject.Get(diagramPart.Model, app.ApplicationReference.EntityKey);
                            if (app_kbobject != null)
                            {
#if WORKWITHDEVICES // the work-with-devices pattern (parts 098, 106) is not in the build yet
                                if (app_kbobject is Jalnora.Packages.Patterns.Objects.PatternInstance && app_kbobject.Type == ObjClass.WorkWithDevices)
                                {
                                    Jalnora.Packages.Patterns.Objects.PatternInstanceElement panel = KBObjectHelper.GetWWDevicesPanel((Jalnora.Packages.Patterns.Objects.PatternInstance)app_kbobject, app.SubComponent);
                                    if (panel != null)
                                    {
                                        uid = KBObjectHelper.GetWWDevicesPanelGuid(panel).ToString();
                                    }
                                }
                                else
#endif
                                {
                                    uid = app_kbobject.Guid.ToString();
                                }
                            }
                            
                            taskApp.Add(FlowNodeDeployProperties.TASK_APP_UID, uid);
							taskApp.Add(FlowNodeDeployProperties.TASK_APP_VERSION, "0");
							process.Add(taskApp);

                            if (app_kbobject != null)
							{
                                List<Parameter> appParameters = new List<Parameter>();
                                if (app_kbobject is ICallableObject)
                                {
                                    appParameters.AddRange(KBObjectHelper.GetWorkflowParameters((ICallableObject)app_kbobject));
                                }
#if WORKWITHDEVICES // the work-with-devices pattern (parts 098, 106) is not in the build yet
                                else if (app_kbobject.Type == ObjClass.WorkWithDevices)
                                {
                                    appParameters.AddRange(KBObjectHelper.GetWWDevicesWorkflowMapeableParameters((Jalnora.Packages.Patterns.Objects.PatternInstance)app_kbobject, app.SubComponent));                                        
                                }
#endif

								// Parameter index is 1-based by position in the application's
								// parameter list; mappings are matched by name ignoring case, and
								// unmapped parameters are skipped.
								for (int i = 0; i < appParameters.Count; i++)
								{
                                    string parmName = appParameters[i].Name;
									DataMapping mapping = app.ParameterMappings.FirstOrDefault(m => string.Equals(m.MappedObjectName, parmName, StringComparison.InvariantCultureIgnoreCase));
									if (mapping != null)
									{
										taskApp = new DataLines();
										taskApp.Type = DataLineTypes.NODE_APP_MAPPING;
										taskApp.Add(ProcessProperties.ID, diagramPart.KBObject.Id.ToString());
										taskApp.Add(FlowNodeDeployProperties.ID, ((DiagramElement)task).Id.ToString());
                                        taskApp.Add(FlowNodeDeployProperties.TASK_APP_UID, uid);
										taskApp.Add(FlowNodeDeployProperties.TASK_APP_PARM_INDEX, (i + 1).ToString());
										taskApp.Add(RelevantDataDeployProperties.ID, mapping.RelevantDataName.ToUpper());
										taskAppMappingLines.Add(taskApp);
									}
								}
							}
						}
					}
				}
			}

			foreach (DataLines relDataMapping in taskAppMappingLines)
			{
				process.Add(relDataMapping);
			}

			foreach (DataLines formMapping in formMappingLines)
			{
				process.Add(formMapping);
			}
		}

		/// <summary>
		/// Get the deploy position (<see cref="FlowNodeDeployPositions"/>) of a node 
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>Deploy position of node</returns>
		private static string GetFlowNodeDeployPosition(FlowNode node)
		{
			// Start events are always first and attached intermediate events always middle,
			// whatever their connectors.
			if(node is StartEvent)
			{
				return FlowNodeDeployPositions.FIRST;
			}
			else if(node is IntermediateEvent && ((IntermediateEvent)node).IsAttached)
			{
				return FlowNodeDeployPositions.MIDDLE;
			}

			CompositeElementCompartment compartment = node.ParentCompartment;

			// A node with a start event in its compartment (or in the document when it has none)
			// is never treated as lacking incoming connectors, so it can only be last or middle.
			bool hasAStartEvent;
			if (compartment != null)
			{
				hasAStartEvent = compartment.GetElements<StartEvent>().Any();
			}
			else
			{
				hasAStartEvent = node.Document.GetElements<StartEvent>().Any();
			}

			bool hasNoIncomingNormalConnectors = !hasAStartEvent && (!node.IncomingLinks.OfType<Connector>().Any());
			bool hasNoOutgoingNormalConnectors = (!node.OutgoingLinks.OfType<Connector>().Any());
			if ((hasNoIncomingNormalConnectors) && (hasNoOutgoingNormalConnectors))
			{
				return FlowNodeDeployPositions.FIRST_AND_LAST;
			}

			if(hasNoIncomingNormalConnectors)
			{
				return FlowNodeDeployPositions.FIRST;
			}
			else if(hasNoOutgoingNormalConnectors)
			{
				return FlowNodeDeployPositions.LAST;
			}
			else
			{
				return FlowNodeDeployPositions.MIDDLE;
			}
		}

		/// <summary>
		/// Gets the deploy class (<see cref="FlowNodeDeployClass"/>) of a node 
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>Deploy class of node</returns>
		private static string GetFlowNodeDeployClass(FlowNode node)
		{
			// Events map to "E", gateways to "G"; any other node kind yields an empty class.
			string cls = string.Empty;

			if(node is Task)
			{
				Task task = (Task)node;
				if(task.TaskType == Jalnora.Aldanix.Common.Properties.Task.Type_Enum.Normal)
				{
					cls = FlowNodeDeployClass.NORMAL;
				}
				else
				{
					cls = FlowNodeDeployClass.BATCH;
				}
			}
			else if(node is SubProcess)
			{
				SubProcess subProcess = (SubProcess)node;
				if(subProcess.SubProcessType == Jalnora.Aldanix.Common.Properties.SubProcess.Type_Enum.Reusable)
				{
					cls = FlowNodeDeployClass.REUSABLE_SUB_PROCESS;
				}
				else
				{
					cls = FlowNodeDeployClass.EMBEDDED_SUB_PROCESS;
				}
			}
			else if (node is FlowEvent)
			{
				cls = FlowNodeDeployClass.EVENT;
			}
			else if(node is Gateway)
			{
				cls = FlowNodeDeployClass.GATEWAY;
			}
			return cls;
		}

		/// <summary>
		/// Get the roles count of a BusinessProcessDiagram node
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>Roles count, if there are no roles then it returns one because the prototyper will be included</returns>
		private static int GetFlowNodeRolesCount(FlowNode node)
		{
			int count = 0;
			KBObjectReferenceList roles = node.GetPropertyValue<KBObjectReferenceList>("PWFTaskRoles");
			if(roles != null)
			{
				count = roles.Count;
			}

			if(count==0)
			{
				count = 1;
			}
			return count;
		}

		/// <summary>
		/// Gets the process URN of a BusinessProcessDiagram sub-process node
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>Process URN of a BusinessProcessDiagram sub-process</returns>
		private static string GetProcessUrn(FlowNode node)
		{
			int urn = 0;

			if(node is SubProcess)
			{
				SubProcess subProcess = (SubProcess)node;
				if(subProcess.Process != null && subProcess.Process.ApplicationReference != null)
				{
					urn = subProcess.Process.ApplicationReference.EntityKey.Id;
				}
			}

			return urn.ToString();
		}

		/// <summary>
		/// Determines if a node is a BusinessProcessDiagram transactional sub-process
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>True if the node is a transactional sub process, False otherwise</returns>
		private static bool IsTransactionalSubProcess(FlowNode node)
		{
			return node is SubProcess && ((SubProcess)node).IsTransaction;
		}

		/// <summary>
		/// Determines if a node is designated by an attached event as a task node for compensation
		/// </summary>
		/// <param name="node">Node to export</param>
		/// <returns>True if the node is a task node for compensation, False otherwise</returns>
		private static bool IsForCompensation(FlowNode node)
		{
			Activity activity = node as Activity; 
			if (activity != null)
			{
				foreach (Connector connector in activity.IncomingLinks.OfType<Connector>())
				{
					if (connector.From is IntermediateEvent)
					{
						IntermediateEvent attachedEvent = (IntermediateEvent)connector.From;
						if (attachedEvent.IsAttached && attachedEvent.Trigger == FlowEventTrigger.Compensate)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Exports the event deploy type of a BusinessProcessDiagram into Deploy
		/// </summary>
		/// <param name="type">FlowEventTrigger to export</param>
		/// <returns>deploy event type</returns>
		private static string GetEventDeployType(FlowEventTrigger type)
		{
			// Triggers not listed fall back to "NN".
			switch (type)
			{
				case FlowEventTrigger.Message:
					return FlowEventDeployType.MESSAGE;

				case FlowEventTrigger.Multiple:
					return FlowEventDeployType.MULTIPLE;

				case FlowEventTrigger.Cancel:
					return FlowEventDeployType.CANCEL;

				case FlowEventTrigger.Compensate:
					return FlowEventDeployType.COMPENSATE;

				case FlowEventTrigger.Conditional:
					return FlowEventDeployType.CONDITIONAL;

				case FlowEventTrigger.Error:
					return FlowEventDeployType.ERROR;

				case FlowEventTrigger.Escalation:
					return FlowEventDeployType.ESCALATE;

				case FlowEventTrigger.Link:
					return FlowEventDeployType.LINK;

				case FlowEventTrigger.None:
					return FlowEventDeployType.NONE;
					
				case FlowEventTrigger.Signal:
					return FlowEventDeployType.SIGNAL;

				case FlowEventTrigger.Terminate:
					return FlowEventDeployType.TERMINATE;

				case FlowEventTrigger.Timer:
					return FlowEventDeployType.TIMER;

				default:
					return FlowEventDeployType.NONE;
			}
		}

		/// <summary>
		/// Exports the platform of an application declaration into Deploy
		/// </summary>
		/// <param name="platform">Platform of the declaration to export</param>
		/// <returns>Deploy representation of the platform</returns>
		private static string GetApplicationDeployPlatform(Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ApplicationDeclarationPlatform platform)
		{
			switch(platform)
			{
				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ApplicationDeclarationPlatform.Web:
					return TaskAppDeployPlatform.WEB;

				case Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.ApplicationDeclarationPlatform.SmartDevice:
					return TaskAppDeployPlatform.SD;

				default:
					return TaskAppDeployPlatform.WEB;
			}
		}

		/// <summary>
		/// Gets the <see cref="SubProcess"/> container of an element
		/// </summary>
		/// <param name="element">Element to export</param>
		/// <returns>SubProcess container of the element</returns>
		private static SubProcess GetParentSubProcess(DiagramElement element)
		{
			// Walks up the containers; an attached intermediate event skips the sub-process it is
			// attached to so its parent is the next enclosing sub-process.
			for (CompositeElement container = element.Parent; container != null; container = container.Parent)
			{
				if (container is SubProcess)
				{
					// Return the sub-process which is not the owner of the attached event
					if (element.Parent != container || !(element is IntermediateEvent && ((IntermediateEvent)element).IsAttached))
					{
						return (SubProcess)container;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Exports a SequenceFlowConnector into Deploy
		/// </summary>
		/// <param name="connector">Connector to export</param>
		/// <param name="visitedNodes">Dictionary containing current visited nodes</param>
		/// <param name="process">Deploy process to export to</param>
		private void ExportSequenceFlowConnector(Connector connector, IDictionary visitedNodes, Process process)
		{
			// Both end nodes get a ProcessNet line unless already visited, then one predecessor
			// and one successor line per connector.
			ExportSequenceFlowConnectorProperties(connector, true, visitedNodes, process);
			ExportSequenceFlowConnectorProperties(connector, false, visitedNodes, process);
			ExportSequenceFlowConnectorPredecessorProperties(connector, process);			
			ExportSequenceFlowConnectorSuccessorProperties(connector,process);
		}

		/// <summary>
		/// Exports a SequenceFlowConnector's properties into Deploy for only one of its two nodes
		/// </summary>
		/// <param name="connector">Connector to export</param>
		/// <param name="from">Determines if the properties of the from or the to node are exported</param>
		/// <param name="visitedActivities">Dictionary containing current visited nodes</param>
		/// <param name="process">Deploy process to export to</param>
		private static void ExportSequenceFlowConnectorProperties(Connector connector, bool from, IDictionary visitedActivities, Process process)
		{
			FlowNode node = from ? (FlowNode)connector.From : (FlowNode)connector.To;
			if (visitedActivities.Contains(node))
			{
				return;
			}

			KBModel model = ((KBObjectPart)connector.Part).Model;
			DataLines nodeConnector = new DataLines();
			nodeConnector.Type = DataLineTypes.SEQUENCE_CONNECTOR;
			nodeConnector.Add(SequenceFlowConnectorDeployProperties.DIAGRAM_ID, ((KBObjectPart)connector.Part).KBObject.Id.ToString());
			nodeConnector.Add(SequenceFlowConnectorDeployProperties.NODE_ID, ((DiagramElement)node).Id.ToString());
			nodeConnector.Add(SequenceFlowConnectorDeployProperties.CONDITION_RULE_PROC, GetPropertyDeployValue(model, connector["PWFSeqConnCndRule"]));

			string optRouting = GetPropertyDeployValue(model, node["PWFNetOptType"]);
			// Blank optional routing defaults to "B"; join type is always "O".
			if(optRouting == null || optRouting.Trim() == string.Empty)
			{
				optRouting = "B";
			}
			nodeConnector.Add(SequenceFlowConnectorDeployProperties.OPTIONAL_ROUTING_TYPE, optRouting);
			nodeConnector.Add(SequenceFlowConnectorDeployProperties.JOIN_TYPE, "O");
			
			process.Add(nodeConnector);
			visitedActivities.Add(node, node);
		}

		/// <summary>
		/// Exports a SequenceFlowConnector's predecessor properties into Deploy
		/// </summary>
		/// <param name="connector">Connector to export</param>
		/// <param name="process">Deploy process to export to</param>
		private void ExportSequenceFlowConnectorPredecessorProperties(Connector connector, Process process)
		{
			KBModel model = ((KBObjectPart)connector.Part).Model;
			FlowNode from = (FlowNode)connector.From;
			FlowNode to = (FlowNode)connector.To;
			DataLines dataLines = new DataLines();
			dataLines.Type = DataLineTypes.SEQUENCE_CONNECTOR_PREDECESSOR;
			// The part id is used here, unlike the node lines which use the owning object's id.
			dataLines.Add(SequenceFlowConnectorDeployProperties.DIAGRAM_ID, connector.Part.Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.NODE_ID, ((DiagramElement)to).Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_PROCESS_ID, connector.Part.Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_NODE_ID, ((DiagramElement)from).Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_CONNECTOR_TYPE, GetSequenceFlowConnectorDeployType(connector));
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_LABEL, connector["PWFSeqConnText"].ToString());

			string condProc;
			string condCode = connector["PWFSeqConnCndCode"].ToString();
			// Non-rule gateways take the condition program from the gateway and keep the
			// connector's condition code; otherwise the code is forced to "1" and the condition
			// comes from the connector's rule or program.
			if (from is Gateway && !((Gateway)from).IsRule)
			{
				condProc = GetPropertyDeployValue(model, from["PWFNSCndPrg"]);
			}
			else
			{
				condCode = "1";
				if (connector.GetPropertyValue<string>("PWFSeqConnCndType") == "R")
				{
					condProc = GetPropertyDeployValue(model, connector["PWFSeqConnCndRule"]);
				}
				else
				{
					condProc = GetPropertyDeployValue(model, connector["PWFSeqConnCndPrg"]);
				}
			}
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_CONDITION_CODE, condCode);
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_CONDITION_PROC, condProc);
			dataLines.Add(SequenceFlowConnectorDeployProperties.PREDECESSOR_IS_DEFAULT, GetNewBooleanDeployValue(connector.ConditionType == Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Default));
			process.Add(dataLines);			
		}

		/// <summary>
		/// Exports a SequenceFlowConnector's successor properties into Deploy
		/// </summary>
		/// <param name="connector">Connector to export</param>
		/// <param name="process">Deploy process to export to</param>
		private void ExportSequenceFlowConnectorSuccessorProperties(Connector connector, Process process)
		{
			KBModel model = ((KBObjectPart)connector.Part).Model;
			FlowNode from = (FlowNode)connector.From;
			FlowNode to = (FlowNode)connector.To;
			DataLines dataLines = new DataLines();
			dataLines.Type = DataLineTypes.SEQUENCE_CONNECTOR_SUCCESSOR;
			dataLines.Add(SequenceFlowConnectorDeployProperties.DIAGRAM_ID, connector.Part.Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.NODE_ID, ((DiagramElement)from).Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_PROCESS_ID, connector.Part.Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_NODE_ID, ((DiagramElement)to).Id.ToString());
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_CONNECTOR_TYPE, GetSequenceFlowConnectorDeployType(connector));
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_LABEL, connector["PWFSeqConnText"].ToString());

			string condProc;
			string condCode = connector["PWFSeqConnCndCode"].ToString();
			if (from is Gateway && !((Gateway)from).IsRule)
			{
				condProc = GetPropertyDeployValue(model, from["PWFNSCndPrg"]);
			}
			else
			{
				condCode = "1";
				if (connector.GetPropertyValue<string>("PWFSeqConnCndType") == "R")
				{
					condProc = GetPropertyDeployValue(model, connector["PWFSeqConnCndRule"]);
				}
				else
				{
					condProc = GetPropertyDeployValue(model, connector["PWFSeqConnCndPrg"]);
				}
			}
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_CONDITION_CODE, condCode);
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_CONDITION_PROC, condProc);
			dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_IS_DEFAULT, GetNewBooleanDeployValue(connector.ConditionType == Jalnora.Aldanix.Common.Properties.Connector.ConditionType_Enum.Default));
			process.Add(dataLines);			
		}

		/// <summary>
		/// Export the Relevant Data Mappings of a SubProcess node into Deploy
		/// </summary>
		/// <param name="subProcess">SubProcess node to export</param>
		/// <param name="process">Deploy process to export to</param>
		private void ExportSubProcessRelevantDataMappings(SubProcess subProcess, Process process)
		{
			// Only reusable sub-processes resolving to a diagram in the design model get mappings.
			// A connector with no mappings of its own inherits the sub-process parameter mappings.
			ApplicationDeclaration app = subProcess.Process;
			if (app != null && app.ApplicationReference != null)
			{
				BusinessProcessDiagramObject b = KBObject.Get(subProcess.KBModel.GetDesignModel(), app.ApplicationReference.EntityKey) as BusinessProcessDiagramObject;
				if (b != null)
				{
					RelevantDataCollectionPart relDataPart = b.RelevantDataPart;
					DataMappingList mainMapping = new DataMappingList(app.ParameterMappings);
					string diagramId = ((KBObjectPart)subProcess.Part).KBObject.Id.ToString();
					foreach (IDiagramLink link in subProcess.IncomingLinks)
					{
						// The cast assumes every incoming link is a Connector.
						Connector connector = (Connector)link;
						if (connector.ConnectorType == ConnectorType.SequenceFlow)
						{
							DataMappingList mapping = connector.GetPropertyValue<DataMappingList>("PWFSeqConnSubProcessMappings");
							if(mapping == null || mapping.Count == 0)
							{
								mapping = mainMapping;
							}

							foreach (DataMapping dataMapping in mapping)
							{
								DataLines dataLines = new DataLines();
								dataLines.Type = DataLineTypes.SEQUENCE_CONNECTOR_RELEVANT_DATA_MAPPING;
								dataLines.Add(SequenceFlowConnectorDeployProperties.DIAGRAM_ID, diagramId);
								dataLines.Add(SequenceFlowConnectorDeployProperties.NODE_ID, connector.From.Id.ToString());
								dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_PROCESS_ID, diagramId);
								dataLines.Add(SequenceFlowConnectorDeployProperties.SUCCESSOR_NODE_ID, connector.To.Id.ToString());
								dataLines.Add(SequenceFlowConnectorDeployProperties.RELEVANT_DATA_ID, dataMapping.RelevantDataName.ToUpper());
								dataLines.Add(SequenceFlowConnectorDeployProperties.MAPPED_OBJECT_NAME, dataMapping.MappedObjectName.ToUpper());
								dataLines.Add(SequenceFlowConnectorDeployProperties.OPTIONAL_ROUTING_TYPE, GetSequenceFlowConnectorDeployType(connector));
								Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData ownerRelData = relDataPart.GetRelevantDataByName(dataMapping.MappedObjectName);
								// The accessor column is omitted when the mapped name is not a
								// relevant data of the called process.
								if (ownerRelData != null)
								{
									dataLines.Add(SequenceFlowConnectorDeployProperties.RELEVANT_DATA_ACCESSOR, GetRelDataParamAccessDeployType(ownerRelData));
								}
								process.Add(dataLines);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Gets the relevant data accessor of a relevant data parameter into deploy representation
		/// </summary>
		/// <param name="relData">Relevant data to export</param>
		/// <returns>Deploy representation of the relevant data accessor</returns>
		private static string GetRelDataParamAccessDeployType(Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData)
		{
			string accessor = relData.GetPropertyValue<string>("PWFAttParamAccess");
			// "in" maps to "I", "out" to "O"; anything else, including null, to "B".
			if (accessor == "in")
			{
				return "I";
			}
			else if (accessor == "out")
			{
				return "O";
			}
			return "B";
		}

		/// <summary>
		/// Gets the connector type of a SequenceFlowConnector into deploy representation
		/// </summary>
		/// <param name="connector">Connector to export</param>
		/// <returns>Deploy representation of the connector</returns>
		private static string GetSequenceFlowConnectorDeployType(Connector connector)
		{
			if (connector.ConnectorType == ConnectorType.SequenceFlow)
			{
				switch (connector.SequenceFlowConnectorType)
				{
					case SequenceFlowConnectorType.ConvergingOrDiverging:
						//If the source node is a Gateway type node, and it has only one outgoing connector and this connector
						//does not have condition, then export the type as fixed instead of conditional.
						if (connector.From is Gateway && connector.From.OutgoingLinksCount == 1 &&
							IsRuleAndProcEmpty(connector, "PWFSeqConnCndType", "PWFSeqConnCndRule", "PWFSeqConnCndPrg"))
						{
							return SequenceFlowConnectorDeployTypes.FIXED;
						}
						return SequenceFlowConnectorDeployTypes.CONDITIONAL;

					case SequenceFlowConnectorType.Fixed:
						return SequenceFlowConnectorDeployTypes.FIXED;

					case SequenceFlowConnectorType.Optional:
						return SequenceFlowConnectorDeployTypes.OPTIONAL;

					default:
						return SequenceFlowConnectorDeployTypes.FIXED;
				}

			}
			else if (connector.ConnectorType == ConnectorType.Association)
			{
				return SequenceFlowConnectorDeployTypes.ASSOCIATION;
			}

			// Neither sequence flow nor association yields null.
			return null;
		}

		/// <summary>
		/// Exports the RelevantData of a BusinessProccesDiagramPart to Deploy
		/// </summary>
		/// <param name="relDataPart">BusinessProcessDiagramPart to export</param>
		/// <param name="process">Deploy process to export to</param>
		private static void ExportRelevantData(RelevantDataCollectionPart relDataPart, Process process)
		{
			DataLines relData;
			foreach (Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData attribute in relDataPart.RelevantDataCollection)
			{
				relData = new DataLines();
				relData.Type = DataLineTypes.RELEVANT_DATA;
				relData.Add(ProcessProperties.ID, ((KBObjectPart)relDataPart).KBObject.Id.ToString());
				relData.Add(RelevantDataDeployProperties.ID, attribute.Name.ToUpper());
				relData.Add(RelevantDataDeployProperties.LENGTH, GetRelevantDataLength(attribute).ToString());
				relData.Add(RelevantDataDeployProperties.TYPE, GetRelevantDataType(attribute));
				relData.Add(RelevantDataDeployProperties.DIMENSION, attribute["PWFAttDim"].ToString());
				process.Add(relData);
			}
		}

		/// <summary>
		/// Gets the length of a BusinessProcess relevant data attribute
		/// </summary>
		/// <param name="relData">Relevant data to export</param>
		/// <returns>Deploy length of the relevant data</returns>
		private static int GetRelevantDataLength(Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData)
		{
			// Dates use length 8 and date-times 14; NCHAR and VARCHAR keep their length but get an
			// empty type in GetRelevantDataType, as do other types.
			if (relData.Type == eDBType.CHARACTER || relData.Type == eDBType.NCHAR ||
			   relData.Type == eDBType.VARCHAR || relData.Type == eDBType.NUMERIC)
			{
				return relData.Length;
			}
			else if(relData.Type == eDBType.DATE)
			{
				return 8;
			}
			else if(relData.Type == eDBType.DATETIME)
			{
				return 14;
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Gets the type of a BusinessProcess relevant data attribute
		/// </summary>
		/// <param name="relData">Relevant data to export</param>
		/// <returns>Deploy type of the relevant data</returns>
		private static string GetRelevantDataType(Jalnora.Aldanix.Common.Parts.RelevantDataCollection.RelevantData relData)
		{
			if (relData.Type == eDBType.CHARACTER)
			{
				return RelevantDataDeployTypes.CHARACTER;
			}
			else if (relData.Type == eDBType.NUMERIC)
			{
				return RelevantDataDeployTypes.NUMERIC;
			}
			else if (relData.Type == eDBType.DATE)
			{
				return RelevantDataDeployTypes.DATE;
			}
			else if (relData.Type == eDBType.DATETIME)
			{
				return RelevantDataDeployTypes.DATE_TIME;
			}
			else if (relData.Type == eDBType.BOOLEAN)
			{
				return RelevantDataDeployTypes.BOOLEAN;
			}
			else
			{
				return string.Empty;
			}
		}

        private string TranslateText(string text)
        {
            string translationType = TargetModel.GetPropertyValue<string>("TranslationType");
            if (translationType == "Static")
            {
                // Static translation falls back to the original text when no translation exists.
                return TranslationCache.GetTranslationFor(TargetModel.KB, text) ?? text;
            }
            else
            {
                return text;
            }
        }

		private static bool IsRuleAndProcEmpty(PropertiesObject propObj, string typeProp, string ruleProp, string procProp)
		{
			string type = propObj.GetPropertyValue(typeProp) as string;
			if (type == "R")
			{
				RuleDeclaration rule = propObj.GetPropertyValue<RuleDeclaration>(ruleProp);
				return (rule == null || rule.Source == null || rule.Source.Trim() == string.Empty);
			}
			else if (type == "P")
			{
				KBObjectReference prc = propObj.GetPropertyValue<KBObjectReference>(procProp);
				return (prc == null || prc.EntityKey == EntityKey.Empty);
			}
			// Types other than "R" or "P" count as not empty, so such a connector stays
			// conditional.
			return false;
		}
	}
}
