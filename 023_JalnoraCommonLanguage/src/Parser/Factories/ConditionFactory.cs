/*
 * Creates condition nodes for the parser, either as bare Condition data or as BLCondition objects
 * behind IParserCondition. The data overloads wrap existing Condition data and return null when it
 * is missing, and one of them also sets a parent. The two-part overload fills an empty BLCondition
 * with an expression and punctuation built by the shared FactoryManager.Factory.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Common.Language.Parser.Factories
{
	/// <summary>
	/// Class ConditionFactory. Concrete objects factories for business language.
	/// </summary>
	internal class ConditionFactory : IParserConditionFactory
	{
		/// <summary>
		/// Constructor ConditionFactory.
		/// </summary>
		public ConditionFactory()
		{
		}

		#region IParserConditionFactory Members

		public Condition CreateConditionData()
		{
			return new Condition();
		}
		public IParserCondition CreateConditionByData(ObjectBase ob)
		{
			// Anything that is not a Condition becomes null through the as cast, which gives a
			// null result.
			return CreateCondition(ob as Condition);
		}

		public IParserCondition CreateCondition()
		{
			return new Jalnora.Common.Language.Parser.Objects.BLCondition();
		}

		public IParserCondition CreateCondition(Condition condition)
		{
			if (condition == null)
				return null;
			return new Jalnora.Common.Language.Parser.Objects.BLCondition(condition);
		}

		public IParserCondition CreateCondition(Condition condition, IParserObjectBase goParent)
		{
			if (condition == null)
				return null;
			Common.Language.Parser.Objects.BLCondition bl = new Jalnora.Common.Language.Parser.Objects.BLCondition(condition);
			bl.Parent = goParent;
			return bl;
		}

		public IParserCondition CreateCondition(ObjectBase expression, ObjectBase punctuation)
		{
			IParserCondition condition = new Common.Language.Parser.Objects.BLCondition();
			// Both parts are handed as-is to the shared factory, so what a null part yields
			// depends on that factory.
			condition.Expression = FactoryManager.Factory.CreateObject(expression);
			condition.Punctuation = FactoryManager.Factory.CreateObject(punctuation);
			return condition;
		}
		#endregion
	}
}
