/*
 * Provides blank Formula records and BLFormula wrappers. A wrapper can be made from a record, from
 * a record plus a parent, or from separate expression and condition objects.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class FormulaFactory : IParserFormulaFactory
	{
		public Formula CreateFormulaData()
		{
			return new Formula();
		}

		/// <summary>
		/// A non-Formula or null argument casts to null, so the call returns null.
		/// </summary>
		public IParserFormula CreateFormulaByData(ObjectBase ob)
		{
			return CreateFormula(ob as Formula);
		}

		public IParserFormula CreateFormula()
		{
			return new BLFormula();
		}

		public IParserFormula CreateFormula(Formula formula)
		{
			if(formula == null) return null;
			return new BLFormula(formula);
		}

		/// <summary>
		/// Parent is set by the initializer only after the wrapper is built around a non-null
		/// record.
		/// </summary>
		public IParserFormula CreateFormula(Formula formula, IParserObjectBase goParent)
		{
			if(formula == null) return null;
			return new BLFormula(formula)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// The expression and the condition each go through FactoryManager.Factory.CreateObject
		/// independently, filling Expression and then Condition. The arguments are not checked
		/// before use.
		/// </summary>
		public IParserFormula CreateFormula(ObjectBase expression, ObjectBase condition)
		{
			return new BLFormula()
			{
				Expression = FactoryManager.Factory.CreateObject(expression),
				Condition = FactoryManager.Factory.CreateObject(condition)
			};
		}
	}
}
