/*
 * Reads one small schema into a GxSchemaDescription and checks what the description and its
 * SchemaParser report: the global element, the named complex and simple types, repetition,
 * enumerations and lookups by kind. Every test builds a fresh description through Describe, so no
 * test depends on state left by another. The schema declares Order as an element whose Line child
 * is unbounded, Line as a named complex type holding a Qty, and Qty as a decimal restricted to the
 * values 1 and 2.
 */
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Jalnora.EldeRen.Inspectors.Common;
using Xunit;

namespace Jalnora.Specifier.Tests
{
    public class SchemaParserTests
    {
        const string Ns = "urn:orders";
        /// <summary>
        /// Declares one global element and then two named types, and the first test expects the
        /// structures in that same order.
        /// </summary>
        const string Xsd = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema' targetNamespace='urn:orders' xmlns:t='urn:orders' elementFormDefault='qualified'>
  <xs:element name='Order'>
    <xs:complexType>
      <xs:sequence>
        <xs:element name='Id' type='xs:int'/>
        <xs:element name='Line' type='t:Line' maxOccurs='unbounded'/>
      </xs:sequence>
      <xs:attribute name='code' type='xs:string'/>
    </xs:complexType>
  </xs:element>
  <xs:complexType name='Line'>
    <xs:sequence><xs:element name='Qty' type='t:Qty'/></xs:sequence>
  </xs:complexType>
  <xs:simpleType name='Qty'>
    <xs:restriction base='xs:decimal'><xs:enumeration value='1'/><xs:enumeration value='2'/></xs:restriction>
  </xs:simpleType>
</xs:schema>";

        static GxSchemaDescription Describe()
        {
            XmlSchemas schemas = new XmlSchemas();
            schemas.Add(XmlSchema.Read(new StringReader(Xsd), null));
            // The schema is read with no validation callback, so a malformed schema string throws
            // from XmlSchema.Read before the description is built; the two nulls leave the other
            // constructor inputs unset.
            return new GxSchemaDescription(schemas, null, null);
        }

        [Fact]
        public void SchemaIsReadIntoElementsAndTypes()
        {
            GxSchemaDescription description = Describe();

            Assert.Equal(new[] { "Order", "Line", "Qty" }, description.GetStructures().Select(t => t.QualifiedName.Name).ToArray());
            IGxXmlType order = description.GetStructures()[0];
            Assert.Equal(SchemaDefinitionType.XsdElement, order.SchemaType);
            // Line is picked out of Order's content by its local name, and maxOccurs='unbounded'
            // on it is what makes IsCollection true.
            GxNameType line = order.GetContentDescription(order.QualifiedName).Single(d => d.Name.Name == "Line");
            Assert.True(line.IsCollection);
        }

        [Fact]
        public void RepeatedElementMarksItsTypeAsCollectionItem()
        {
            GxSchemaDescription description = Describe();
            IGxXmlType order = description.SchemaParser.GetElement(new XmlQualifiedName("Order", Ns));

            IGxXmlType line = description.GetRelatedTypes(order).Single(t => t.QualifiedName.Name == "Line");

            // IsCollectionItem is tri-state, so it is compared with bool3.TRUE rather than with a
            // plain bool.
            Assert.Equal(bool3.TRUE, line.IsCollectionItem);
        }

        [Fact]
        public void SimpleTypeKeepsItsBaseTypeAndValues()
        {
            // The named simple type is found through GetComplexType and comes back as a
            // GxSimpleType, hence the cast; any other runtime type would make the cast throw.
            GxSimpleType qty = (GxSimpleType)Describe().SchemaParser.GetComplexType(new XmlQualifiedName("Qty", Ns));

            Assert.Equal("decimal", qty.BaseType.Name);
            // Enumeration values keep their schema order and stay strings, so '1' and '2' are not
            // read as decimals.
            Assert.Equal(new[] { "1", "2" }, qty.AllowedValues.ToArray());
        }

        [Fact]
        public void LookupByKindFindsOnlyWhatTheSchemaDeclares()
        {
            SchemaParser parser = Describe().SchemaParser;
            XmlQualifiedName order = new XmlQualifiedName("Order", Ns);

            // Order is declared only as an element, so asking for it as a type gives null, while
            // Unknown accepts any kind.
            Assert.Null(parser.GetSchemaObject(order, SchemaDefinitionType.XsdType));
            Assert.NotNull(parser.GetSchemaObject(order, SchemaDefinitionType.Unknown));
            Assert.Null(parser.GetElement(new XmlQualifiedName("Missing", Ns)));
            Assert.True(parser.ExistsInSchema(new XmlQualifiedName("Qty", Ns)));
            // xs:string is built in and not declared by this schema, so it is reported as absent.
            Assert.False(parser.ExistsInSchema(new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema")));
        }
    }
}
