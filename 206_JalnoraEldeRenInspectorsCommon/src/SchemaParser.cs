using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Jalnora.EldeRen.Inspectors.Common
{
    /// <summary>
    /// Reads a set of schemas into the inspector's type model: complex types with their elements
    /// and attributes, simple types with their base type and enumerations, and elements (a
    /// reference to a global element is kept as a GxRefElement). Each named type and global element
    /// is built once, so recursive structures end.
    /// </summary>
    public class SchemaParser
    {
        private const string XsdNamespace = "http://www.w3.org/2001/XMLSchema";

        private readonly XmlSchemas schemas;
        private readonly Dictionary<XmlQualifiedName, IGxXmlType> types = new Dictionary<XmlQualifiedName, IGxXmlType>();
        private readonly Dictionary<XmlQualifiedName, IGxXmlType> elements = new Dictionary<XmlQualifiedName, IGxXmlType>();

        /// <summary>
        /// The schemas are compiled here, so their element and type tables are filled; schema
        /// errors (such as a missing import) are ignored and leave what they concern out.
        /// </summary>
        public SchemaParser(XmlSchemas schemas)
        {
            this.schemas = schemas;
            schemas.Compile(delegate(object sender, ValidationEventArgs e) { }, true);
        }

        /// <summary>
        /// True when one of the schemas declares a type or an element of that name.
        /// </summary>
        public bool ExistsInSchema(XmlQualifiedName name)
        {
            return FindType(name) != null || FindElement(name) != null;
        }

        /// <summary>
        /// A type (schema or built-in type), an element, or with Unknown the element and else the
        /// type of that name; null when there is none.
        /// </summary>
        public IGxXmlType GetSchemaObject(XmlQualifiedName name, SchemaDefinitionType kind)
        {
            switch (kind)
            {
                case SchemaDefinitionType.XsdElement:
                    return GetElement(name);
                case SchemaDefinitionType.XsdType:
                    if (FindType(name) == null && name.Namespace != XsdNamespace)
                        return null;
                    return GetComplexType(name);
                default:
                    IGxXmlType element = GetElement(name);
                    if (element != null)
                        return element;
                    return GetSchemaObject(name, SchemaDefinitionType.XsdType);
            }
        }

        /// <summary>
        /// The global element of that name, or null.
        /// </summary>
        public IGxXmlType GetElement(XmlQualifiedName name)
        {
            IGxXmlType element;
            if (elements.TryGetValue(name, out element))
                return element;
            XmlSchemaElement schemaElement = FindElement(name);
            return schemaElement == null ? null : GetElement(schemaElement);
        }

        public IGxXmlType GetElement(XmlSchemaElement schemaElement)
        {
            IGxXmlType element;
            if (!schemaElement.QualifiedName.IsEmpty && elements.TryGetValue(schemaElement.QualifiedName, out element))
                return element;
            return BuildElement(schemaElement, false);
        }

        /// <summary>
        /// The named type; a name no schema declares (a built-in type among them) gives a simple
        /// type of that name.
        /// </summary>
        public IGxXmlType GetComplexType(XmlQualifiedName name)
        {
            IGxXmlType type;
            if (types.TryGetValue(name, out type))
                return type;

            XmlSchemaType schemaType = FindType(name);
            if (schemaType == null)
            {
                type = new GxSimpleType(name);
                types[name] = type;
                return type;
            }
            return BuildType(schemaType, name);
        }

        private XmlSchemaElement FindElement(XmlQualifiedName name)
        {
            return name == null || name.IsEmpty ? null : schemas.Find(name, typeof(XmlSchemaElement)) as XmlSchemaElement;
        }

        private XmlSchemaType FindType(XmlQualifiedName name)
        {
            return name == null || name.IsEmpty ? null : schemas.Find(name, typeof(XmlSchemaType)) as XmlSchemaType;
        }

        private GxElement BuildElement(XmlSchemaElement schemaElement, bool collection)
        {
            GxElement element;
            if (!schemaElement.RefName.IsEmpty)
            {
                element = new GxElement(schemaElement.RefName, new GxRefElement(schemaElement.RefName, GetElement(schemaElement.RefName) ?? new GxSimpleType(schemaElement.RefName)));
            }
            else
            {
                XmlQualifiedName name = schemaElement.QualifiedName.IsEmpty ? new XmlQualifiedName(schemaElement.Name) : schemaElement.QualifiedName;
                bool global = schemaElement.Parent is XmlSchema;
                XmlSchemaComplexType anonymousComplex = schemaElement.SchemaTypeName.IsEmpty ? schemaElement.SchemaType as XmlSchemaComplexType : null;
                if (anonymousComplex != null)
                {
                    // A global element is recorded before its content is read, so content that
                    // contains it again gets this same object.
                    GxComplexType content = new GxComplexType(XmlQualifiedName.Empty);
                    element = new GxElement(name, content);
                    if (global)
                        elements[name] = element;
                    FillComplexType(content, anonymousComplex);
                }
                else
                {
                    IGxXmlType type;
                    if (!schemaElement.SchemaTypeName.IsEmpty)
                        type = GetComplexType(schemaElement.SchemaTypeName);
                    else if (schemaElement.SchemaType != null)
                        type = BuildType(schemaElement.SchemaType, XmlQualifiedName.Empty);
                    else
                        type = GetComplexType(new XmlQualifiedName("anyType", XsdNamespace));
                    element = new GxElement(name, type);
                    if (global)
                        elements[name] = element;
                }
            }

            element.IsCollection = collection || schemaElement.MaxOccurs > 1;
            element.Annotation = GetAnnotation(schemaElement);
            return element;
        }

        private IGxXmlType BuildType(XmlSchemaType schemaType, XmlQualifiedName name)
        {
            XmlSchemaComplexType complexType = schemaType as XmlSchemaComplexType;
            if (complexType != null)
            {
                GxComplexType type = new GxComplexType(name);
                if (!name.IsEmpty)
                    types[name] = type;
                FillComplexType(type, complexType);
                return type;
            }

            GxSimpleType simpleType = new GxSimpleType(name);
            if (!name.IsEmpty)
                types[name] = simpleType;
            simpleType.Annotation = GetAnnotation(schemaType);

            XmlSchemaSimpleType simple = schemaType as XmlSchemaSimpleType;
            XmlSchemaSimpleTypeRestriction restriction = simple == null ? null : simple.Content as XmlSchemaSimpleTypeRestriction;
            if (restriction != null)
            {
                if (!restriction.BaseTypeName.IsEmpty)
                    simpleType.BaseType = restriction.BaseTypeName;
                foreach (XmlSchemaObject facet in restriction.Facets)
                {
                    XmlSchemaEnumerationFacet enumeration = facet as XmlSchemaEnumerationFacet;
                    if (enumeration != null)
                        simpleType.AddEnumeration(enumeration.Value);
                }
            }
            if ((simpleType.BaseType == null || simpleType.BaseType.IsEmpty) && schemaType.BaseXmlSchemaType != null && !schemaType.BaseXmlSchemaType.QualifiedName.IsEmpty)
                simpleType.BaseType = schemaType.BaseXmlSchemaType.QualifiedName;
            return simpleType;
        }

        /// <summary>
        /// Attributes and elements of the compiled content model, which holds those of the base
        /// type too; an element inside a repeated group counts as a collection.
        /// </summary>
        private void FillComplexType(GxComplexType type, XmlSchemaComplexType complexType)
        {
            type.Annotation = GetAnnotation(complexType);
            if (complexType.ContentType == XmlSchemaContentType.TextOnly && complexType.BaseXmlSchemaType != null)
                type.BaseType = complexType.BaseXmlSchemaType.QualifiedName;

            foreach (XmlSchemaAttribute attribute in complexType.AttributeUses.Values)
            {
                XmlQualifiedName attributeType = attribute.AttributeSchemaType != null && !attribute.AttributeSchemaType.QualifiedName.IsEmpty
                    ? attribute.AttributeSchemaType.QualifiedName
                    : attribute.SchemaTypeName;
                GxSchemaAttribute gxAttribute = new GxSchemaAttribute(attribute.QualifiedName, attributeType);
                gxAttribute.Annotation = GetAnnotation(attribute);
                type.AddAttribute(gxAttribute);
            }

            AddParticle(type, complexType.ContentTypeParticle ?? complexType.Particle, false);
        }

        private void AddParticle(GxComplexType type, XmlSchemaParticle particle, bool collection)
        {
            if (particle == null)
                return;

            XmlSchemaElement element = particle as XmlSchemaElement;
            if (element != null)
            {
                type.AddElement(BuildElement(element, collection));
                return;
            }

            XmlSchemaGroupBase group = particle as XmlSchemaGroupBase;
            if (group != null)
            {
                foreach (XmlSchemaObject item in group.Items)
                    AddParticle(type, item as XmlSchemaParticle, collection || group.MaxOccurs > 1);
                return;
            }

            XmlSchemaGroupRef groupRef = particle as XmlSchemaGroupRef;
            if (groupRef != null)
                AddParticle(type, groupRef.Particle, collection || groupRef.MaxOccurs > 1);
        }

        private static string GetAnnotation(XmlSchemaAnnotated annotated)
        {
            if (annotated.Annotation == null)
                return "";

            StringBuilder text = new StringBuilder();
            foreach (XmlSchemaObject item in annotated.Annotation.Items)
            {
                XmlSchemaDocumentation documentation = item as XmlSchemaDocumentation;
                if (documentation == null || documentation.Markup == null)
                    continue;
                foreach (XmlNode node in documentation.Markup)
                    text.Append(node.InnerText);
            }
            return text.ToString().Trim();
        }
    }
}
