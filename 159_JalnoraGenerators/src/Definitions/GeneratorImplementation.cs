using System;
using MergeCommon = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// Names a generator implementation; its .impl file lies in Directory (the name when empty)
    /// under the program's folder.
    /// </summary>
    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorImplementation {

        private string nameField;

        private string directoryField;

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
