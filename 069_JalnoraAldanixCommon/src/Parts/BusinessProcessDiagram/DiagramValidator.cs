/*
 * Declares the DiagramValidator class, which has no members.
 */
using Jalnora.Aldanix.Diagram;
using Jalnora.Architecture.Common.Diagram;
using Jalnora.Aldanix.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public class DiagramValidator
    {
    }
    }
