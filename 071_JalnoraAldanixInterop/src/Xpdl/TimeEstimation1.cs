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
    [XmlRoot("TimeEstimation", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class TimeEstimation1
    {

        private string waitingTimeField;

        private string workingTimeField;

        private string durationField;

        public string WaitingTime
        {
            get
            {
                return this.waitingTimeField;
            }
            set
            {
                this.waitingTimeField = value;
            }
        }

        public string WorkingTime
        {
            get
            {
                return this.workingTimeField;
            }
            set
            {
                this.workingTimeField = value;
            }
        }

        public string Duration
        {
            get
            {
                return this.durationField;
            }
            set
            {
                this.durationField = value;
            }
        }
    }
}
