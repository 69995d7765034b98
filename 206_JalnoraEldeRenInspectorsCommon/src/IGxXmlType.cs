/*
 * Describes an XML schema type or element that can write itself as XML and as Windows Forms tree
 * nodes and describe its content. It collects the types it refers to into a list the caller passes
 * in.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IGxXmlType : IXmlSerializable
	{
		TreeNode GetTreeNode();
		TreeNode GetTreeNode(TreeNode n);
		XmlQualifiedName QualifiedName { get; }
		XmlQualifiedName GetContentType();
		List<GxNameType> GetContentDescription(XmlQualifiedName parentElement);
		bool IsCollection { get; }
		bool3 IsCollectionItem { get; set; }
		void GetRelatedTypes(List<IGxXmlType> related);
		bool CanSimplify { get; }
		string Annotation { get; set; }
        SchemaDefinitionType SchemaType { get; }
	}
    public enum SchemaDefinitionType
    {
        XsdElement,
        XsdType,
        Unknown
    }
}
