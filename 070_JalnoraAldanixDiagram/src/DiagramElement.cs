using System;
using Jalnora.Common.Properties;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;

namespace Jalnora.Aldanix.Diagram
{
    /// <summary>
    /// Represents an element that can be added as a child of a CompositeElement and such that
    /// its paint is executed in the correct order with respect to other diagram elements.
    /// Must be subclassed.
    /// </summary>
    [Serializable]
    public abstract class DiagramElement : GraphicalElement, IDescriptive
    {
        /******************************
         * DiagramElement — Overview
         * 
         * A diagram element can only be added to a layer or a compartment of a CompositeElement, not both.
         * If the element is added to a layer, the Layer property is set;
         * if it is added to a compartment, the ParentCompartment is set, while the Parent property indicates the CompositeElement.
         * The Layer and ParentCompartment and Parent are null if the element is not in a layer or a compartment.
         * The Layer and ParentCompartment properties should be set implicitly by
         * CompositeElementCompartment.Add/Remove and DiagramLayer.Add/Remove.
         *******************************/

        // Serialization state data
        [NonSerialized]
        DiagramLayer    m_Layer         = null; // Set implicitly by Layer.Add/Remove.
        [NonSerialized]
        CompositeElementCompartment
                        m_Compartment   = null; // Settable; use CompositeElementCompartment.Add/Remove.
        const string    KEY_ID          = "DiagramElementId";
        const string    KEY_GUID        = "DiagramElementGuid";
        int m_Id;
        Guid m_Guid;

        /// <summary>
        /// Represents a persistent label for this diagram element.
        /// There is no guarantee that this label would be user visible in the current diagram.
        /// </summary>
        const string    KEY_LABEL       = "Label";
        private DiagramElementLabel m_Label;
        public DiagramElementLabel Label
        {
            [DebuggerStepThrough]
            get { return m_Label; }
        }

        #region Constructors

        public DiagramElement()
        {
            Initialize();
        }

        public DiagramElement(PropDefinitionCollection propDefinitionCollection)
            : base(propDefinitionCollection)
        {
            Initialize();
        }

        public DiagramElement(object owner, PropDefinitionCollection propDefinitionCollection)
            : base(owner, propDefinitionCollection)
        {
            Initialize();
        }

        public DiagramElement(Type extendedType)
            : base(extendedType)
        {
            Initialize();
        }

        /// <summary>
        /// Serialization constructor.
        /// Because CompositeElementCompartment.Parent isn't necessarily set at this point,
        /// it's important to restore the transient m_Compartment back-reference
        /// by subclassing OnDeserialization.
        /// </summary>
        public DiagramElement(SerializationInfo information, StreamingContext context)
            : base(information, context)
        {
            // Id and Guid are read back from the stream, so a deserialized element keeps the
            // identity it was saved with instead of the fresh Guid that Initialize gives new
            // instances.
            this.Id = information.GetInt32(KEY_ID);
            this.Guid = (Guid)information.GetValue(KEY_GUID, typeof(Guid));
            m_Label = (DiagramElementLabel)information.GetValue(KEY_LABEL, typeof(DiagramElementLabel));
            // OwnerElement is not restored by the label itself, so it is pointed back at this
            // element here; the label must be present in the stream or this line throws.
            m_Label.OwnerElement = this;
        }

        #endregion

		public int Id
		{
			[DebuggerStepThrough]
			get { return m_Id; }
			set { m_Id = value; }
		}

		public Guid Guid
		{
			[DebuggerStepThrough]
			get { return m_Guid; }
			set { m_Guid = value; }
		}

		public override DiagramDocument Document
        {
            get
            {
                // Layer is checked first; an element in a layer has a null ParentCompartment, so
                // Parent is only consulted for elements held in a compartment.
                if (Layer != null)
                {
                    return Layer.Document;
                }
                else if (Parent != null)
                {
                    return Parent.Document;
                }
                else
                {
                    return null;
                }
            }
        }

