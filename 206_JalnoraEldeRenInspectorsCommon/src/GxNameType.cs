/*
 * Holds an XML name with its type name and two flags: whether it is a collection and whether it
 * sits at the schema root. The constructor sets all four, and the properties only read them.
 */
using System;
using System.Xml;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public class GxNameType
    {
		#region Protected Variables

		protected XmlQualifiedName name;
		protected XmlQualifiedName type;
		protected bool isCollection;
		protected bool inSchemaRoot;
		#endregion

		#region Constructors
		public GxNameType()
		{

		}

		public GxNameType(XmlQualifiedName n, XmlQualifiedName t, bool isCol, bool inSch)
		{
			this.name = n;
			this.type = t;
            this.isCollection = isCol;
            this.inSchemaRoot = inSch;
		}
		#endregion

		#region Public Methods
		public override string ToString()
		{
			string c = "";
			if(isCollection)
			{
				c="[]";
			}
			// For a collection of type string named items, this gives "string[] items". Only the
			// local names are used, so namespaces do not appear.
			return type.Name + c + " " + name.Name;
		}
		#endregion

		#region Public Properties

		public XmlQualifiedName Name
		{
			get{return this.name;}
		}

		public XmlQualifiedName Type
		{
			get{return this.type;}
		}

		public bool IsCollection
		{
			get{return this.isCollection;}
		}

		public bool InSchemaRoot
		{
			get { return this.inSchemaRoot; }
		}

		#endregion
	}
}
