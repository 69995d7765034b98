/*
 * A document reference for a business process, described by its ObjectPropertyDefinition
 * attribute, that adds a Shared flag.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    [ObjectPropertyDefinition("BusinessProcessDocument", DefinitionLoader = "CaldaTro.Resolvers.BusinessProcessDocumentDefinitionLoader, Jalnora.Aldanix.Resolvers")]
    public class BusinessProcessDocument : DocumentReference
    {
        public BusinessProcessDocument()
        {
        }

        public BusinessProcessDocument(Jalnora.Architecture.Common.Objects.KBObjectReference docReference)
        {
            Document = docReference;
        }

        public bool Shared
        {
            get
            {
                // No field backs the flag. Both accessors use the object's property store under
                // the name PWFPrcDocPropagate, so anything reading that property name sees the
                // same value.
                return GetPropertyValue<bool>("PWFPrcDocPropagate");
            }
            set
            {
                SetPropertyValue("PWFPrcDocPropagate", value);
            }
        }
    }
}