        public virtual string TypeDescription
        {
            get
            {
                return this.GetType().Name;
            }
        }

        public DiagramLayer Layer
        {
            [DebuggerStepThrough]
            get { return m_Layer; }
            internal set { m_Layer = value; }
        }

        public CompositeElementCompartment ParentCompartment
        {
            [DebuggerStepThrough]
            get { return m_Compartment; }
            internal set { m_Compartment = value; }
        }

        public CompositeElement Parent
        {
            get
            {
                CompositeElementCompartment compartment = ParentCompartment;
                if (compartment != null)
                {
                    return compartment.Composite;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Walks Parent links to the top-most composite; a root element, or one held directly in a
        /// layer, returns null rather than itself.
        /// </summary>
        public CompositeElement Root
        {
            get
            {
                CompositeElement root = Parent;
                if (root != null)
                {
                    while (root.Parent != null)
                    {
                        root = root.Parent;
                    }
                }
                return root;
            }
        }

        public virtual bool AllowsGrouping
        {
            get { return true; }
        }

        /// <summary>
        /// Resets the unique properties of this element.
        /// If a unique property is also a key property, Pattern.GetKeyValue() or
        /// Pattern.Keys should also be overridden as needed.
        /// </summary>
        public virtual void ResetUniqueProperties()
        {
        }

        /// <summary>
        /// Goes through the owning layer or compartment so that document events and unregistration
        /// run; an element in neither is left unchanged.
        /// </summary>
        public void Remove()
        {
            if (Layer != null)
            {
                Layer.Remove(this);
            }
            else
            {
                CompositeElementCompartment compartment = ParentCompartment;
                if (compartment != null)
                {
                    compartment.Remove(this);
                }
            }
        }

        public override PropertiesObjectEx Copy(CopyDictionary env)
        {
            DiagramElement copy = (DiagramElement)base.Copy(env);
			// The copy keeps the same Id and Guid as the source, so both share identity until a
			// caller calls ResetUniqueProperties or assigns new values.
			copy.Id = this.Id;
			copy.Guid = this.Guid;
            if (m_Label != null)
            {
                DiagramElementLabel label = (DiagramElementLabel)m_Label.Copy(env);
                copy.m_Label = label;
                // Relinks the copied label to the copy; otherwise it would still point at the
                // source element.
                copy.m_Label.OwnerElement = copy;
            }
            return copy;
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(KEY_ID, Id);
            info.AddValue(KEY_GUID, Guid);
            info.AddValue(KEY_LABEL, m_Label);
        }

        protected virtual GraphicalProperties CreateGraphicalProperties()
        {
            return new GraphicalProperties();
        }

        internal virtual void RegisterInDocument(DiagramDocument document)
        {
            document.RegisterElement(this);
        }

        internal virtual void UnregisterFromDocument(DiagramDocument document)
        {
            document.UnregisterElement(this);
        }

        void Initialize()
        {
            this.Guid = Guid.NewGuid();
            // Called from every non-serialization constructor, so CreateGraphicalProperties is a
            // virtual call made before any subclass constructor body has run.
            this.GraphicalProperties = CreateGraphicalProperties();
            m_Label = new DiagramElementLabel
            {
                OwnerElement = this
            };
        }

        #region Overrides

        protected override void OnPropertyValueChanged(PropertyValueChangedArgs args)
        {
            base.OnPropertyValueChanged(args);

            DiagramDocument document = Document;
            if (document != null)
            {
                // Only fires when the element is attached to a document; detached elements change
                // properties silently.
                document.FireGraphicalObjectPropertyValueChanged(this, this, args.Name, args.OldValue, args.Value);
            }
        }

        #endregion

        #region IDescriptive Members

        public virtual string Type
        {
            get
            {
                return "";
            }
        }

        public virtual string Description
        {
            get
            {
                return "";
            }
        }

        #endregion

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

    }
}
