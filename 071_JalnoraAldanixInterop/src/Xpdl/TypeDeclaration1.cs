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
    [XmlRoot("TypeDeclaration", Namespace = "http://www.wfmc.org/2002/XPDL1.0", IsNullable = false)]
    public partial class TypeDeclaration1
    {

        private BasicType1 basicTypeField;

        private DeclaredType1 declaredTypeField;

        private SchemaType1 schemaTypeField;

        private ExternalReference1 externalReferenceField;

        private RecordType1 recordTypeField;

        private UnionType1 unionTypeField;

        private EnumerationType1 enumerationTypeField;

        private ArrayType1 arrayTypeField;

        private ListType1 listTypeField;

        private string descriptionField;

        

        private ExtendedAttribute[] extendedAttributesField;

        private string idField;

        private string nameField;

        public BasicType1 BasicType
        {
            get
            {
                return this.basicTypeField;
            }
            set
            {
                this.basicTypeField = value;
            }
        }

        public DeclaredType1 DeclaredType
        {
            get
            {
                return this.declaredTypeField;
            }
            set
            {
                this.declaredTypeField = value;
            }
        }

        public SchemaType1 SchemaType
        {
            get
            {
                return this.schemaTypeField;
            }
            set
            {
                this.schemaTypeField = value;
            }
        }

        public ExternalReference1 ExternalReference
        {
            get
            {
                return this.externalReferenceField;
            }
            set
            {
                this.externalReferenceField = value;
            }
        }

        public RecordType1 RecordType
        {
            get
            {
                return this.recordTypeField;
            }
            set
            {
                this.recordTypeField = value;
            }
        }

        public UnionType1 UnionType
        {
            get
            {
                return this.unionTypeField;
            }
            set
            {
                this.unionTypeField = value;
            }
        }

        public EnumerationType1 EnumerationType
        {
            get
            {
                return this.enumerationTypeField;
            }
            set
            {
                this.enumerationTypeField = value;
            }
        }

        public ArrayType1 ArrayType
        {
            get
            {
                return this.arrayTypeField;
            }
            set
            {
                this.arrayTypeField = value;
            }
        }

        public ListType1 ListType
        {
            get
            {
                return this.listTypeField;
            }
            set
            {
                this.listTypeField = value;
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

        [XmlAttributeAttribute(DataType = "ID")]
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
