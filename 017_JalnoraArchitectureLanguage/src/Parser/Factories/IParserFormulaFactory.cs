using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;

namespace Jalnora.Architecture.Language.Parser.Factories
{
	/// <summary>
	/// Creates formula parser objects: a bare data record, an object from a record (null for a record of
	/// another type), or a new object optionally under a parent.
	/// </summary>
	public interface IParserFormulaFactory
	{
		Formula CreateFormulaData();
		IParserFormula CreateFormulaByData(ObjectBase ob);
		IParserFormula CreateFormula();
		IParserFormula CreateFormula(Formula formula);
		IParserFormula CreateFormula(Formula formula, IParserObjectBase goParent);
		IParserFormula CreateFormula(ObjectBase expression, ObjectBase condition);
	}
}
