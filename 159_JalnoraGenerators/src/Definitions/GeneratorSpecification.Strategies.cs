/*
 * Classes for XML serialization that hold a generator implementation file. The root element holds
 * a wrapped list of Strategy elements. Each strategy keeps its Template, CopyFile, CopyDirectory
 * and Group children in one object array in document order, so readers must check each item's
 * type. Defaults are set in the constructors because reading does not apply DefaultValueAttribute;
 * that attribute only lets writing omit a value that equals the default.
 */
using System;
using XmlSerialization = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// A generator implementation file (.impl): the named strategies that a run applies.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    [XmlSerialization.XmlRootAttribute("GeneratorSpecification", IsNullable=false)]
    public class GeneratorSpecification {

        /// <summary>
        /// Stays null when the file has no Strategies element.
        /// </summary>
        private GeneratorSpecificationStrategy[] strategiesField;

        /// <summary>
        /// With XmlArrayItem the strategies sit inside a wrapper, as Strategies containing Strategy
        /// elements, unlike Group's templates.
        /// </summary>
        [XmlSerialization.XmlArrayItemAttribute("Strategy", IsNullable=false)]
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
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategy {

        /// <summary>
        /// Mixed children in file order. Each element name decides the item type, so consumers test
        /// each item with is or as.
        /// </summary>
        private object[] itemsField;

        private string nameField;

        /// <summary>
        /// The element name chooses the class, for example CopyFile becomes
        /// GeneratorSpecificationStrategyCopyFile. Elements under any other name are not added to
        /// Items.
        /// </summary>
        [XmlSerialization.XmlElementAttribute("Template", typeof(GeneratorSpecificationStrategyTemplate))]
        [XmlSerialization.XmlElementAttribute("CopyFile", typeof(GeneratorSpecificationStrategyCopyFile))]
        [XmlSerialization.XmlElementAttribute("CopyDirectory", typeof(GeneratorSpecificationStrategyCopyDirectory))]
        [XmlSerialization.XmlElementAttribute("Group", typeof(GeneratorSpecificationStrategyGroup))]
        public object[] Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
            }
        }

        /// <summary>
        /// Read from the Name attribute of the Strategy element.
        /// </summary>
        [XmlSerialization.XmlAttributeAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }

    /// <summary>
    /// A template to render, with its output and the encoding to write it in.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyTemplate {

        private string nameField;

        private string outputField;

        private TEncoding encodingField;

        /// <summary>
        /// A Template element without an Encoding attribute keeps MachineDefault, because reading
        /// never assigns the DefaultValue.
        /// </summary>
        public GeneratorSpecificationStrategyTemplate() {
            this.encodingField = TEncoding.MachineDefault;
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

        /// <summary>
        /// When the value is MachineDefault, the attribute is left out on writing, matching the
        /// constructor's default on reading.
        /// </summary>
        [XmlSerialization.XmlAttributeAttribute()]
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

    /// <summary>
    /// A file to copy to Output. Force is true unless the element sets it to false.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyCopyFile {

        private string nameField;

        private string outputField;

        private bool forceField;

        /// <summary>
        /// Force starts as true, so a CopyFile element without a Force attribute still has Force
        /// set.
        /// </summary>
        public GeneratorSpecificationStrategyCopyFile() {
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

        /// <summary>
        /// True is omitted on writing, so only Force="false" appears in the file.
        /// </summary>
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

    /// <summary>
    /// Templates rendered together for one parameter.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorSpecificationStrategyGroup {

        /// <summary>
        /// Stays null when the group has no templates.
        /// </summary>
        private GeneratorSpecificationStrategyTemplate[] templateField;

        private string nameField;

        /// <summary>
        /// There is no wrapper element: the Template elements repeat directly inside Group.
        /// </summary>
        [XmlSerialization.XmlElementAttribute("Template")]
        public GeneratorSpecificationStrategyTemplate[] Template {
            get {
                return this.templateField;
            }
            set {
                this.templateField = value;
            }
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
    }
}
