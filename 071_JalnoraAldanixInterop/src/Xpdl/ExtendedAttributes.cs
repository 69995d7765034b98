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
    [XmlRoot(Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class ExtendedAttributes
    {

        private ExtendedAttribute[] extendedAttributeField;

        [XmlElementAttribute("ExtendedAttribute")]
        public ExtendedAttribute[] ExtendedAttribute
        {
            get
            {
                return this.extendedAttributeField;
            }
            set
            {
                this.extendedAttributeField = value;
            }
        }
    }
}
