/*
 * Describes one parameter or return value by XML name, type, direction and collection flag.
 */
using System.Xml;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IExternalMethodParameter
    {
		XmlQualifiedName QualifiedName { get; set; }
		GxType GxType { get; set; }
		XmlQualifiedName Type { get; }
		string InOut { get; set; }
		bool IsCollection {get;}
	}
}
