/*
 * Produces BLConditionalCondition wrappers in four ways: empty, around a ConditionalCondition
 * record, around such a record with a parent attached, or built from a single condition object.
 * Blank records come from the data creator, and the wrapping overloads consume them.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ConditionalConditionFactory : IParserConditionalConditionFactory
	{
		public ConditionalCondition CreateConditionalConditionData()
		{
			return new ConditionalCondition();
		}

		/// <summary>
		/// Passing anything other than a ConditionalCondition, or null, makes the cast yield null,
		/// and the result is then null.
		/// </summary>
		public IParserConditionalCondition CreateConditionalConditionByData(ObjectBase ob)
		{
			return CreateConditionalCondition(ob as ConditionalCondition);
		}

		public IParserConditionalCondition CreateConditionalCondition()
		{
			return new BLConditionalCondition();
		}

		public IParserConditionalCondition CreateConditionalCondition(ConditionalCondition conditionalcondition)
		{
			if(conditionalcondition == null) return null;
			return new BLConditionalCondition(conditionalcondition);
		}

		/// <summary>
		/// The record is wrapped first, and then Parent is set to goParent through the initializer.
		/// A null record returns null before any parent is attached.
		/// </summary>
		public IParserConditionalCondition CreateConditionalCondition(ConditionalCondition conditionalcondition, IParserObjectBase goParent)
		{
			if(conditionalcondition == null) return null;
			return new BLConditionalCondition(conditionalcondition)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// This takes one ObjectBase, where the conditional-assignment factory takes a collection.
		/// The value is converted by FactoryManager.Factory.CreateObject and stored as Condition.
		/// </summary>
		public IParserConditionalCondition CreateConditionalCondition(ObjectBase condition)
		{
			return new BLConditionalCondition()
			{
				Condition = FactoryManager.Factory.CreateObject(condition)
			};
		}
	}
}
