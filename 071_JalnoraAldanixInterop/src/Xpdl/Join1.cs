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
    [XmlRoot("Join", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class Join1
    {

        private JoinType1 typeField;

        private bool typeFieldSpecified;

        [XmlAttributeAttribute()]
        public JoinType1 Type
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
