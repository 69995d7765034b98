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
    [XmlRoot("RedefinableHeader", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class RedefinableHeader1
    {

        private string authorField;

        private string versionField;

        private string codepageField;

        private string countrykeyField;

        private string[] responsiblesField;

        private RedefinableHeaderPublicationStatus1 publicationStatusField;

        private bool publicationStatusFieldSpecified;

        public string Author
        {
            get
            {
                return this.authorField;
            }
            set
            {
                this.authorField = value;
            }
        }

        public string Version
        {
            get
            {
                return this.versionField;
            }
            set
            {
                this.versionField = value;
            }
        }

        public string Codepage
        {
            get
            {
                return this.codepageField;
            }
            set
            {
                this.codepageField = value;
            }
        }

        public string Countrykey
        {
            get
            {
                return this.countrykeyField;
            }
            set
            {
                this.countrykeyField = value;
            }
        }

        [XmlArrayItemAttribute("Responsible", IsNullable = false)]
        public string[] Responsibles
        {
            get
            {
                return this.responsiblesField;
            }
            set
            {
                this.responsiblesField = value;
            }
        }

        [XmlAttributeAttribute()]
        public RedefinableHeaderPublicationStatus1 PublicationStatus
        {
            get
            {
                return this.publicationStatusField;
            }
            set
            {
                this.publicationStatusField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool PublicationStatusSpecified
        {
            get
            {
                return this.publicationStatusFieldSpecified;
            }
            set
            {
                this.publicationStatusFieldSpecified = value;
            }
        }
    }
}
