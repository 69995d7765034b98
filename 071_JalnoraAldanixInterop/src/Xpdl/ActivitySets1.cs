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
    [XmlRoot("ActivitySets", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class ActivitySets1
    {

        private ActivitySet1[] activitySetField;

        [XmlElementAttribute("ActivitySet")]
        public ActivitySet1[] ActivitySet
        {
            get
            {
                return this.activitySetField;
            }
            set
            {
                this.activitySetField = value;
            }
        }
    }
}
