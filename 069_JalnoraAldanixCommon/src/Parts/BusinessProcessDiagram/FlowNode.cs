/*
 * Abstract base for business process flow elements, giving them a name, a model reference and
 * navigation to the owning diagram document, its part and the enclosing process. Name, ElementName
 * and Description all resolve to the same NameProperty value, so renaming through either setter
 * changes all three.
 */
using System;
using System.Runtime.Serialization;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [Serializable]
    public abstract class FlowNode : BasicNode, INamedDiagramElement
    {
        public FlowNode()
        { 
        }
        public FlowNode(SerializationInfo info, StreamingContext context) : base(info, context)
        { 
        }

        public virtual string Name
        {
            get { return GetPropertyValueString(BusinessProcessDesignConstants.NameProperty); }
            set { SetPropertyValue(BusinessProcessDesignConstants.NameProperty, value); }
        }

        public KBModel KBModel
        {
            get { return GetPropertyValue<KBModel>(BusinessProcessDesignConstants.Model); }
            set { SetPropertyValue(BusinessProcessDesignConstants.Model, value); }
        }

        public BusinessProcessDiagramDocument BusinessProcessDiagramDocument
        {
            get { return Document as BusinessProcessDiagramDocument; }
        }

       public BusinessProcessDiagramPart Part
        {
            get 
            {
                BusinessProcessDiagramDocument document =  this.BusinessProcessDiagramDocument;
                // Returns null when the node has no document or its document is of another type.
                if (document != null)
                    return document.Part;
                else
                    return null;
            }
        }

        public override void ResetUniqueProperties()
        {
            // Requires the node to sit in a BusinessProcessDiagramDocument; otherwise the property
            // is null and this call throws.
            BusinessProcessDiagramDocument.ResetElementUniqueProperties(this);
        }

        public override PropertiesObjectEx Copy(CopyDictionary env)
        {
            FlowNode item = (FlowNode)base.Copy(env);

            return item;
        }

        public CompositeElement GetProcess()
        {
            // Walks up the parent chain and returns the first Pool, or the first SubProcess that
            // counts as the enclosing process, and returns null if neither is found.
            for(CompositeElement parent = this.Parent;
                parent != null; 
                parent = parent.Parent)
            {
                if(parent is Pool )
                    return parent;
                else if ( parent is SubProcess )
                {
                    // An attached intermediate event whose direct parent is this SubProcess skips
                    // it and keeps climbing, so it resolves to the Pool or SubProcess around that
                    // subprocess.
                    if (!(this.Parent == parent && 
                            (this is IntermediateEvent && 
                            ((IntermediateEvent)this).IsAttached)))
                        return parent;
                }
            }
            return null;
        }		
        
        #region INamedDiagramElement Members
        public string ElementName
        {
            get
            {
                return this.Name;
            }
            set
            {
                this.Name = value;
            }
        }
        #endregion

        public override string Description
        {
            get
            {
                return this.ElementName;
            }
        }
    }
}
