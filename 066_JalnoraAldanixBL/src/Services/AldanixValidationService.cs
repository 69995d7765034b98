/*
 * Checks a business process diagram and gathers every finding into a ValidationReport instead of
 * throwing. Validate builds a rule validator for the diagram and puts it, the validation type and
 * the report into a ValidationContext that every helper receives. It then walks the document in a
 * fixed order: the root node set and each pool, then every event, activity, gateway, connector and
 * lane. Checks on rules, procedures and application declarations run only for the Save type, while
 * structural and connection checks run for every type. Allowed connections are fixed sets of
 * (source type, target type) pairs matched by exact runtime type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Location;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.BL.CodeGen;
using Jalnora.Aldanix.BL.Resources;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;
using Jalnora.Aldanix.Common.Properties;
using Jalnora.Aldanix.Common.Services;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Parser;
using Jalnora.Udm.Framework;
using Activity = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Activity;
using Connector = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector;
using Task = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task;
using SubProcess = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.SubProcess;
using Gateway = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Gateway;

namespace Jalnora.Aldanix.BL.Services
{
	/// <summary>
	/// Stateless apart from the two static connection tables, so one instance can serve any number
	/// of Validate calls; all per-run state lives in the ValidationContext built inside Validate.
	/// </summary>
	[Guid("14399CE7-5073-4b9d-81D8-8A81B65B114E")]
	internal class AldanixValidationService : AbstractService, IAldanixValidationService
	{
		#region IAldanixValidationService Members

		/// <summary>
		/// Each call makes a new validator whose resolver is bound to this diagram, so names inside
		/// rules are resolved against the diagram being checked. Validate calls this once per run
		/// and shares the result through the context.
		/// </summary>
		public IRuleValidator CreateBusinessRuleValidator(BusinessProcessDiagramObject diagram)
		{
			IParserDataResolver resolver = new BaseParserDataResolver(diagram);
			return new RuleValidator(resolver);
		}

		/// <summary>
		/// Only a null diagram throws; every other problem becomes a message, and the report is
		/// returned even when it holds none. Messages appear in the order the loops below run, so
		/// reordering the loops changes the report order.
		/// </summary>
		public ValidationReport Validate(BusinessProcessDiagramObject diagram, AldanixValidationType type)
		{
			if (diagram == null)
				throw new ArgumentNullException("diagram");

			// The cache lives only for this call; the using block disposes it when the report is
			// returned or an exception escapes.
			using(var cache = new ScopedModelObjectCache(CacheOptions.LimitSize(500)))
			{
				IRuleValidator validator = CreateBusinessRuleValidator(diagram);
				ValidationReport report = new ValidationReport(diagram);
				ValidationContext context = new ValidationContext(validator, type, report);

				var document = diagram.DiagramPart.Document;

				// An empty diagram is reported only when saving, and only as a warning; the checks
				// below still run and simply find nothing.
				if (context.Type == AldanixValidationType.Save && !diagram.DiagramPart.Document.GetElements<FlowNode>().Any())
				{
					context.Report.Messages.Add(CreateMessage(ValidationMessages.BusinessProcessCannotBeEmpty, MessageLevel.Warning, diagram.DiagramPart));
				}
				// The root set and each pool pass false, so several None start events there are
				// reported at Info level; only embedded subprocesses raise this to Warning.
				ValidateFlowNodeSet(diagram.DiagramPart.BPDiagramDocument, false, context);

				foreach(var pool in document.GetElements<Pool>())
				{
					ValidateFlowNodeSet(pool, false, context);
				}

				foreach(FlowEvent evt in document.GetElements<FlowEvent>())
				{
					ValidateFlowEvent(evt, context);
				}

				// Activities include subprocesses, and embedded ones run their own node-set check
				// from ValidateSubProcess, so nested sets are checked here rather than by the root
				// or pool passes.
				foreach(Activity activity in document.GetElements<Activity>())
				{
					ValidateActivity(activity, context);
				}

				foreach(Gateway gateway in document.GetElements<Gateway>())
				{
					ValidateGateway(gateway, context);
				}

				// ValidateConnector reports a missing source or target before any type check, so
				// the later steps can dereference both ends.
				foreach (Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector connector in document.GetElements<Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Connector>())
				{
					ValidateConnector(connector, context);
				}

				foreach(var lane in document.GetElements<Lane>())
				{
					// Short-circuit evaluation means GetTopLevelSwimLane is only called on lanes
					// that have a parent; a lane whose outermost swimlane is not a Pool is
					// reported too.
					if(lane.Parent == null || lane.GetTopLevelSwimLane() is Pool == false)
					{
						report.Messages.Add(CreateMessage(ValidationMessages.LaneMustBeInsideAPool, lane));
					}
				}

				return report;
			}
		}

		/// <summary>
		/// Only intermediate events have checks here; start and end events are checked for
		/// connections in ValidateFlowNodeSet.
		/// </summary>
		private void ValidateFlowEvent(FlowEvent evt, ValidationContext context)
		{
			if(evt is IntermediateEvent)
			{
				ValidateIntermediateEvent((IntermediateEvent)evt, context);
			}
		}

		/// <summary>
		/// Placement rules differ by trigger. An attached event may use Timer, Cancel, Conditional,
		/// Error, Escalation, Compensation or Signal; a free one may use Timer, Cancel,
		/// Conditional, Error, Link or None. For example, an attached Link event yields the
		/// cannot-be-attached message naming Link, and a free Signal event yields the
		/// must-be-attached message naming Signal.
		/// </summary>
		private void ValidateIntermediateEvent(IntermediateEvent evt, ValidationContext context)
		{
			ValidationReport report = context.Report;
			if(evt.IsAttached)
			{
				if(evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Cancel &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Conditional &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Error &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Escalation &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Compensation &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Signal)
				{
					report.Messages.Add(CreateMessage(
						ValidationMessages.FormatIntermediateEventTriggerCannotBeAttached(Enum.GetName(typeof(Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger), evt.Trigger)), evt));
				}
				// An attached event with no outgoing sequence flow gets only an Info message, and
				// Compensation events are exempt because they need none.
				if(evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Compensation &&
					GetSequenceFlowConnectorsCount(evt, false) == 0)
				{
					report.Messages.Add(CreateMessage(ValidationMessages.AttachedEventDoesNotHaveOutgoingConnector,
						MessageLevel.Info, evt));
				}
			}
			else
			{
				if(evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Cancel &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Conditional &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Error &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link &&
					evt.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.None)
				{
					report.Messages.Add(CreateMessage(
						ValidationMessages.FormatIntermediateEventTriggerMustBeAttached(Enum.GetName(typeof(Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger), evt.Trigger)), evt));
				}
			}

			// After the placement checks, the Timer and Conditional triggers have their expression
			// checked. Property value "R" selects a business rule; any other value selects a
			// procedure reference. The timer passes isConditional false, so its procedure's last
			// parameter must be CHARACTER of length 10; the conditional passes true, which
			// requires length 4.
			switch(evt.Trigger)
			{
				case Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer:
					if(((PropertiesObject)evt).GetPropertyValue<string>("PWFEventTimerLapseExprType") == "R")
						ValidateBusinessRule(evt, "PWFEventTimerLapseExprRuleTxt", "PWFEventTimerLapseExprRule", true, context);
					else
						ValidateCustomWFProc(evt, "PWFEventTimerLapseExprApp", false, true, context);
					break;

				case Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Conditional:
					if (((PropertiesObject)evt).GetPropertyValue<string>("PWFEventCndType") == "R")
						ValidateBusinessRule(evt, "PWFEventCndRuleTxt", "PWFEventCndRule", true, context);
					else
						ValidateCustomWFProc(evt, "PWFEventCndApp", true, true, context);
					break;
			}
		}

		private void ValidateActivity(Activity activity, ValidationContext context)
		{
			// Loop values "S" and "M" each pick either a rule or a procedure check, using the same
			// "R" switch as events; any other loop value skips loop checks entirely.
			string loopType = ((PropertiesObject)activity).GetPropertyValue<string>("PWFTaskLopType");
			if(loopType == "S")
			{
				if(((PropertiesObject)activity).GetPropertyValue<string>("PWFTaskLopCndType") == "R")
					ValidateBusinessRule(activity, "PWFTaskLopRuleTxt", "PWFTaskLopRule", true, context);
				else
					ValidateCustomWFProc(activity, "PWFTaskLopApp", true, true, context);
			}
			else if(loopType == "M")
			{
				if(((PropertiesObject)activity).GetPropertyValue<string>("PWFTaskMIExprType") == "R")
					ValidateBusinessRule(activity, "PWFTaskMIRuleTxt", "PWFTaskMIRule", true, context);
				else
					ValidateCustomWFProc(activity, "PWFTaskMIApp", false, true, context);
			}

			// Dispatch is by runtime type, and the loop checks above apply to both tasks and
			// subprocesses before the type-specific ones.
			if(activity is Common.Parts.BusinessProcessDiagram.Task)
				ValidateTask((Common.Parts.BusinessProcessDiagram.Task)activity, context);
			else if(activity is SubProcess)
				ValidateSubProcess((SubProcess)activity, context);
		}

		/// <summary>
		/// The subject rule passes warnEmpty false, so an empty subject is accepted silently and
		/// only a rule that fails to parse is reported.
		/// </summary>
		private void ValidateTask(Common.Parts.BusinessProcessDiagram.Task task, ValidationContext context)
		{
			ValidateBusinessRule(task, "PWFTaskSbjRuleTxt", "PWFTaskSbjRule", false, context);

			switch(task.TaskType)
			{
				// Human tasks have three application declarations and script tasks one; all pass
				// warnNull false, so a missing application is not reported, only a bad mapping.
				// Other task types get no declaration checks.
				case Common.Properties.Task.Type_Enum.Human:
					ValidateApplicationDeclaration(task, "PWFTaskHTMLAppTxt", "PWFTaskHTMLApp", false, context);
					ValidateApplicationDeclaration(task, "PWFTaskCnsHTMLAppTxt", "PWFTaskCnsHTMLApp", false, context);
					ValidateApplicationDeclaration(task, "PWFTaskPreHTMLAppTxt", "PWFTaskPreHTMLApp", false, context);
					break;

				case Common.Properties.Task.Type_Enum.Script:
					ValidateApplicationDeclaration(task, "PWFTaskBatchPrcTxt", "PWFTaskBatchPrc", false, context);
					break;
			}
		}

		private void ValidateSubProcess(SubProcess subProcess, ValidationContext context)
		{
			// Embedded subprocesses are checked as a node set of their own; every other kind must
			// reference an application, checked like a task declaration but with warnNull true.
			if(subProcess.SubProcessType == Common.Properties.SubProcess.Type_Enum.Embedded)
			{
				if(subProcess.GetChildren().Any(c => c is SwimLane))
					context.Report.Messages.Add(CreateMessage(ValidationMessages.EmbeddedSubProcessCannotContainSwimlanes,
						MessageLevel.Warning, subProcess));

				// Passing true makes several None start events inside the subprocess a Warning
				// instead of the Info used for the root and pools.
				ValidateFlowNodeSet(subProcess, true, context);

				if(context.Type == AldanixValidationType.Save && !subProcess.GetFlowNodes().Any())
					context.Report.Messages.Add(CreateMessage(ValidationMessages.EmbeddedSubProcessCannotBeEmpty, MessageLevel.Warning, subProcess));

				// Each non-None start event inside an embedded subprocess gets its own message, so
				// three timer starts produce three messages.
				foreach(StartEvent evt in subProcess.GetFlowNodes().OfType<StartEvent>().Where(e =>
					e.Trigger != Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.None))
					context.Report.Messages.Add(CreateMessage(ValidationMessages.EmbeddedSubProcessCanOnlyHaveNoneStartEvent, evt));
			}
			else
			{
				ValidateApplicationDeclaration(subProcess, "PWFTaskSubprocessTxt", "PWFTaskSubprocess", true, context);
			}
		}

		private void ValidateGateway(Gateway gateway, ValidationContext context)
		{
			// Only Exclusive or Inclusive gateways whose condition property resolves to a
			// Procedure are checked, so other gateways never reach the signature check.
			if(IsLegacyConditionGateway(gateway))
			{
				// Legacy support for CndPrg property
				ValidateCustomWFProc(gateway, "PWFNSCndPrg", true, false, context);
			}
		}

		/// <summary>
		/// A connector missing its source is reported once, without checking its target. When both
		/// ends exist, only sequence and message connectors are checked further; associations and
		/// other kinds pass.
		/// </summary>
		private void ValidateConnector(Connector connector, ValidationContext context)
		{
			if (connector.From != null)
			{
				if (connector.To != null)
				{
					if (connector.ConnectorType == ConnectorType.Sequence)
					{
						ValidateSequenceFlowConnector(connector, context);
					}
					else if (connector.ConnectorType == ConnectorType.Message)
					{
						ValidateMessageFlowConnector(connector, context);
					}
				}
				else
				{
					context.Report.Messages.Add(CreateMessage(ValidationMessages.ConnectorDisconnectedTarget, connector));
				}
			}
			else
			{
				context.Report.Messages.Add(CreateMessage(ValidationMessages.ConnectorDisconnectedSource, connector));
			}
		}

		private void ValidateSequenceFlowConnector(Connector connector, ValidationContext context)
		{
			ValidationReport report = context.Report;
			// Matching uses exact runtime types, so the pair must be listed as-is; for example
			// Task to StartEvent is absent and stops here with one message.
			if (!s_ValidSequenceFlowConnections.Contains(new ValidConnection(connector.From.GetType(), connector.To.GetType())))
			{
				report.Messages.Add(CreateMessage(ValidationMessages.InvalidSequenceFlowConnection, connector));
				return;
			}
			// A self-loop passes only when the node's type derives from Activity. A gateway wired
			// to itself matches the Gateway to Gateway pair above but is rejected here.
			if (connector.From == connector.To && !connector.From.GetType().IsSubclassOf(typeof(Activity)))
			{
				report.Messages.Add(CreateMessage(ValidationMessages.InvalidSequenceFlowConnection, connector));
				return;
			}

			// Both ends must belong to the same process. Two different pools get the cross-pool
			// message; any other difference, such as a pool and a subprocess, gets the
			// cross-subprocess message, and never both.
			CompositeElement fromProcess = ((FlowNode)connector.From).GetProcess();
			CompositeElement toProcess = ((FlowNode)connector.To).GetProcess();
			if (fromProcess is Pool && toProcess is Pool && fromProcess != toProcess)
			{
				report.Messages.Add(CreateMessage(ValidationMessages.SequenceFlowConnectorCannotCrossPool, connector));
			}
			else if (fromProcess != toProcess)
			{
				report.Messages.Add(CreateMessage(ValidationMessages.SequenceFlowConnectorCannotCrossSubProcess, connector));
			}

			// Conditional connectors leaving a legacy gateway are skipped, because the gateway's
			// own procedure holds the condition. For the rest, an empty condition is reported only
			// when a condition type is set and the source has more than one outgoing link. For
			// example, a gateway with three conditional branches and an empty rule gets an Info
			// message; a single outgoing branch gets none.
			if (connector.SequenceFlowConnectorType == SequenceFlowConnectorType.Conditional 	&&
				(!(connector.From is Gateway) || !IsLegacyConditionGateway(connector.From as Gateway)))
			{
				bool warnNull = connector.ConditionType != Common.Properties.Connector.ConditionType_Enum.None &&
					connector.From.OutgoingLinksCount > 1;

				if (connector.ConditionType == Common.Properties.Connector.ConditionType_Enum.ProgramConditional)
					ValidateCustomWFProc(connector, "PWFSeqConnCndPrg", true, warnNull, context);
				else
					ValidateBusinessRule(connector, "PWFSeqConnCndRuleTxt", "PWFSeqConnCndRule", warnNull, context);
			}
			else if(connector.SequenceFlowConnectorType == SequenceFlowConnectorType.HumanTaskSerial &&
				(!(connector.From is Task) || ((Task)connector.From).TaskType != Common.Properties.Task.Type_Enum.Human))
			{
				report.Messages.Add(CreateMessage(ValidationMessages.EmptyRule, connector));
			}
		}

		private void ValidateMessageFlowConnector(Connector connector, ValidationContext context)
		{
			ValidationReport report = context.Report;

			// The same exact-type matching applies against the message table, which holds no
			// Gateway pair at all.
			if (!s_ValidMessageConnections.Contains(new ValidConnection(connector.From.GetType(), connector.To.GetType())))
			{
				report.Messages.Add(CreateMessage(ValidationMessages.InvalidSequenceFlowConnection, connector));
				return;
			}
			if (connector.From == connector.To)
			{
				report.Messages.Add(CreateMessage(ValidationMessages.InvalidSequenceFlowConnection, connector));
				return;
			}
			// Two distinct pools are accepted at once, with no Root comparison.
			if (connector.From != connector.To && connector.From is Pool && connector.To is Pool)
			{
				//Connectors are always in different Pools
				return;
			}
			// Elements sharing the same Root composite are reported, since a message flow must
			// join elements under different roots.
			CompositeElement fromProcess = connector.From.Root;
			CompositeElement toProcess = connector.To.Root;
			if (fromProcess == toProcess)
			{
				report.Messages.Add(CreateMessage(ValidationMessages.MessageFlowConnectorMustConnectElementsInDifferentPools,
					connector));
			}
		}

		/// <summary>
		/// Runs only for Save. A StringRuleDeclaration returns before parsing and is never
		/// reported. A failed parse adds one positioned warning naming the property, then each
		/// parser message as a tab-indented warning with no position. A rule that parses but is
		/// empty is reported at Info level only when warnEmpty is set.
		/// </summary>
		private void ValidateBusinessRule(DiagramElement element, string descPropName, string propName, bool warnEmpty, ValidationContext context)
		{
			if (context.Type != AldanixValidationType.Save)
				return;

			// The description is read before the rule is inspected, because every message below
			// names the property by its description.
			string propDescription = ((PropertiesObject)element).GetPropertyDescriptor(descPropName).Description;

			RuleDeclaration rule = ((PropertiesObject)element).GetPropertyValue<RuleDeclaration>(propName);
			if(rule is StringRuleDeclaration)
				return;
			bool isEmpty;
			OutputMessages messages;

			if (!context.RuleValidator.Validate(rule, out isEmpty, out messages))
			{
				context.Report.Messages.Add(CreateMessage(ValidationMessages.FormatValidationFailedForRule(propDescription), MessageLevel.Warning, element));
				foreach (var message in messages)
					context.Report.Messages.Add(new OutputError(
						"\t" + message.Text, MessageLevel.Warning));
			}
			else if (warnEmpty && isEmpty)
				context.Report.Messages.Add(CreateMessage(
					String.Format(ValidationMessages.EmptyRule, propDescription), MessageLevel.Info, element));
		}

		/// <summary>
		/// Runs only for Save. A missing reference, or one that does not resolve to a Procedure,
		/// gives null and an Info message only when warnNull is set.
		/// </summary>
		private void ValidateCustomWFProc(DiagramElement element, string propName, bool isConditional,
			bool warnNull, ValidationContext context)
		{
			if (context.Type != AldanixValidationType.Save)
				return;

			string propDescription = ((PropertiesObject)element).GetPropertyDescriptor(propName).Description;

			Procedure p = GetKBObjectFromRef<Procedure>(element, propName);
			if (p != null)
			{
				bool sigOk;

				sigOk = false;
				// The first signature that passes stops the search. To pass, it needs exactly four
				// parameters: three external-object variables named WorkflowProcessDefinition,
				// WorkflowProcessInstance and WorkflowWorkitem, then a CHARACTER whose length is 4
				// for conditions or 10 otherwise.
				foreach(Signature sig in p.Rules.Signatures)
				{
					if(sig.ParametersCount == 4)
					{
						List<Parameter> parms = new List<Parameter>(sig.Parameters);
						if(CheckParameterExoType(parms[0], "WorkflowProcessDefinition") &&
							CheckParameterExoType(parms[1], "WorkflowProcessInstance") &&
							CheckParameterExoType(parms[2], "WorkflowWorkitem"))
						{
							if((isConditional && parms[3].Object.Type == eDBType.CHARACTER && parms[3].Object.Length == 4) ||
								(!isConditional && parms[3].Object.Type == eDBType.CHARACTER && parms[3].Object.Length == 10))
							{
								sigOk = true;
								break;
							}
						}
					}
				}

				// With no matching signature, a positioned header names the property and is
				// followed by one tab-indented detail line. For example, a condition procedure
				// whose fourth parameter is CHARACTER(10) gets ConditionProcHasInvalidSignature.
				if(!sigOk)
				{
					context.Report.Messages.Add(CreateMessage(ValidationMessages.FormatValidationFailedForAppDecl(propDescription), element));
					if(isConditional)
						context.Report.Messages.Add(new OutputError("\t" + ValidationMessages.ConditionProcHasInvalidSignature, MessageLevel.Warning));
					else
						context.Report.Messages.Add(new OutputError("\t" + ValidationMessages.NumericalProcHasInvalidSignature, MessageLevel.Warning));
				}
			}
			else if (warnNull)
				context.Report.Messages.Add(CreateMessage(
					ValidationMessages.FormatEmptyApplicationDeclaration(propDescription), MessageLevel.Info, element));
		}

		/// <summary>
		/// Runs only for Save. The application resolves only when the declaration, its reference
		/// and the element's Model property are all present. Otherwise warnNull decides whether a
		/// missing application is reported.
		/// </summary>
		private void ValidateApplicationDeclaration(DiagramElement element, string descPropName, string propName, bool warnNull, ValidationContext context)
		{
			if (context.Type != AldanixValidationType.Save)
				return;

			string propDescription = ((PropertiesObject)element).GetPropertyDescriptor(descPropName).Description;

			KBObject app = null;
			ApplicationDeclaration declaration = ((PropertiesObject)element).GetPropertyValue<ApplicationDeclaration>(propName);

			if (declaration != null && declaration.ApplicationReference != null)
			{
				KBModel model = ((PropertiesObject)element).GetPropertyValue<KBModel>("Model");
				if (model != null)
					app = KBObject.Get(model, declaration.ApplicationReference.EntityKey);
			}
			
			if (app != null)
			{
				// An application with no parameters skips mapping checks altogether, even if the
				// declaration still holds mappings.
				List<Parameter> parameters = GetAppParameters(app);
				if (parameters.Count > 0)
				{
					List<DataMapping> mappings = new List<DataMapping>(
						declaration.ParameterMappings);

					// Mappings are paired with parameters by index, so their order must match the
					// parameter order. A count mismatch, such as three parameters and two
					// mappings, gives one Info message with WrongNumberOfMappings appended and no
					// per-mapping detail.
					if (parameters.Count == mappings.Count)
					{
						List<string> errorList = new List<string>();
						for(int i = 0; i < parameters.Count; i++)
						{
							string msg = ValidateParameterMapping(parameters[i], mappings[i], context.Diagram.RelevantDataPart);
							if(msg != null)
								errorList.Add("\t" + msg);
						}

						// Errors are collected first, so one header appears above all detail lines
						// instead of a header per bad mapping.
						if(errorList.Count > 0)
						{
							context.Report.Messages.Add(
								CreateMessage(ValidationMessages.FormatValidationFailedForAppDecl(propDescription), element));
							foreach(string error in errorList)
								context.Report.Messages.Add(new OutputError(error, MessageLevel.Warning));
						}
					}
					else
						context.Report.Messages.Add(
							CreateMessage(ValidationMessages.FormatValidationFailedForAppDecl(propDescription) + " " + ValidationMessages.WrongNumberOfMappings,
							MessageLevel.Info, element));
				}
			}
			else if (warnNull)
				context.Report.Messages.Add(CreateMessage(
					ValidationMessages.FormatEmptyApplicationDeclaration(propDescription),
					context.Type == AldanixValidationType.Compile ? MessageLevel.Info : MessageLevel.Warning, element));
		}

		/// <summary>
		/// Only start events with the None trigger count toward the single-start rule, so timer or
		/// message starts never clash. adHocSet is true when any node in the set carries the ad hoc
		/// flag.
		/// </summary>
		private void ValidateFlowNodeSet(IFlowNodeSet nodeSet, bool errorOnMultipleStarts, ValidationContext context)
		{
			IEnumerable<FlowNode> children = nodeSet.GetFlowNodes();
			List<StartEvent> starts =
				children.Where(n => n is StartEvent && ((StartEvent) n).Trigger == Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.None).Select(
					n => (StartEvent) n).ToList();

			// ad-hoc flag
			bool adHocSet = children.Any(n => n.GetPropertyValue<bool>("PWFTaskAdHoc"));

			// Multiple starts
			if (starts.Count > 1)
			{
				// One message covers all the offending starts; it is positioned on the diagram
				// part and lists every such start as an element.
				MessageLevel level = errorOnMultipleStarts ? MessageLevel.Warning : MessageLevel.Info;
				context.Report.Messages.Add(
					CreateMessage(ValidationMessages.OnlyOneStartNoneEventIsAllowed, level, context.Diagram.DiagramPart, starts.Cast<DiagramElement>()));
			}
			foreach (FlowNode node in children)
			{
				if (node is Activity)
				{
					// A compensation activity must be a script Task, and that message is added
					// even when its connections are fine. It may then have at most one incoming
					// sequence or non-annotation association link and no outgoing ones. For
					// example, one association from a compensate event passes (1 ≤ 1 and 0 ≤ 0),
					// but adding an outgoing sequence flow makes the outgoing count 1 and reports
					// it.
					if (((Activity)node).IsForCompensation)
					{
						if (!(node is Common.Parts.BusinessProcessDiagram.Task) || ((Common.Parts.BusinessProcessDiagram.Task)node).TaskType != Common.Properties.Task.Type_Enum.Script)
							context.Report.Messages.Add(CreateMessage(
								ValidationMessages.OnlyScriptTasksSupportedForCompensation, node));
						if (node.IncomingLinks.OfType<Connector>().Count(c =>
							(c.ConnectorType == ConnectorType.Association &&
							!(c.From is TextAnnotation)) || (c.ConnectorType == ConnectorType.Sequence)) <= 1 &&
							node.OutgoingLinks.OfType<Connector>().Count(c =>
							(c.ConnectorType == ConnectorType.Association &&
							!(c.To is TextAnnotation)) || (c.ConnectorType == ConnectorType.Sequence)) <= 0)
						{
							continue;
						}
						context.Report.Messages.Add(CreateMessage(
							ValidationMessages.CompensationActivityCanOnlyBeConnectedToACompensateEvent, node));
					}
					else if (!(adHocSet && node.GetPropertyValue<bool>("PWFTaskAHSel")) &&
						(GetSequenceFlowConnectorsCount(node, true) == 0 || GetSequenceFlowConnectorsCount(node, false) == 0))
					{
						// The connection rule applies only if the set has at least one start or
						// end event, so a set holding only tasks gets no connection messages for
						// them.
						if (children.Count(n => n is StartEvent || n is EndEvent) > 0)
							context.Report.Messages.Add(CreateMessage(ValidationMessages.ActivityMustBeConnected, node));
					}
				}
				else if (node is StartEvent && GetSequenceFlowConnectorsCount(node, false) == 0)
					context.Report.Messages.Add(CreateMessage(ValidationMessages.StartEventMustBeConnected, node));
				else if (node is EndEvent && GetSequenceFlowConnectorsCount(node, true) == 0)
					context.Report.Messages.Add(CreateMessage(ValidationMessages.EndEventMustBeConnected, node));
				else if(node is IntermediateEvent)
				{
					IntermediateEvent evt = (IntermediateEvent) node;
					// A link event needs a partner in the same set with the opposite throw/catch
					// role and a name equal under an invariant, case-insensitive comparison, so a
					// throw "A" pairs with a catch "a".
					if(evt.Trigger == Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link)
					{
						if(!children.OfType<IntermediateEvent>().Any(e => e.Trigger == Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Link &&
							e.IsThrow != evt.IsThrow && string.Equals(e.Name, evt.Name, StringComparison.InvariantCultureIgnoreCase)))
						{
							if(evt.IsThrow)
								context.Report.Messages.Add(CreateMessage(
									ValidationMessages.FormatThrowLinkEventMustHaveACorrespondingCatch(evt.Name), evt));
							else
								context.Report.Messages.Add(CreateMessage(
									ValidationMessages.FormatCatchLinkEventMustHaveACorrespondingThrow(evt.Name), evt));
						}
						// A throw link must have exactly one incoming and no outgoing sequence
						// flow; a catch link must have the reverse.
						if(evt.IsThrow)
						{
							if(GetSequenceFlowConnectorsCount(evt, true) != 1 || GetSequenceFlowConnectorsCount(evt, false) != 0)
								context.Report.Messages.Add(CreateMessage(ValidationMessages.ThrowLinkEventMustHaveOnlyOneIncomingConnector, evt));	
						}
						else if(GetSequenceFlowConnectorsCount(evt, true) != 0 || GetSequenceFlowConnectorsCount(evt, false) != 1)
						{
							context.Report.Messages.Add(CreateMessage(ValidationMessages.CatchLinkEventMustHaveOnlyOneOutgoingConnector, evt));
						}
					}
					else if(GetSequenceFlowConnectorsCount(evt, true) != 1 || GetSequenceFlowConnectorsCount(evt, false) != 1)
					{
						context.Report.Messages.Add(CreateMessage(ValidationMessages.IntermediateEventMustBeConnected, evt));
					}
				}
				else if(node is Gateway)
				{
					// A gateway needs at least one sequence flow in each direction; the number of
					// branches is not checked here.
					if (GetSequenceFlowConnectorsCount(node, true) == 0 || GetSequenceFlowConnectorsCount(node, false) == 0)
						context.Report.Messages.Add(CreateMessage(ValidationMessages.GatewayMustBeConnected, node));
				}
			}
		}

		/// <summary>
		/// Only links that are Connector instances of the Sequence kind are counted; message flows
		/// and associations never count.
		/// </summary>
		private int GetSequenceFlowConnectorsCount(FlowNode node, bool incoming)
		{
			IEnumerable<Connector> links = (incoming) ? node.IncomingLinks.OfType<Connector>() : node.OutgoingLinks.OfType<Connector>();
			return links.Count(c => c.ConnectorType == ConnectorType.Sequence);
		}

		/// <summary>
		/// A Transaction yields one input parameter per primary-key attribute, in key order. Any
		/// other callable uses its workflow signature, or nothing when there is none. A diagram
		/// yields each relevant data item marked as a parameter, with access "out" becoming Output,
		/// "in_out" InputOutput and any other value Input. Any other object gives an empty list,
		/// which makes the caller skip mapping checks.
		/// </summary>
		private List<Parameter> GetAppParameters(KBObject app)
		{
			List<Parameter> list = new List<Parameter>();
			if (app is ICallableObject)
			{
				if (app is Transaction)
				{
					foreach (CaldaTro.Common.Parts.TransactionAttribute att in ((Transaction)app).Structure.Root.PrimaryKey)
						list.Add(new Parameter(att.Attribute, true, CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.Input));
				}
				else
				{
					Signature sig = CodeGenHelper.GetWorkflowSignature((ICallableObject)app);
					if(sig != null)
						list.AddRange(sig.Parameters);
				}
			}
			else if (app is BusinessProcessDiagramObject)
			{
				foreach (RelevantData data in ((BusinessProcessDiagramObject)app).RelevantDataPart.RelevantDataCollection)
				{
					if (((PropertiesObject)data).GetPropertyValue<bool>("PWFAttIsParameter"))
					{
						CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess access = CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.Input;
						string accessValue = ((PropertiesObject)data).GetPropertyValue<string>("PWFAttParamAccess");
						if (accessValue == "out")
							access = CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.Output;
						else if (accessValue == "in_out")
							access = CaldaTro.Common.CustomTypes.RuleDefinition.ParameterAccess.InputOutput;
						list.Add(new Parameter(data, false, access));
					}
				}
			}
			return list;
		}

		/// <summary>
		/// Returns null when the mapping is acceptable, otherwise the one message text to list. The
		/// mapped name must equal the parameter name ignoring case, and the relevant data must
		/// exist by name. Types are compared only when the parameter has an object; a CHARACTER
		/// parameter mapped to data of another type ends with "(CHARACTER,&lt;data type name&gt;)".
		/// </summary>
		private string ValidateParameterMapping(Parameter parameter, DataMapping mapping, RelevantDataCollectionPart relDataColl)
		{
			if (string.Equals(parameter.Name, mapping.MappedObjectName, StringComparison.InvariantCultureIgnoreCase))
			{
				RelevantData data = relDataColl.GetRelevantDataByName(mapping.RelevantDataName);
				if(data != null)
				{
					if (parameter.Object != null)
					{
						if (data.Type != parameter.Object.Type)
							return ValidationMessages.FormatTypeMismatchInMapping(parameter.Name, data.Name) + "(" +
									Enum.GetName(typeof (eDBType), parameter.Object.Type) + "," + Enum.GetName(typeof (eDBType), data.Type) + ")";
					}
				}
				else
				{
					return ValidationMessages.FormatUndefinedMappedRelevantData(mapping.RelevantDataName, parameter.Name);
				}
			}
			else
			{
				return ValidationMessages.FormatParameterNotMapped(parameter.Name);
			}
			return null;		
		}

		/// <summary>
		/// Also used by the sequence-flow check to skip conditional connectors that leave such a
		/// gateway.
		/// </summary>
		private static bool IsLegacyConditionGateway(Gateway gateway)
		{
			return (gateway.GatewayType == Common.Properties.Gateway.Type_Enum.Exclusive || gateway.GatewayType == Common.Properties.Gateway.Type_Enum.Inclusive) &&
				GetKBObjectFromRef<Procedure>(gateway, "PWFNSCndPrg") != null;
		}

		/// <summary>
		/// True only for a Variable of external-object type whose external object's name matches
		/// exoName exactly, with case-sensitive ordinal comparison.
		/// </summary>
		private static bool CheckParameterExoType(Parameter param, string exoName)
		{
			Variable variable = param.Object as Variable;
			if (variable != null && variable.Type == eDBType.GX_EXTERNAL_OBJECT)
			{
				ExternalObject exo = VariablesHelper.GetExternalObject(variable);
				if (exo.Name.Equals(exoName))
					return true;
			}
			return false;
		}

		/// <summary>
		/// Key for the connection tables, so Contains compares type pairs rather than references.
		/// </summary>
		private class ValidConnection
		{
			public ValidConnection(Type from, Type to)
			{
				this.From = from;
				this.To = to;
			}

			public Type From { get; private set; }

			public Type To { get; private set; }

			public override bool Equals(object obj)
			{
				ValidConnection otherObj = obj as ValidConnection;
				if (otherObj == null)
					return false;
				return From.Equals(otherObj.From) && To.Equals(otherObj.To);
			}

			public override int GetHashCode()
			{
				// XOR gives (A,B) and (B,A) the same hash, but Equals still compares each end, so
				// direction matters in lookups.
				return this.From.GetHashCode() ^ this.To.GetHashCode();
			}
		}

		#endregion

		#region Valid connections

		/// <summary>
		/// None of these 24 pairs has an EndEvent as source or a StartEvent as target, and
		/// StartEvent to EndEvent is absent, so a start cannot be wired straight to an end.
		/// </summary>
		private static readonly HashSet<ValidConnection> s_ValidSequenceFlowConnections =
			new HashSet<ValidConnection>(
				new ValidConnection[]
				{
					// StartEvent
					new ValidConnection(typeof (StartEvent), typeof (IntermediateEvent)),
					new ValidConnection(typeof (StartEvent), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (StartEvent), typeof (SubProcess)),
					new ValidConnection(typeof (StartEvent), typeof (Gateway)),

					// IntermediateEvent
					new ValidConnection(typeof (IntermediateEvent), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (IntermediateEvent), typeof (SubProcess)),
					new ValidConnection(typeof (IntermediateEvent), typeof (IntermediateEvent)),
					new ValidConnection(typeof (IntermediateEvent), typeof (EndEvent)),
					new ValidConnection(typeof (IntermediateEvent), typeof (Gateway)),

					// Task
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (SubProcess)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (IntermediateEvent)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (EndEvent)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (Gateway)),

					// SubProcess
					new ValidConnection(typeof (SubProcess), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (SubProcess), typeof (SubProcess)),
					new ValidConnection(typeof (SubProcess), typeof (IntermediateEvent)),
					new ValidConnection(typeof (SubProcess), typeof (EndEvent)),
					new ValidConnection(typeof (SubProcess), typeof (Gateway)),

					// Gateway
					new ValidConnection(typeof (Gateway), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (Gateway), typeof (SubProcess)),
					new ValidConnection(typeof (Gateway), typeof (IntermediateEvent)),
					new ValidConnection(typeof (Gateway), typeof (EndEvent)),
					new ValidConnection(typeof (Gateway), typeof (Gateway)),
				});

		/// <summary>
		/// These 25 pairs contain no Gateway. EndEvent appears only as a source and StartEvent only
		/// as a target, while Pool may be either end.
		/// </summary>
		private static readonly HashSet<ValidConnection> s_ValidMessageConnections =
			new HashSet<ValidConnection>(
				new ValidConnection[]
				{
					// Pool				
					new ValidConnection(typeof (Pool), typeof (StartEvent)),
					new ValidConnection(typeof (Pool), typeof (IntermediateEvent)),
					new ValidConnection(typeof (Pool), typeof (Pool)),
					new ValidConnection(typeof (Pool), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (Pool), typeof (SubProcess)),					

					// Task
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (StartEvent)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (IntermediateEvent)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (Pool)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (Common.Parts.BusinessProcessDiagram.Task), typeof (SubProcess)),

					// SubProcess
					new ValidConnection(typeof (SubProcess), typeof (StartEvent)),
					new ValidConnection(typeof (SubProcess), typeof (IntermediateEvent)),
					new ValidConnection(typeof (SubProcess), typeof (Pool)),
					new ValidConnection(typeof (SubProcess), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (SubProcess), typeof (SubProcess)),

					// IntermediateEvent
					new ValidConnection(typeof (IntermediateEvent), typeof (StartEvent)),
					new ValidConnection(typeof (IntermediateEvent), typeof (IntermediateEvent)),
					new ValidConnection(typeof (IntermediateEvent), typeof (Pool)),
					new ValidConnection(typeof (IntermediateEvent), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (IntermediateEvent), typeof (SubProcess)),

					// EndEvent
					new ValidConnection(typeof (EndEvent), typeof (StartEvent)),
					new ValidConnection(typeof (EndEvent), typeof (IntermediateEvent)),
					new ValidConnection(typeof (EndEvent), typeof (Pool)),
					new ValidConnection(typeof (EndEvent), typeof (Common.Parts.BusinessProcessDiagram.Task)),
					new ValidConnection(typeof (EndEvent), typeof (SubProcess)),
				});

		#endregion

		/// <summary>
		/// Holds the resolver made from the diagram and parses rule text with it.
		/// </summary>
		private class RuleValidator : IRuleValidator
		{
			private readonly IParserDataResolver m_Resolver;

			public RuleValidator(IParserDataResolver resolver)
			{
				m_Resolver = resolver;
			}

			/// <summary>
			/// A null rule, a null source or whitespace-only text counts as empty and returns true
			/// without parsing. Parsed text is also empty when the tree has no root node. Only a
			/// ParseException gives false, with its message added; messages is never null.
			/// </summary>
			public bool Validate(RuleDeclaration rule, out bool isEmpty, out OutputMessages messages)
			{
				bool result = true;
				isEmpty = rule == null || rule.Source == null || rule.Source.Trim() == string.Empty;
				messages = new OutputMessages();

				if (!isEmpty)
				{
					AbstractParser parser = CreateParser(rule);
					try
					{
						SyntaxTree tree = parser.Parse(rule.Source, m_Resolver);
						isEmpty = (tree.RootNode == null);
					}
					catch (ParseException ex)
					{
						result = false;
						messages.Add(new OutputError(ex.Message));
					}
				}

				return result;
			}

			private AbstractParser CreateParser(RuleDeclaration rule)
			{
				// The declaration's runtime type picks the parser; any other kind yields null.
				if (rule is MathRuleDeclaration)
					return new MathRuleParser();
				if (rule is ConditionalRuleDeclaration)
					return new ConditionalRuleParser();
				if (rule is StringRuleDeclaration)
					return new StringRuleParser();
				return null;
			}
		}

		/// <summary>
		/// Per-run state passed to every check. Diagram is read through the report, so it is always
		/// the diagram the report was made for.
		/// </summary>
		private class ValidationContext
		{
			public ValidationContext(IRuleValidator ruleValidator, AldanixValidationType type,
				ValidationReport report)
			{
				this.RuleValidator = ruleValidator;
				this.Type = type;
				this.Report = report;
			}

			public BusinessProcessDiagramObject Diagram
			{
				get
				{
					return this.Report.Diagram;
				}
			}

			public IRuleValidator RuleValidator { get; private set; }

			public AldanixValidationType Type { get; private set; }

			public ValidationReport Report { get; private set; }
		}

		#region Common helper methods

		/// <summary>
		/// Messages default to Warning level; callers pass Info explicitly for softer findings.
		/// </summary>
		private static BaseMessage CreateMessage(string text, DiagramElement element)
		{
			return CreateMessage(text, MessageLevel.Warning, element);
		}

		private static BaseMessage CreateMessage(string text, MessageLevel level, Common.Parts.BusinessProcessDiagramPart part)
		{
			return CreateMessage(text, level, part, new DiagramElement[0]);
		}

		/// <summary>
		/// The part is taken from the element's own document, which must be a
		/// BusinessProcessDiagramDocument for the cast to succeed.
		/// </summary>
		private static BaseMessage CreateMessage(string text, MessageLevel level, DiagramElement element)
		{
			return CreateMessage(text, level, ((BusinessProcessDiagramDocument)element.Document).Part, new[] { element });
		}

		/// <summary>
		/// Each message gets one DiagramPosition, so the element list locates the message within
		/// the part.
		/// </summary>
		private static BaseMessage CreateMessage(string text, MessageLevel level, KBObjectPart part, IEnumerable<DiagramElement> elements)
		{
			return new OutputError(text, level, new IPosition[] { new DiagramPosition(part, elements) });
		}

		/// <summary>
		/// Returns null when the Model property is missing, the reference or its key is missing, or
		/// the object found is not a TKBObject; callers treat null as "not set".
		/// </summary>
		private static TKBObject GetKBObjectFromRef<TKBObject>(PropertiesObject props, string propName) where TKBObject : KBObject
		{
			KBModel model = props.GetPropertyValue<KBModel>("Model");
			if (model != null)
			{
				KBObjectReference reference = props.GetPropertyValue<KBObjectReference>(propName);
				if (reference != null && reference.EntityKey != null)
				{
					KBObject obj = KBObject.Get(model, reference.EntityKey);
					if (obj is TKBObject)
						return (TKBObject)obj;
				}
			}
			return null;
		}

		#endregion
	}
}
