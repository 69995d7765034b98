#pragma warning disable 1591

namespace Jalnora.Specifier.Helper.Prompts {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class Prompt {
        
        private int definingTransactionField = 0;
        
        private PromptInfo infoField;
        
        private PromptAttribute[] fixedField;
        
        private int[] subFileField;
        
        private PromptRules rulesField;
        
        private int[] orderField;
        
        private int[] hiddenField;
        
        public int DefiningTransaction {
            get {
                return this.definingTransactionField;
            }
            set {
                this.definingTransactionField = value;
            }
        }
        
        public PromptInfo Info {
            get {
                return this.infoField;
            }
            set {
                this.infoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Attribute", IsNullable=false)]
        public PromptAttribute[] Fixed {
            get {
                return this.fixedField;
            }
            set {
                this.fixedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AttriId", IsNullable=false)]
        public int[] SubFile {
            get {
                return this.subFileField;
            }
            set {
                this.subFileField = value;
            }
        }
        
        public PromptRules Rules {
            get {
                return this.rulesField;
            }
            set {
                this.rulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AttriId", IsNullable=false)]
        public int[] Order {
            get {
                return this.orderField;
            }
            set {
                this.orderField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("AttriId", IsNullable=false)]
        public int[] Hidden {
            get {
                return this.hiddenField;
            }
            set {
                this.hiddenField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PromptInfo {
        
        private string nameField;
        
        private string descField;
        
        private int classField;
        
        private PromptInfoTable tableField;
        
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string Desc {
            get {
                return this.descField;
            }
            set {
                this.descField = value;
            }
        }
        
        public int Class {
            get {
                return this.classField;
            }
            set {
                this.classField = value;
            }
        }
        
        public PromptInfoTable Table {
            get {
                return this.tableField;
            }
            set {
                this.tableField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PromptInfoTable {
        
        private int tableIdField;
        
        private string tableNameField;
        
        private string descriptionField;
        
        public int TableId {
            get {
                return this.tableIdField;
            }
            set {
                this.tableIdField = value;
            }
        }
        
        public string TableName {
            get {
                return this.tableNameField;
            }
            set {
                this.tableNameField = value;
            }
        }
        
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PromptAttribute {
        
        private int attriIdField;
        
        private string fixTypeField;
        
        public int AttriId {
            get {
                return this.attriIdField;
            }
            set {
                this.attriIdField = value;
            }
        }
        
        public string FixType {
            get {
                return this.fixTypeField;
            }
            set {
                this.fixTypeField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PromptRules {
        
        private PromptRulesParm[] parmsField;
        
        [System.Xml.Serialization.XmlArrayItemAttribute("Parm", IsNullable=false)]
        public PromptRulesParm[] Parms {
            get {
                return this.parmsField;
            }
            set {
                this.parmsField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class PromptRulesParm {
        
        private int attriIdField;
        
        private string parTypeField;
        
        public int AttriId {
            get {
                return this.attriIdField;
            }
            set {
                this.attriIdField = value;
            }
        }

        public string ParType {
            get {
                return this.parTypeField;
            }
            set {
                this.parTypeField = value;
            }
        }
    }
}

#pragma warning restore 1591
