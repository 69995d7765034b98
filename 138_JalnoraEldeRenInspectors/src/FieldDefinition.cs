/*
 * Holds one public field or property of an inspected type: its name, mapped GxType, origin, access
 * word and static flag, rendered as a text line or a leaf tree node.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Jalnora.EldeRen.Inspectors
{
    [Serializable]
    public class FieldDefinition
    {
        private string name;
        private GxType gxType;
        private FieldType origin;
        /// <summary>
        /// Access word: "get" for constants, "getset" for other fields, and for properties the
        /// accessor words in the order they were met, such as "get", "set" or "getset".
        /// </summary>
        private string getset;
        private bool m_isStatic;
        public bool IsStatic
        {
            get { return m_isStatic; }
            set { m_isStatic = value; }
        }

        public FieldDefinition()
        {
        }

        public FieldDefinition(string nme, Type type, FieldType org, string gs, bool isStatic)
        {
            name = nme;
            gxType = new GxType(type);
            origin = org;
            getset = gs;
            m_isStatic = isStatic;
        }

        public FieldDefinition(string nme, Type type, FieldType org, string gs)
            : this(nme, type, org, gs, false)
        {
        }

        public override string ToString()
        {
            return "   " + this.origin.ToString() + " " + this.name + " -> " + this.gxType.ToString() + this.name + "    [" + this.gxType.PlatformType + " , " + this.getset + "]";
        }
        public TreeNode GetTreeNode()
        {
            TreeNode retNode = new TreeNode(this.origin.ToString() + " " + this.name + " -> " + this.gxType.ToString() + "    [" + this.gxType.PlatformType + " , " + this.getset + "]");
            retNode.Tag = this;
            return retNode;
        }

        public string Name { get { return this.name; } set { this.name = value; } }
        public GxType Type { get { return this.gxType; } set { this.gxType = value; } }
        public string AccessType { get { return this.getset; } set { this.getset = value; } }
        /// <summary>
        /// Not written to XML, so a deserialized entry holds the enum's default value, while
        /// ClassDefinition's merge relies on Origin to tell fields from properties.
        /// </summary>
        [XmlIgnore]
        public FieldType Origin { get { return this.origin; } set { this.origin = value; } }
    }
}
