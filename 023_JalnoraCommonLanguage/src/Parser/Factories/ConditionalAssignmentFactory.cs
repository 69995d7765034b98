/*
 * Builds BLConditionalAssignment wrappers for the parser layer. A wrapper can start empty, wrap an
 * existing ConditionalAssignment data record, or be put together from a raw condition collection.
 * The data creator only returns a blank record; callers fill it and then pass it to one of the
 * wrapping overloads.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class ConditionalAssignmentFactory : IParserConditionalAssignmentFactory
	{
		public ConditionalAssignment CreateConditionalAssignmentData()
		{
			return new ConditionalAssignment();
		}

		/// <summary>
		/// The as-cast gives null for a null argument and for any record that is not a
		/// ConditionalAssignment. The overload below then returns null instead of throwing an
		/// invalid-cast error.
		/// </summary>
		public IParserConditionalAssignment CreateConditionalAssignmentByData(ObjectBase ob)
		{
			return CreateConditionalAssignment(ob as ConditionalAssignment);
		}

		public IParserConditionalAssignment CreateConditionalAssignment()
		{
			return new BLConditionalAssignment();
		}

		public IParserConditionalAssignment CreateConditionalAssignment(ConditionalAssignment conditionalassignment)
		{
			// A null record produces no wrapper at all, so callers must be ready to receive null
			// here.
			if(conditionalassignment == null) return null;
			return new BLConditionalAssignment(conditionalassignment);
		}

		/// <summary>
		/// The object initializer runs after the constructor, so Parent holds goParent when the
		/// wrapper is returned.
		/// </summary>
		public IParserConditionalAssignment CreateConditionalAssignment(ConditionalAssignment conditionalassignment, IParserObjectBase goParent)
		{
			if(conditionalassignment == null) return null;
			return new BLConditionalAssignment(conditionalassignment)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// The collection is handed to FactoryManager.Factory.CreateObject, and the result becomes
		/// Condition. This overload does not test its argument, so it returns a new wrapper every
		/// time.
		/// </summary>
		public IParserConditionalAssignment CreateConditionalAssignment(ObjectBaseCollection condition)
		{
			return new BLConditionalAssignment()
			{
				Condition = FactoryManager.Factory.CreateObject(condition)
			};
		}
	}
}
