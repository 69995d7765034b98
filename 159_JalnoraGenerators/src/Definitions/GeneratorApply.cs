using System;
using XmlSerialization = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// A strategy to apply, by name. With Mains it runs over the main objects only; otherwise
    /// over every object the model selects.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorApply {

        private string nameField;

        private bool mainsField;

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
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool Mains {
            get {
                return this.mainsField;
            }
            set {
                this.mainsField = value;
            }
        }
    }
}
