using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;

namespace Jalnora.Aldanix.Interop.Xpdl
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.wfmc.org/2002/XPDL1.0")]
    [XmlRoot("Split", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class Split1
    {

        private TransitionRef1[] transitionRefsField;

        private SplitType1 typeField;

        private bool typeFieldSpecified;

        [XmlArrayItemAttribute("TransitionRef", IsNullable = false)]
        public TransitionRef1[] TransitionRefs
        {
            get
            {
                return this.transitionRefsField;
            }
            set
            {
                this.transitionRefsField = value;
            }
        }

        [XmlAttributeAttribute()]
        public SplitType1 Type
        {
            get
            {
                return this.typeField;
            }
            set
            {
                this.typeField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool TypeSpecified
        {
            get
            {
                return this.typeFieldSpecified;
            }
            set
            {
                this.typeFieldSpecified = value;
            }
        }
    }
}
