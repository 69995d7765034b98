/*
 * Anything that can enumerate the flow nodes it holds.
 */
using System.Collections.Generic;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    public interface IFlowNodeSet
    {
        IEnumerable<FlowNode> GetFlowNodes();
    }
}
