using System;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

#pragma warning disable 612, 618
namespace Jalnora.EldeRen.Inspectors.Common
{
    public enum GxStructureComponentType
    {
        Field,
        Level
    }

    public enum GxXmlType
    {
        Attribute,
        Element,
        SimpleType,
        ComplexType
    }

    /// <summary>
    /// Describes one schema element. AllElements, Fields and Levels hold the same interface, so
    /// elements can nest to any depth.
    /// </summary>
    public interface IExternalElement
    {
        XmlQualifiedName QualifiedName { get; }
        String Name { get; }
        String Namespace { get; }
        bool IsCollection { get; }
        String Annotation { get; }
        GxStructureComponentType StructureComponentType { get; }
        String AccessType { get; }
        GxType GxType { get; }
        GxXmlType XmlType { get; }
        List<string> AllowedValues { get; }
        List<IExternalElement> AllElements { get; }
        List<IExternalElement> Fields { get; }
        List<IExternalElement> Levels { get; }
    }

    /// <summary>
    /// The name and GxType can be set, while the XML Type and IsCollection are read-only.
    /// </summary>
    public interface IExternalMethodParameter
    {
        XmlQualifiedName QualifiedName { get; set; }
        GxType GxType { get; set; }
        XmlQualifiedName Type { get; }
        string InOut { get; set; }
        bool IsCollection { get; }
    }

    public interface IExternalMethod
    {
        string Name { get; set; }
        string XmlName { get; set; }
        string XmlNameResponse { get; set; }
        List<IExternalMethodParameter> Parameters { get; set; }
        /// <summary>
        /// The return value uses the same contract as an input parameter.
        /// </summary>
        IExternalMethodParameter ReturnValue { get; set; }
    }

    public interface IExternalOperation
    {
        string Name { get; }
        string InputUse { get; }
        string OutputUse { get; }
        string Action { get; }
        String RequestNamespace { get; }
        String ResponseNamespace { get; }
        string Style { get; }
        string Address { get; }
        string Protocols { get; }
        /// <summary>
        /// A method rather than a property links the operation to its callable signature.
        /// </summary>
        IExternalMethod GetMethod();
        string PortTypeName { get; }
        String PortTypeNamespace { get; }
    }

    public interface IExternalWebService
    {
        string Name { get; set; }
        string URL { get; set; }
        List<IExternalOperation> Operations { get; set; }
        List<IGxXmlType> GetRelatedTypes();
        GxSchemaDescription GetSchemaDescription();
        TreeNode GetTreeNode();
    }

    /// <summary>
    /// A three-valued flag, so IsCollectionItem can hold UNKNOWN when neither true nor false
    /// applies.
    /// </summary>
    public enum bool3
    {
        TRUE, FALSE, UNKNOWN
    }

    public enum SchemaDefinitionType
    {
        XsdElement,
        XsdType,
        Unknown
    }

    public interface IGxAttributeContainer
    {
        void AddAttribute(GxSchemaAttribute sa);
    }

    /// <summary>
    /// This interface is declared in this namespace and is separate from the framework interface of
    /// the same name. One overload takes an explicit element name to write under.
    /// </summary>
    public interface IXmlSerializable
    {
        string GetXml(XmlQualifiedName element, int indent, NamespaceManager nm);
        string GetXml(int indent, NamespaceManager nm);
    }

    public interface IGxXmlType : IXmlSerializable
    {
        TreeNode GetTreeNode();
        TreeNode GetTreeNode(TreeNode n);
        XmlQualifiedName QualifiedName { get; }
        XmlQualifiedName GetContentType();
        List<GxNameType> GetContentDescription(XmlQualifiedName parentElement);
        bool IsCollection { get; }
        bool3 IsCollectionItem { get; set; }
        /// <summary>
        /// This method returns nothing, so related types can only be reported through the supplied
        /// list.
        /// </summary>
        void GetRelatedTypes(List<IGxXmlType> related);
        string Annotation { get; set; }
        SchemaDefinitionType SchemaType { get; }
    }
}
#pragma warning restore 612, 618
