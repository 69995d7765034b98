/*
 * Describes an element from an external schema: its qualified name, Gx and XML types, annotation
 * text and allowed values. Child elements are listed all together and also as fields and levels.
 */
using System.Collections.Generic;
using System.Xml;

namespace Jalnora.EldeRen.Inspectors.Common
{
	public interface IExternalElement
	{
		XmlQualifiedName QualifiedName { get;	}
		string Name { get; }
		string Namespace { get; }
		bool IsCollection { get; }		
		string Annotation { get; }		
		GxStructureComponentType StructureComponentType { get; }
		string AccessType { get; } //Tipo de acceso para campos o estructuras
		GxType GxType { get; }
		GxXmlType XmlType { get; }
		List<string> AllowedValues { get; }
		List<IExternalElement> AllElements { get; }
		List<IExternalElement> Fields { get; }
		List<IExternalElement> Levels { get; }
	}
}
