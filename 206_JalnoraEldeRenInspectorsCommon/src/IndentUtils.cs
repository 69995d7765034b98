/*
 * Static helpers for XML output: tab indentation, a shared namespace generation setting and a
 * type's display name.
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

		public static NamespacesGenerationType nsGenerationType;

		public static string GetIndentString(int indent)
		{
			// Uses one tab per level, so an indent of 2 gives two tab characters, and a negative
			// indent makes the string constructor throw.
			return new string('\t', indent);
		}

		public static NamespacesGenerationType GetXmlNamespacesGeneration()
		{
			return nsGenerationType;
		}

		public static string GetXmlType(IGxXmlType gxt)
		{
			if (gxt is GxComplexType)
              return ((GxComplexType)gxt).Type.Name;
			else if (gxt is GxSimpleType)
			  return ((GxSimpleType)gxt).Type.Name;                   
			else
			  return "<unknown>";
		}
	}
}
