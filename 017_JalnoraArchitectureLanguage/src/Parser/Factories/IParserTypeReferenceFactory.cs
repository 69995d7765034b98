/*
 * Creates type-reference parse nodes; the overloads go from no input, to existing TypeReference
 * data, to that data plus a parent parser object.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserTypeReferenceFactory
	{
		TypeReference CreateTypeReferenceData();
		IParserTypeReference CreateTypeReferenceByData(ObjectBase ob);
		IParserTypeReference CreateTypeReference();
		IParserTypeReference CreateTypeReference(TypeReference typereference);
		IParserTypeReference CreateTypeReference(TypeReference typereference, IParserObjectBase goParent);
	}
}
