using System;
using MergeCommon = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// A generator implementation file (.impl): the named strategies that a run applies.
    /// </summary>
    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    [MergeCommon.XmlRootAttribute("GeneratorSpecification", IsNullable=false)]
    public class GeneratorSpecification {

        private GeneratorSpecificationStrategy[] strategiesField;

        [MergeCommon.XmlArrayItemAttribute("Strategy", IsNullable=false)]
        public GeneratorSpecificationStrategy[] Strategies {
            get {
                return this.strategiesField;
            }
            set {
                this.strategiesField = value;
            }
        }
    }

    /// <summary>
    /// One strategy: templates to render, files and directories to copy, and template groups, in
    /// file order.
    /// </summary>
    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategy {

        private object[] itemsField;

        private string nameField;

        [MergeCommon.XmlElementAttribute("Template", typeof(GeneratorSpecificationStrategyTemplate))]
        [MergeCommon.XmlElementAttribute("CopyFile", typeof(GeneratorSpecificationStrategyCopyFile))]
        [MergeCommon.XmlElementAttribute("CopyDirectory", typeof(GeneratorSpecificationStrategyCopyDirectory))]
        [MergeCommon.XmlElementAttribute("Group", typeof(GeneratorSpecificationStrategyGroup))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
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
    }

    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyTemplate {

        private string nameField;

        private string outputField;

        private TEncoding encodingField;

        public GeneratorSpecificationStrategyTemplate() {
            this.encodingField = TEncoding.MachineDefault;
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
        [System.ComponentModel.DefaultValueAttribute(TEncoding.MachineDefault)]
        public TEncoding Encoding {
            get {
                return this.encodingField;
            }
            set {
                this.encodingField = value;
            }
        }
    }

    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyCopyFile {

        private string nameField;

        private string outputField;

        private bool forceField;

        public GeneratorSpecificationStrategyCopyFile() {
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
        public bool Force {
            get {
                return this.forceField;
            }
            set {
                this.forceField = value;
            }
        }
    }

    /// <summary>
    /// Templates rendered together for one parameter.
    /// </summary>
    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyGroup {

        private GeneratorSpecificationStrategyTemplate[] templateField;

        private string nameField;

        [MergeCommon.XmlElementAttribute("Template")]
        public GeneratorSpecificationStrategyTemplate[] Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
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
    }
}
