/*
 * Appends a Properties element to a given XML node and then adds Property entries with Name and
 * Value children under it. Every element is created through the node's owner document.
 */
using System.Xml;

namespace Jalnora.Packages.KnowledgeManager
{
    internal class PropertiesBuilder
    {
        XmlNode _controlNode;
        XmlNode _propsNode;

        /// <summary>
        /// Each construction appends a new Properties element, so two builders on one node produce
        /// two sibling lists.
        /// </summary>
        public PropertiesBuilder(XmlNode controlNode)
        {
            _controlNode = controlNode;
            _propsNode = AddElementToNode(_controlNode, "Properties");
        }

        private static XmlNode AddElementToNode(XmlNode node, string elementName)
        {
            return AddElementToNode(node, elementName, null);
        }

        private static XmlNode AddElementToNode(XmlNode node, string elementName, string elementText)
        {
            XmlNode elementNode = node.OwnerDocument.CreateElement(elementName);
            node.AppendChild(elementNode);

            // Null text leaves the element empty instead of setting InnerText.
            if (elementText != null)
            {
                elementNode.InnerText = elementText;
            }

            return elementNode;
        }

        public void AddProperty(string propName, int propValue)
        {
            AddProperty(propName, propValue.ToString());
        }

        /// <summary>
        /// Booleans are stored as True or False through ToString.
        /// </summary>
        public void AddProperty(string propName, bool propValue)
        {
            AddProperty(propName, propValue.ToString());
        }

        public void AddProperty(string propName, string propValue)
        {
            XmlNode newpropNode = AddElementToNode(_propsNode, "Property");
            AddElementToNode(newpropNode, "Name", propName);
            AddElementToNode(newpropNode, "Value", propValue);
        }
    }
}
