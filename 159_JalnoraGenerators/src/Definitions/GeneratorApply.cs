using System;
using MergeCommon = System.Xml.Serialization;

namespace Jalnora.Generators.Definitions
{
    /// <summary>
    /// A strategy to apply, by name. With Mains it runs over the main objects only; otherwise
    /// over every object the model selects.
    /// </summary>
    [Serializable()]
    [MergeCommon.XmlTypeAttribute(AnonymousType=true)]
    public class GeneratorApply {

        private string nameField;

        private bool mainsField;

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
