/*
 * Writes XML through a wrapped XmlTextWriter in the shapes XmlDocumentHelper reads back. BeginNode
 * and EndNode must be paired around any attributes and child elements, because attributes are
 * written onto the element that was opened most recently.
 */
using System.Text;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;

namespace Elderen.Utils.Xml
{
    public class XmlWriterHelper
    {
        private XmlTextWriter m_Writer;

        public XmlTextWriter Writer
        {
            get
            {
                return m_Writer;
            }
        }
        public XmlWriterHelper(XmlTextWriter writer)
        {
            m_Writer = writer;
        }

        public void BeginNode(string nodeName)
        {
            m_Writer.WriteStartElement(nodeName);
        }

        public void EndNode()
        {
            m_Writer.WriteEndElement();
        }

        public void WriteAttribute(string name, object val)
        {
            m_Writer.WriteAttributeString(name, val.ToString());
        }
        /// <summary>
        /// Writes a Size as one attribute in "Width,Height" form, so Size(12,34) becomes "12,34",
        /// which matches the comma parser on the reading side.
        /// </summary>
        public void WriteAttribute(string name, Size size)
        {
            WriteAttribute(name, GetString(size));
        }
        public void WriteElement(string name, string val)
        {
            m_Writer.WriteElementString(name, val);
        }
        /// <summary>
        /// An empty name falls back to the type's short name, so a Size becomes a Size element with
        /// Width and Height attributes; any other value becomes a text element through ToString.
        /// </summary>
        public void WriteElement(string name, object o)
        {
            if (name == "")
            {
                name = o.GetType().Name;
            }
            switch (o.GetType().FullName)
            {
                case XmlConstants.SizeType:
                    {
                        WriteSize(name, (Size)o);
                        return;
                    }
            }
            m_Writer.WriteElementString(name, o.ToString());
        }

        private string GetString(Size size)
        {
            StringBuilder builder = new StringBuilder();
            builder.AppendFormat("{0},{1}", size.Width, size.Height);
            return builder.ToString();
        }
        private void WriteSize(string name, Size size)
        {
            BeginNode(name);
            WriteAttribute("Width", size.Width);
            WriteAttribute("Height", size.Height);
            EndNode();
        }
    }
}
