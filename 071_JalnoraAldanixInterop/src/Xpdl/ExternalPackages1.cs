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
    [XmlRoot("ExternalPackages", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class ExternalPackages1
    {
        private ExternalPackage1[] externalPackageField;

        [XmlElementAttribute("ExternalPackage")]
        public ExternalPackage1[] ExternalPackage
        {
            get
            {
                return this.externalPackageField;
            }
            set
            {
                this.externalPackageField = value;
            }
        }
    }
}
