/*
 * Holds the fixed names used by the code generators: the stub name, the standard variable names
 * placed in generated code, and the external object type names that parameters are matched
 * against. The context variable and its type share the same text.
 */
namespace Jalnora.Aldanix.BL.CodeGen
{
    internal class Consts
    {
        public const string WF_PREFIX = "WF_";

        public const string WF_STUB_NAME = "WFExecute";

        internal class StdVarNames
        {
            public const string WF_CONTEXT = "WorkflowContext";

            public const string WF_CALLED = "WFCalled";
            public const string WF_CALLED_START_EVENT = "WFCalledSE";

            public const string PROCESS_DEFINITION_ID = "WFProcessDefinitionId";
            public const string PROCESS_INSTANCE_ID = "WFProcessInstanceId";
            public const string WORKITEM_ID = "WFWorkitemId";
            public const string PROCESS_DEFINITION = "WFProcessDefinition";
            public const string PROCESS_INSTANCE = "WFProcessInstance";
            public const string EVENT_HANDLER_ID = "WFEventHandlerId";
            public const string WORKITEM = "WFWorkitem";

            /// <summary>
            /// APPLICATION_DATA and PARAMETER_MAPPING_PREFFIX are used as prefixes, joined with a
            /// parameter name to form one variable per parameter.
            /// </summary>
            public const string APPLICATION_DATA = "WFAppData";

            public const string OUTPUT = "WFResult";

            public const string ACTIVITY_APP = "WFActivityApp";
            public const string PARAMETER_MAPPING_PREFFIX = "WFParamMap";
            
        }

        internal class DataTypes
        {
            /// <summary>
            /// These names are compared ignoring case against external object names to choose which
            /// id variable a parameter maps to.
            /// </summary>
            public const string CONTEXT = "WorkflowContext";
            public const string PROCESS_INSTANCE = "WorkflowProcessInstance";
            public const string PROCESS_DEFINITION = "WorkflowProcessDefinition";
            public const string WORKITEM = "WorkflowWorkitem";
            public const string ACTIVITY = "WorkflowActivity";
            public const string APPLICATION_DATA = "WorkflowApplicationData";
            public const string SERVER = "WorkflowServer";
            public const string ACTIVITY_APP = "WorkflowActivityApplication";
            public const string APP_PARAMETER_MAPPING = "WorkflowApplicationParameterMapping";
        }
    }
}
