/*
 * Reads typed values from the attributes and child elements of one current XML node, and each
 * method returns whether the value was found. The current node is shared state: attribute readers
 * look it up directly, while ReadElement briefly points it at a child so ReadSize can read that
 * child's Width and Height attributes. An absent attribute gives false and a default value.
 * Present but malformed text makes the Convert or Enum.Parse call throw.
 */
using System;
using System.Xml;
using System.Drawing;

namespace Elderen.Utils.Xml
{
    public class XmlDocumentHelper
    {
        private XmlNode m_CurrentNode;

        public XmlNode CurrentNode
        {
            get
            {
                return m_CurrentNode;
            }
            set
            {
                m_CurrentNode = value;
            }
        }
        public XmlDocumentHelper(XmlNode node)
        {
            m_CurrentNode = node;
        }

        /// <summary>
        /// Enum.Parse matches the attribute text against the member names of typ and throws if none
        /// matches; val stays null when the attribute is absent.
        /// </summary>
        public bool ReadEnumAttribute(string name, Type typ, out object val)
        {
            val = null;
            string attrVal;
            bool res = ReadAttribute(name, out attrVal);
            if (res)
            {
                val = Enum.Parse(typ, attrVal);
            }
            return res;
        }

        public bool ReadAttribute(string name, out string val)
        {
            // Attributes is non-null only on element nodes, so the current node must be an
            // element.
            XmlAttribute a = m_CurrentNode.Attributes[name];
            if (a == null)
            {
                val = "";
                return false;
            }

            val = a.Value;
            return true;
        }
        public bool ReadAttribute(string name, out int val)
        {
            XmlAttribute a = m_CurrentNode.Attributes[name];
            if (a == null)
            {
                val = 0;
                return false;
            }

            val = Convert.ToInt32(a.Value);
            return true;
        }

        public bool ReadAttribute(string name, out Size size)
        {
            size = new Size();
            string val;
            if (ReadAttribute(name, out val))
            {
                // Parses the comma form written by XmlWriterHelper for a Size attribute: "12,34"
                // gives Width 12 and Height 34, while "12" or "1,2,3" fail the length check and
                // return false with an empty Size.
                string[] data = val.Split(new char[] { ',' });
                if (data.Length == 2)
                {
                    size.Width = Convert.ToInt32(data[0]);
                    size.Height = Convert.ToInt32(data[1]);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// b is passed by ref, so an absent attribute leaves the caller's default untouched;
        /// Convert.ToBoolean accepts "True" or "False" in any letter case.
        /// </summary>
        public bool ReadAttribute(string name, ref bool b)
        {
            string str;
            bool res = ReadAttribute(name, out str);
            if (res)
            {
                b = Convert.ToBoolean(str);
            }
            return res;
        }
        public bool ReadAttribute2(string name, ref ValueType typ)
        {
            return true;
        }
        public bool ReadElementString(string name, ref string val)
        {
            // name is an XPath expression evaluated relative to the current node, and the text of
            // the first match is used.
            XmlNode node = m_CurrentNode.SelectSingleNode(name);
            if (node != null)
            {
                val = node.InnerText;
                return true;
            }
            return false;
        }
        public bool ReadElement(string name, ref object val)
        {
            // val serves as a type hint: its runtime type chooses the reader, so it must be a
            // non-null boxed value such as a Size.
            if (val == null)
            {
                return false;
            }
            switch (val.GetType().FullName)
            {
                case XmlConstants.SizeType:
                    {
                        XmlNode node = m_CurrentNode.SelectSingleNode(name);
                        if (node == null)
                        {
                            return false;
                        }
                        XmlNode parent = m_CurrentNode;
                        m_CurrentNode = node;
                        Size size;
                        bool res;
                        // The finally block restores the parent even if parsing throws, so later
                        // reads still work on the original node.
                        try
                        {
                            res = ReadSize(out size);
                        }
                        finally
                        {
                            m_CurrentNode = parent;
                        }
                        if (res)
                        {
                            val = size;
                        }
                        return res;
                    }
            }
            return false;
        }
        public bool ReadSize(out Size size)
        {
            size = new Size();
            int width, height;
            bool res = ReadAttribute("Width", out width);
            if (res)
            {
                res = ReadAttribute("Height", out height);
                size.Width = width;
                size.Height = height;
            }
            return res;
        }
    }
}
