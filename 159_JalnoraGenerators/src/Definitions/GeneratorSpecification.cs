using System;
using MergeCommon = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.genexus.com/GeneratorImplementation.xsd")]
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
        
        [MergeCommon.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        [MergeCommon.XmlAttributeAttribute()]
        public string Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
            }
        }
        
        [MergeCommon.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool Recursive {
            get {
                return this.recursiveField;
            }
            set {
                this.recursiveField = value;
            }
        }
        
        [MergeCommon.XmlAttributeAttribute()]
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
    [MergeCommon.XmlTypeAttribute(Namespace="http://schemas.genexus.com/GeneratorImplementation.xsd")]
    public enum TEncoding {
        
        /// <remarks/>
        [MergeCommon.XmlEnumAttribute("Machine Default")]
        MachineDefault,
        
        /// <remarks/>
        [MergeCommon.XmlEnumAttribute("UTF8 (no BOM)")]
        UTF8noBOM,

        /// <remarks/>
        [MergeCommon.XmlEnumAttribute("UTF8 (including BOM)")]
        UTF8includingBOM,
    }
}
