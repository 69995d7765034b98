/*
 * The four kinds of XML Schema construct a type can be.
 */
namespace Jalnora.EldeRen.Inspectors.Common
{
	public enum GxXmlType
    {
		Attribute,
		Element,
		SimpleType,
		ComplexType
	}
}
