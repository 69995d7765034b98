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
    [XmlRoot("ConformanceClass", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class ConformanceClass1
    {

        private ConformanceClassGraphConformance1 graphConformanceField;

        private bool graphConformanceFieldSpecified;

        [XmlAttributeAttribute()]
        public ConformanceClassGraphConformance1 GraphConformance
        {
            get
            {
                return this.graphConformanceField;
            }
            set
            {
                this.graphConformanceField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool GraphConformanceSpecified
        {
            get
            {
                return this.graphConformanceFieldSpecified;
            }
            set
            {
                this.graphConformanceFieldSpecified = value;
            }
        }
    }
}
