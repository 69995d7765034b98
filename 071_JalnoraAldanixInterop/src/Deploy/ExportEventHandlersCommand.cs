/*
 * Writes an event_handlers element listing every event-handler object referenced from event
 * properties at several levels. The levels are the design model itself, every document in that
 * model, each given process diagram, and each diagram's relevant data and activities. Every
 * reference that resolves in the design model becomes one EventListeners record. That record holds
 * a numeric event type taken from the property name, a numeric scope, an argument string that
 * identifies the owner, and the handler's guid. Do must set m_DesignModel before any helper runs,
 * because all lookups go through that field. Cancellation is checked only between the three
 * top-level groups.
 */
namespace Jalnora.Aldanix.Interop.Deploy
{
    using System;
    using System.Xml;

    using Jalnora.Common;
    using Jalnora.Common.Helpers;
    using Jalnora.Common.Properties;
    using Jalnora.Udm.Framework;
    using Jalnora.Aldanix.Common;
    using Jalnora.Aldanix.Common.Objects;
    using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
    using Jalnora.Architecture.Common.Objects;
    using Jalnora.Architecture.Common.Services;
    using Jalnora.Aldanix.Common.Parts.RelevantDataCollection;

    class ExportEventHandlersCommand : ExportEntityCommand<BusinessProcessDiagramObject>
    {
        public ExportEventHandlersCommand(Jalnora.Architecture.Common.Objects.KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, output)
        { }

        public ExportEventHandlersCommand(Jalnora.Architecture.Common.Objects.KBModel targetModel, string deployPath, DeployExportOptions options,
            XmlWriter writer, System.Collections.Generic.IEnumerable<BusinessProcessDiagramObject> entities, IOutputTargetPlus output)
            : base(targetModel, deployPath, options, writer, entities, output)
        { }

        public override bool Do()
        {
            // Stored in a field because every helper resolves references and documents against it;
            // a helper that runs before this line would find it null.
            m_DesignModel = TargetModel.GetDesignModel();

            Writer.WriteStartElement(TAG_EVENT_HANDLERS);
            if (!CancelPending) { ExportGlobalHandlers(); }
            if (!CancelPending) { ExportDocumentsEventHandlers(); }
            if (!CancelPending) { ExportProcessesEventHandlers(Entities); }
            Writer.WriteEndElement();

            return true;
        }

