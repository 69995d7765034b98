/*
 * Creates select-condition objects: blank SelectCondition data, or a BLSelectCondition parser
 * wrapper built from existing data, optionally with a parent node set. Each data-taking overload
 * checks for null first and returns null, so callers must handle a null result.
 */
namespace Jalnora.Common.Language.Parser.Factories
{
	using Jalnora.Architecture.Language.Parser.Data;
	using Jalnora.Architecture.Language.Parser.Factories;
	using Jalnora.Architecture.Language.Parser.Objects;
	using Jalnora.Common.Language.Parser.Objects;

	internal class SelectConditionFactory : IParserSelectConditionFactory
	{

		#region Property Accessors

		#endregion

		#region Constructors

		public SelectConditionFactory()
		{
		}

		#endregion

		#region Create Methods

		public SelectCondition CreateSelectConditionData()
		{
			return new SelectCondition();
		}

		/// <summary>
		/// An argument that is not a SelectCondition fails the 'as' cast and yields null.
		/// </summary>
		public IParserSelectCondition CreateSelectConditionByData(ObjectBase ob)
		{
			return this.CreateSelectCondition(ob as SelectCondition);
		}

		public IParserSelectCondition CreateSelectCondition()
		{
			return new BLSelectCondition();
		}

		public IParserSelectCondition CreateSelectCondition(SelectCondition selectcondition)
		{
			if (selectcondition == null)
				return null;

			return new BLSelectCondition(selectcondition);
		}

		/// <summary>
		/// Assigns goParent as the new wrapper's Parent before returning it.
		/// </summary>
		public IParserSelectCondition CreateSelectCondition(SelectCondition selectcondition, IParserObjectBase goParent)
		{
			if (selectcondition == null)
				return null;

			IParserSelectCondition returnValue = new BLSelectCondition(selectcondition);
			returnValue.Parent = goParent;

			return returnValue;
		}

		#endregion
	}
}
