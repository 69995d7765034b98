using System;
using XmlSerialization = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// Names a generator implementation; its .impl file lies in Directory (the name when empty)
    /// under the program's folder.
    /// </summary>
    [Serializable()]
    [XmlSerialization.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorImplementation {

        private string nameField;

        private string directoryField;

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
        public string Directory {
            get {
                return this.directoryField;
            }
            set {
                this.directoryField = value;
            }
        }
    }
}