        void ExportGlobalHandlers()
        {
            // The design model itself is read as a properties object, so project-wide handlers
            // come from model-level properties. The argument is empty at this scope.
            PropertiesObject propsObj = m_DesignModel;
            ExportEvenHandler(propsObj, "PWFOnActionPerformed", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnAssignmentChange", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnDataChange", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnDeadline", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnError", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnNewInstance", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnPriorityChange", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnResourceNonAvailable", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnStateChange", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnUnsatisfiedCondition", EventHandlersDeployScopes.PROJECT, string.Empty);
            ExportEvenHandler(propsObj, "PWFOnWarning", EventHandlersDeployScopes.PROJECT, string.Empty);
        }

        void ExportDocumentsEventHandlers()
        {
            // Documents are taken from the whole design model rather than from Entities, so every
            // document is covered even when only some diagrams are exported. Only the
            // action-performed property is read for documents.
            foreach (DocumentObject document in DocumentObject.GetAll(m_DesignModel))
            {
                ExportEvenHandler(document, "PWFOnActionPerformed", EventHandlersDeployScopes.DOCUMENT, document.Id.ToString());
            }
        }

        void ExportProcessesEventHandlers(System.Collections.Generic.IEnumerable<BusinessProcessDiagramObject> diagrams)
        {
            // The argument at diagram scope is the diagram id.
            foreach (BusinessProcessDiagramObject diagram in diagrams)
            {
                ExportEvenHandler(diagram, "PWFOnActionPerformed", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnDataChange", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnDeadline", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnNewInstance", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnPriorityChange", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnResourceNonAvailable", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnStateChange", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnUnsatisfiedCondition", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());
                ExportEvenHandler(diagram, "PWFOnWarning", EventHandlersDeployScopes.DIAGRAM, diagram.Id.ToString());

                foreach (RelevantData relData in diagram.RelevantDataPart.RelevantDataCollection)
                {
                    // The argument joins the diagram id and the upper-cased data name; for
                    // example, diagram 12 with data "amount" gives "12@AMOUNT".
                    ExportEvenHandler(relData, "PWFOnDataChange", EventHandlersDeployScopes.RELEVANT_DATA, diagram.Id.ToString() + "@" + relData.Name.ToUpper());
                }

                // Activities come from the elements of the diagram's own document.
                foreach (Activity activity in diagram.DiagramPart.Document.GetElements<Activity>())
                {
                    ExportActivityEventHandlers(activity);
                }
            }
        }

        void ExportActivityEventHandlers(Activity activity)
        {
            // The argument pairs the id of the activity's owning KB object with the activity's id;
            // for example, object 12 and activity 5 give "12@5". At task scope, action-performed,
            // data-change, error and unsatisfied-condition are not read.
            string id = activity.Part.KBObject.Id.ToString();
            string idActivity = activity.Id.ToString();

            ExportEvenHandler(activity, "PWFOnAssignmentChange", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnDeadline", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnNewInstance", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnPriorityChange", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnResourceNonAvailable", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnStateChange", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
            ExportEvenHandler(activity, "PWFOnWarning", EventHandlersDeployScopes.TASK, id + "@" + idActivity);
        }

        /// <summary>
        /// Writes nothing when the property value is null, and silently skips references that do
        /// not resolve in the design model. A property listing two handlers yields two records with
        /// the same type, scope and arguments but different guids.
        /// </summary>
        void ExportEvenHandler(PropertiesObject propsObj, string propName, EventHandlersDeployScopes scope, string args)
        {
            Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList eventHandlersReferences = propsObj.GetPropertyValue<Jalnora.Aldanix.Common.CustomTypes.KBObjectReferenceList>(propName);
            if (eventHandlersReferences != null)
            {
                // Computed once per property, since all of its references share the same type.
                EventHandlersDeployTypes type = GetEventHandlerDeployType(propName);

                foreach (KBObjectReference reference in eventHandlersReferences)
                {
                    KBObject kbObject = KBObject.Get(m_DesignModel, reference.EntityKey);
                    if (kbObject != null)
                    {
                        DataLines dataLines = new DataLines();
                        dataLines.Type = TYPE_EVENT_HANDLERS;
                        // Enum values are written as decimal text; for example, DEADLINE gives "7"
                        // and TASK gives "3".
                        dataLines.Add(EventHandlersDeployProperties.TYPE, ((int)type).ToString());
                        dataLines.Add(EventHandlersDeployProperties.SCOPE, ((int)scope).ToString());
                        dataLines.Add(EventHandlersDeployProperties.ARGUMENTS, args);
                        dataLines.Add(EventHandlersDeployProperties.APP, kbObject.Guid.ToString());
                        DataLines.Serialize(Writer, dataLines);
                    }
                }
            }
        }

        /// <summary>
        /// Uses exact, case-sensitive matching, and any other name maps to EXTERNAL. Every name
        /// passed within this class is one of the eleven listed, so EXTERNAL is not reached from
        /// here.
        /// </summary>
        static EventHandlersDeployTypes GetEventHandlerDeployType(string propName)
        {
            if (propName == "PWFOnActionPerformed") { return EventHandlersDeployTypes.ACTION_PERFORMED; }
            if (propName == "PWFOnAssignmentChange") { return EventHandlersDeployTypes.ASSIGNMNET_CHANGE; }
            if (propName == "PWFOnDataChange") { return EventHandlersDeployTypes.DATA_CHANGE; }
            if (propName == "PWFOnDeadline") { return EventHandlersDeployTypes.DEADLINE; }
            if (propName == "PWFOnError") { return EventHandlersDeployTypes.ERROR; }
            if (propName == "PWFOnNewInstance") { return EventHandlersDeployTypes.NEW_INSTANCE; }
            if (propName == "PWFOnPriorityChange") { return EventHandlersDeployTypes.PRIORITY_CHANGE; }
            if (propName == "PWFOnResourceNonAvailable") { return EventHandlersDeployTypes.RESOURCE_NON_AVAILABLE; }
            if (propName == "PWFOnStateChange") { return EventHandlersDeployTypes.STATE_CHANGE; }
            if (propName == "PWFOnUnsatisfiedCondition") { return EventHandlersDeployTypes.CONDITION_NON_SATISFIED; }
            if (propName == "PWFOnWarning") { return EventHandlersDeployTypes.WARNING; }
            return EventHandlersDeployTypes.EXTERNAL;
        }

        class EventHandlersDeployProperties
        {
            public const string TYPE = "PWFEvnType";
            public const string SCOPE = "PWFEvnLisScope";
            public const string ARGUMENTS = "PWFEvnLisArg";
            public const string APP = "PWFEvnLisApp";
        }

        /// <summary>
        /// The explicit numbers are what is written to the output, so changing one changes the
        /// deployed type.
        /// </summary>
        enum EventHandlersDeployTypes
        {
            NEW_INSTANCE = 1,
            STATE_CHANGE = 2,
            PRIORITY_CHANGE = 3,
            ASSIGNMNET_CHANGE = 4,
            DATA_CHANGE = 5,
            WARNING = 6,
            DEADLINE = 7,
            ERROR = 10,
            CONDITION_NON_SATISFIED = 20,
            RESOURCE_NON_AVAILABLE = 21,
            EXTERNAL = 30,
            ACTION_PERFORMED = 40,
        }

        /// <summary>
        /// Scope numbers are written as text into each record, in the same way as the types.
        /// </summary>
        enum EventHandlersDeployScopes
        {
            PROJECT = 1,
            DIAGRAM = 2,
            TASK = 3,
            RELEVANT_DATA = 4,
            DOCUMENT = 5,
        }

        const string TYPE_EVENT_HANDLERS = "EventListeners";
        const string TAG_EVENT_HANDLERS = "event_handlers";

        /// <summary>
        /// Set at the start of Do and shared by every helper.
        /// </summary>
        KBModel m_DesignModel;
    }
}
