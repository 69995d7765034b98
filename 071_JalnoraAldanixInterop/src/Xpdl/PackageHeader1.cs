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
    [XmlRoot("PackageHeader", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class PackageHeader1
    {

        private string xPDLVersionField;

        private string vendorField;

        private string createdField;

        private string descriptionField;

        private string documentationField;

        private string priorityUnitField;

        private string costUnitField;

        public string XPDLVersion
        {
            get
            {
                return this.xPDLVersionField;
            }
            set
            {
                this.xPDLVersionField = value;
            }
        }

        public string Vendor
        {
            get
            {
                return this.vendorField;
            }
            set
            {
                this.vendorField = value;
            }
        }

        public string Created
        {
            get
            {
                return this.createdField;
            }
            set
            {
                this.createdField = value;
            }
        }

        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        public string Documentation
        {
            get
            {
                return this.documentationField;
            }
            set
            {
                this.documentationField = value;
            }
        }

        
        public string PriorityUnit
        {
            get
            {
                return this.priorityUnitField;
            }
            set
            {
                this.priorityUnitField = value;
            }
        }

        public string CostUnit
        {
            get
            {
                return this.costUnitField;
            }
            set
            {
                this.costUnitField = value;
            }
        }
    }
}
