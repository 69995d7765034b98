using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Aldanix.Common.Events
{
    /// <summary>
    /// Publication class that allows to create events to be published
    /// within Aldanix build process.
    /// </summary>
    public class AldanixBuildEventPublicationAttribute : EventPublicationAttribute
    {
        /// <summary>
        /// Initializes a new instance of the AldanixBuildEventPublicationAttribute class.
        /// </summary>
        /// <param name="topic">Publication topic.</param>
        public AldanixBuildEventPublicationAttribute(string topic) :
            base(topic, PublicationScope.WorkItem)
        {
        }
    }

    /// <summary>
    /// Well known events within the Aldanix building process.
    /// </summary>
    public class AldanixEvents
    {
        /// <summary>
        /// Published when the Aldanix model is about to start building.
        /// </summary>
        public const string BeforeBuild = "event://Aldanix/BeforeBuild";

        /// <summary>
        /// Published before the Aldanix model runtime tables are created on the server.
        /// </summary>
        public const string BeforeCreateWorkflowTables = "event://Aldanix/BeforeAldanixCreateTables";

        /// <summary>
        /// Published before the Aldanix model runtime tables are reorganized on the server.
        /// </summary>
        public const string BeforeReorganizeWorkflowTables = "event://Aldanix/BeforeReorg";

        /// <summary>
        /// Published before the Aldanix model runtime itself is deployed on the server.
        /// </summary>
        public const string BeforeDeployWorkflowRuntime = "event://Aldanix/BeforeDeployRuntime";

        /// <summary>
        /// Published before the workflow processes are deployed.
        /// </summary>
        public const string BeforeDeployBusinessProcesses = "event://Aldanix/BeforeDeployProcesses";

        /// <summary>
        /// Published before a ALDANIX KB is converted to the GX KB format.
        /// </summary>
        public const string BeforeWorkflowKBConversion = "event://Aldanix/BeforeKbConversion";
    }
}
