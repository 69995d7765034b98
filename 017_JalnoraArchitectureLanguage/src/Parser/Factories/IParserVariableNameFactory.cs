/*
 * Creates variable-name parse nodes, keeping the VariableName data record apart from its
 * IParserVariableName wrapper; one overload accepts data typed only as ObjectBase.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	public interface IParserVariableNameFactory
	{
		VariableName CreateVariableNameData();
		IParserVariableName CreateVariableNameByData(ObjectBase ob);
		IParserVariableName CreateVariableName();
		IParserVariableName CreateVariableName(VariableName variablename);
		IParserVariableName CreateVariableName(VariableName variablename, IParserObjectBase goParent);
	}
}
