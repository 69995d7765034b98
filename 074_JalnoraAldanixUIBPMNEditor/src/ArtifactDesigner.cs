/*
 * Node designer for artifact elements that adds no behavior, offering a parameterless constructor
 * and one that hands the artifact to the base designer.
 */
using System;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    [Serializable]
    public class ArtifactDesigner : BasicNodeDesigner
    {
        #region Initialization

        public ArtifactDesigner()
        {
        }

        public ArtifactDesigner(Artifact artifact)
            : base(artifact)
        {
        }

        #endregion Initialization
    }
}
