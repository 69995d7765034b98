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
    [XmlRoot("TransitionRestriction", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class TransitionRestriction1
    {

        private Join1 joinField;

        private Split1 splitField;

        public Join1 Join
        {
            get
            {
                return this.joinField;
            }
            set
            {
                this.joinField = value;
            }
        }

        public Split1 Split
        {
            get
            {
                return this.splitField;
            }
            set
            {
                this.splitField = value;
            }
        }
    }
}
