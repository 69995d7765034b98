/*
 * Provides small static helpers shared by the inspectors: a tab-indent builder, a namespace
 * generation setting for the whole process, and a name lookup for XML types. GxNameType holds an
 * element's qualified name, its type, and its collection and schema-root flags. These values can
 * only be set through its constructor.
 */
using System;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public class IndentUtils
    {
        public enum NamespacesGenerationType
        {
            Qualified,
            Change
        }

        /// <summary>
        /// This field is static and writable, so a change made anywhere affects every later
        /// GetXmlNamespacesGeneration call. It starts as Qualified.
        /// </summary>
        public static NamespacesGenerationType nsGenerationType = NamespacesGenerationType.Qualified;

		public static string GetIndentString(int indent)
		{
			// Builds one tab per level; for example, 2 gives two tab characters. A negative indent
			// makes the String constructor throw.
			return new String('\t', indent);
		}
		
		public static IndentUtils.NamespacesGenerationType GetXmlNamespacesGeneration()
		{
			return IndentUtils.nsGenerationType;
		}
		
		public static string GetXmlType(IGxXmlType gxt)
		{
			if (gxt is GxComplexType)
			{
				return ((GxComplexType)gxt).Type.Name;
			}
			if (gxt is GxSimpleType)
			{
				return ((GxSimpleType)gxt).Type.Name;
			}
			// Any other implementation, and null, ends up at this placeholder.
			return "<unknown>";
		}
	}

	public class GxNameType
	{
		protected System.Xml.XmlQualifiedName name;
        protected System.Xml.XmlQualifiedName type;
        protected bool isCollection;
        protected bool inSchemaRoot;

        public GxNameType()
        {
        }

        public GxNameType(System.Xml.XmlQualifiedName n, System.Xml.XmlQualifiedName t, bool isCol, bool inSch)
        {
            this.name = n;
            this.type = t;
            this.isCollection = isCol;
            this.inSchemaRoot = inSch;
        }

        public override string ToString()
        {
            string collectionMarker = "";
            if (isCollection)
            {
                collectionMarker = "[]";
            }
            // The type comes first and then the name; a collection of string named items gives
            // "string[] items". After the parameterless constructor both names are null, and this
            // line throws.
            return type.Name + collectionMarker + " " + name.Name;
        }

        public System.Xml.XmlQualifiedName Name
        {
            get { return name; }
        }
        public System.Xml.XmlQualifiedName Type
        {
            get { return type; }
        }
        public bool IsCollection
        {
            get { return isCollection; }
        }
        public bool InSchemaRoot
        {
            get { return inSchemaRoot; }
        }
    }
}
