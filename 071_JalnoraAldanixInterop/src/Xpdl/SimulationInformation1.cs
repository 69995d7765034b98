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
    [XmlRoot("SimulationInformation", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class SimulationInformation1
    {

        private string costField;

        private TimeEstimation1 timeEstimationField;

        private SimulationInformationInstantiation1 instantiationField;

        private bool instantiationFieldSpecified;

        public string Cost
        {
            get
            {
                return this.costField;
            }
            set
            {
                this.costField = value;
            }
        }

        public TimeEstimation1 TimeEstimation
        {
            get
            {
                return this.timeEstimationField;
            }
            set
            {
                this.timeEstimationField = value;
            }
        }

        [XmlAttributeAttribute()]
        public SimulationInformationInstantiation1 Instantiation
        {
            get
            {
                return this.instantiationField;
            }
            set
            {
                this.instantiationField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool InstantiationSpecified
        {
            get
            {
                return this.instantiationFieldSpecified;
            }
            set
            {
                this.instantiationFieldSpecified = value;
            }
        }
    }
}
