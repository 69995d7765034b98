/*
 * Declares the contracts used to describe an external web service and its XML schema: a service
 * holds operations, an operation yields a method whose parameters and return value carry qualified
 * names and a GxType, and schema types expose their content, related types and tree nodes.
 * IGxXmlType extends IXmlSerializable, so each schema type must also render itself as indented
 * XML. The enums name the kinds these contracts share.
 */
using System.Collections.Generic;

namespace Jalnora.EldeRen.Inspectors.Common
{
    /// <summary>
    /// Matches the split of IExternalElement into its Fields and Levels lists.
    /// </summary>
    public enum GxStructureComponentType { Field, Level }

    public enum GxXmlType { Attribute, Element, SimpleType, ComplexType }
    public interface IExternalElement
    {
        System.Xml.XmlQualifiedName QualifiedName { get; }
        string Name { get; }
        string Namespace { get; }
        bool IsCollection { get; }
        string Annotation { get; }

        GxStructureComponentType StructureComponentType { get; }
        string AccessType { get; }
        GxType GxType { get; }
        GxXmlType XmlType { get; }
        System.Collections.Generic.List<string> AllowedValues { get; }
        System.Collections.Generic.List<IExternalElement> AllElements { get; }
        System.Collections.Generic.List<IExternalElement> Fields { get; }
        System.Collections.Generic.List<IExternalElement> Levels { get; }
    }


    public interface IExternalMethod
    {
        string Name
        {
            get;
            set;
        }
        string XmlName
        {
            get;
            set;
        }
        string XmlNameResponse
        {
            get;
            set;
        }
        System.Collections.Generic.List<IExternalMethodParameter> Parameters
        {
            get;
            set;
        }
        IExternalMethodParameter ReturnValue
        {
            get;
            set;
        }
    }

    public interface IExternalMethodParameter
    {
        System.Xml.XmlQualifiedName QualifiedName
        {
            get;
            set;
        }
        
        Jalnora.EldeRen.Inspectors.Common.GxType GxType
        {
            get;
            set;
        }
        System.Xml.XmlQualifiedName Type
        {
            get;
        }

        string InOut
        {
            get;
            set;
        }
        bool IsCollection
        {
            get;
        }
    }

    public interface IExternalOperation
    {
        string Name
        {
            get;
        }

        string InputUse
        {
            get;
        }
        string OutputUse
        {
            get;
        }
        string Action
        {
            get;
        }
        string RequestNamespace
        {
            get;
        }
        string ResponseNamespace
        {
            get;
        }

        string Style
        {
            get;
        }
        string Address
        {
            get;
        }
        string Protocols
        {
            get;
        }
        IExternalMethod GetMethod();

        string PortTypeName
        {
            get;
        }
        string PortTypeNamespace
        {
            get;
        }
    }

    public interface IExternalWebService
    {
        string Name
        {
            get;
            set;
        }
        string URL
        {
            get;
            set;
        }
        List<Jalnora.EldeRen.Inspectors.Common.IExternalOperation> Operations
        {
            get;
            set;
        }

        List<Jalnora.EldeRen.Inspectors.Common.IGxXmlType> GetRelatedTypes();
        Jalnora.EldeRen.Inspectors.Common.GxSchemaDescription GetSchemaDescription();
        System.Windows.Forms.TreeNode GetTreeNode();
    }

    public interface IGxAttributeContainer
    {
        void AddAttribute(Jalnora.EldeRen.Inspectors.Common.GxSchemaAttribute sa);
    }

    public interface IGxXmlType : IXmlSerializable
    {
        System.Windows.Forms.TreeNode GetTreeNode();
        System.Windows.Forms.TreeNode GetTreeNode(System.Windows.Forms.TreeNode n); 

        System.Xml.XmlQualifiedName QualifiedName { get; }
        /// <summary>
        /// GxSoapMethod reads XmlQualifiedName.Empty here as an element with no referenced type,
        /// and otherwise uses the result as the parameter type.
        /// </summary>
        System.Xml.XmlQualifiedName GetContentType();
        /// <summary>
        /// GxSoapMethod turns each returned name/type pair into one parameter; an empty list means
        /// a wrapper element that carries no parameters.
        /// </summary>
        System.Collections.Generic.List<Jalnora.EldeRen.Inspectors.Common.GxNameType> GetContentDescription(System.Xml.XmlQualifiedName parentElement);
        bool IsCollection { get; }
        /// <summary>
        /// Settable, unlike IsCollection, and three-valued so an undetermined state stays apart
        /// from true and false.
        /// </summary>
        Jalnora.EldeRen.Inspectors.Common.bool3 IsCollectionItem { get; set; }
        /// <summary>
        /// Appends to the caller's list instead of returning one, so calls for several parameters
        /// build one combined list.
        /// </summary>
        void GetRelatedTypes(System.Collections.Generic.List<Jalnora.EldeRen.Inspectors.Common.IGxXmlType> related);
        /// <summary>
        /// GxSoapMethod requires this, among other checks, before replacing a single message part
        /// by its inner fields.
        /// </summary>
        bool CanSimplify { get; }
        string Annotation { get; set; }
        Jalnora.EldeRen.Inspectors.Common.SchemaDefinitionType SchemaType { get; }
    }

    public interface IXmlSerializable
    {
        /// <summary>
        /// The overloads differ only in whether an element name is given; indent sets the starting
        /// nesting depth.
        /// </summary>
        string GetXml(System.Xml.XmlQualifiedName element, int indent, Jalnora.EldeRen.Inspectors.Common.NamespaceManager nm);
        string GetXml(int indent, Jalnora.EldeRen.Inspectors.Common.NamespaceManager nm);
    }

    /// <summary>
    /// GxSoapMethod passes XsdType to look up parameter types and Unknown for names taken from a
    /// content type.
    /// </summary>
    public enum SchemaDefinitionType { XsdElement, XsdType, Unknown }
    public enum bool3 { TRUE, FALSE, UNKNOWN };
}
