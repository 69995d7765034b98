/*
 * Ways an attribute value can be written in XML.
 */
using System;
namespace Jalnora.Packages.Patterns.Specification
{
	public enum AttributeSerialization
	{
		Attribute,
		Element,
		InnerText,
		CData
	}
}
