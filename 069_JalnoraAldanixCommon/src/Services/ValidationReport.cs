/*
 * Pairs a business process diagram with a message collection that starts empty, so validation
 * output can be gathered for that diagram; both properties are set only within the class.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Objects;

namespace Jalnora.Aldanix.Common.Services
{
    public class ValidationReport
    {
        public ValidationReport(BusinessProcessDiagramObject diagram)
        {
            Diagram = diagram;
            Messages = new OutputMessages();
        }

        public BusinessProcessDiagramObject Diagram { get; private set; }
        public OutputMessages Messages { get; private set; }

        public void Print(IOutputTarget target)
        {
        }
    }
}
