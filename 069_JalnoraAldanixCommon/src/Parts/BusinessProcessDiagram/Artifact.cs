/*
 * Abstract base for diagram artifacts, which are plain basic nodes rather than flow nodes. Its
 * only behavior is a display name read from and written to the ArtifactName property directly,
 * without a separate Name property as FlowNode uses.
 */
using System;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [Serializable]
    public abstract class Artifact : BasicNode, INamedDiagramElement
    {
        public Artifact()
        {
        }
        public Artifact(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
            : base(information, context)
        { }

        #region INamedDiagramElement Members
        public string ElementName
        {
            get
            {
                return GetPropertyValue<string>(BusinessProcessDesignConstants.ArtifactName);
            }
            set
            {
                SetPropertyValue(BusinessProcessDesignConstants.ArtifactName, value);
            }
        }
        #endregion
    }
}
