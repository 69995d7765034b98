using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Diagnostics;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Schema;

namespace Jalnora.Architecture.Common.Templates.Definition {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [DebuggerStepThrough()]
    public class KbTemplate {
        
        private string nameField;
        
        private string authorField;
        
        private string descriptionField;
        
        private string pathField;

        private string languageField;

        private PropertiesProperty[] designModelPropertiesField;

        private Category[] categoriesField;

        private ExportFile[] consolidateField;

        private DsCategory[] dsCategoriesField;

        private EnvCategory[] envCategoriesField;

        private ModelTemplate[] modelsField;

        private KbTemplateTarget targetField;

        private bool targetFieldSpecified;

        private KbTemplateValidTargets validTargetsField;

        private bool validTargetsFieldSpecified;

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Author {
            get {
                return this.authorField;
            }
            set {
                this.authorField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Path {
            get {
                return this.pathField;
            }
            set {
                this.pathField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Language
        {
            get
            {
                return this.languageField;
            }
            set
            {
                this.languageField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Property", Form = System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable = false)]
        public PropertiesProperty[] DesignModelProperties {
            get {
                return this.designModelPropertiesField;
            }
            set {
                this.designModelPropertiesField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("Category", IsNullable = false)]
        public Category[] Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("ExportFile", IsNullable = false)]
        public ExportFile[] Consolidate {
            get {
                return this.consolidateField;
            }
            set {
                this.consolidateField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("DsCategory", IsNullable = false)]
        public DsCategory[] DsCategories {
            get {
                return this.dsCategoriesField;
            }
            set {
                this.dsCategoriesField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("EnvCategory", IsNullable = false)]
        public EnvCategory[] EnvCategories {
            get {
                return this.envCategoriesField;
            }
            set {
                this.envCategoriesField = value;
            }
        }

        [XmlArrayAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        [XmlArrayItemAttribute("ModelTemplate", IsNullable = false)]
        public ModelTemplate[] Models {
            get {
                return this.modelsField;
            }
            set {
                this.modelsField = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KbTemplateTarget Target {
            get {
                return this.targetField;
            }
            set {
                this.targetField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool TargetSpecified {
            get {
                return this.targetFieldSpecified;
            }
            set {
                this.targetFieldSpecified = value;
            }
        }

        [XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public KbTemplateValidTargets ValidTargets {
            get {
                return this.validTargetsField;
            }
            set {
                this.validTargetsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool ValidTargetsSpecified {
            get {
                return this.validTargetsFieldSpecified;
            }
            set {
                this.validTargetsFieldSpecified = value;
            }
        }
    }
}
