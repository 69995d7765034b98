using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates event definition parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserEventDefinitionFactory
	{
		EventDefinition CreateEventDefinitionData();
		IParserEventDefinition CreateEventDefinitionByData(ObjectBase ob);
		IParserEventDefinition CreateEventDefinition();
		IParserEventDefinition CreateEventDefinition(EventDefinition eventdefinition);
		IParserEventDefinition CreateEventDefinition(EventDefinition eventdefinition, IParserObjectBase goParent);
	}
}
