/*
 * Mutable holder for one XML attribute's name, value, namespace URI and prefix.
 */
namespace Vallevan.Utils {
    internal class XmlAttributeData {
        public string     Value;

        public string     Name;

        public string     NamespaceUri;

        public string     Prefix;

        /// <summary>
        /// The constructor takes name before value, unlike the field order.
        /// </summary>
        public XmlAttributeData(string name, string value, string namespaceUri, string prefix) {
            Value        = value;
            Name         = name;
            NamespaceUri = namespaceUri;
            Prefix       = prefix;
        }
    }
}
