using System;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.CodeDom.Compiler;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Interop.Xpdl
{
    [DebuggerStepThroughAttribute()]
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlType(AnonymousType = true, Namespace = "http://www.wfmc.org/2002/XPDL1.0")]
    [XmlRoot(Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class Package
    {

        private PackageHeader1 packageHeaderField;

        private RedefinableHeader1 redefinableHeaderField;

        private ConformanceClass1 conformanceClassField;

        private Script1 scriptField;

        private ExternalPackage1[] externalPackagesField;

        private TypeDeclaration1[] typeDeclarationsField;

        private Participants1 participantsField;

        private Applications1 applicationsField;

        private DataFields1 dataFieldsField;

        private WorkflowProcess[] workflowProcessesField;

        private ExtendedAttribute[] extendedAttributesField;

        private string idField;

        private string nameField;


        public PackageHeader1 PackageHeader
        {
            get
            {
                return this.packageHeaderField;
            }
            set
            {
                this.packageHeaderField = value;
            }
        }

        public RedefinableHeader1 RedefinableHeader
        {
            get
            {
                return this.redefinableHeaderField;
            }
            set
            {
                this.redefinableHeaderField = value;
            }
        }

        public ConformanceClass1 ConformanceClass
        {
            get
            {
                return this.conformanceClassField;
            }
            set
            {
                this.conformanceClassField = value;
            }
        }

        public Script1 Script
        {
            get
            {
                return this.scriptField;
            }
            set
            {
                this.scriptField = value;
            }
        }

        [XmlArrayItemAttribute("ExternalPackage", IsNullable = false)]
        public ExternalPackage1[] ExternalPackages
        {
            get
            {
                return this.externalPackagesField;
            }
            set
            {
                this.externalPackagesField = value;
            }
        }

        [XmlArrayItemAttribute("TypeDeclaration", IsNullable = false)]
        public TypeDeclaration1[] TypeDeclarations
        {
            get
            {
                return this.typeDeclarationsField;
            }
            set
            {
                this.typeDeclarationsField = value;
            }
        }

        public Participants1 Participants
        {
            get
            {
                return this.participantsField;
            }
            set
            {
                this.participantsField = value;
            }
        }

        public Applications1 Applications
        {
            get
            {
                return this.applicationsField;
            }
            set
            {
                this.applicationsField = value;
            }
        }

        public DataFields1 DataFields
        {
            get
            {
                return this.dataFieldsField;
            }
            set
            {
                this.dataFieldsField = value;
            }
        }

        [XmlArrayItemAttribute("WorkflowProcess", IsNullable = false)]
        public WorkflowProcess[] WorkflowProcesses
        {
            get
            {
                return this.workflowProcessesField;
            }
            set
            {
                this.workflowProcessesField = value;
            }
        }

        [XmlArrayItemAttribute("ExtendedAttribute", IsNullable = false)]
        public ExtendedAttribute[] ExtendedAttributes
        {
            get
            {
                return this.extendedAttributesField;
            }
            set
            {
                this.extendedAttributesField = value;
            }
        }

        [XmlAttributeAttribute(DataType = "NMTOKEN")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        [XmlAttributeAttribute()]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }
    }
}
