using System;
using XmlSerialization = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.genexus.com/GeneratorImplementation.xsd")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GeneratorSpecificationStrategyCopyDirectory {
        
        private string nameField;
        
        private string outputField;
        
        private bool recursiveField;
        
        private bool forceField;
        
        public GeneratorSpecificationStrategyCopyDirectory() {
            this.recursiveField = true;
            this.forceField = true;
        }
        
        [XmlSerialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [XmlSerialization.XmlAttributeAttribute()]
        public string Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        [XmlSerialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Recursive {
            get {
                return this.recursiveField;
            }
            set {
                this.recursiveField = value;
            }
        }
        
        [XmlSerialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
    }
    
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [XmlSerialization.XmlTypeAttribute(Namespace="http://schemas.genexus.com/GeneratorImplementation.xsd")]
    public enum TEncoding {
        
        /// <remarks/>
        [XmlSerialization.XmlEnumAttribute("Machine Default")]
        MachineDefault,
        
        /// <remarks/>
        [XmlSerialization.XmlEnumAttribute("UTF8 (no BOM)")]
        UTF8noBOM,

        /// <remarks/>
        [XmlSerialization.XmlEnumAttribute("UTF8 (including BOM)")]
        UTF8includingBOM,
    }
}
