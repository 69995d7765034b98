/*
 * Makes blank Function records and BLFunction wrappers. A wrapper comes either from a record,
 * optionally with a parent, or from the pieces of a call: name, opening parenthesis, parameter
 * collection and closing parenthesis.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class FunctionFactory : IParserFunctionFactory
	{
		public Function CreateFunctionData()
		{
			return new Function();
		}

		/// <summary>
		/// The as-cast maps null and any non-Function record to null, and that null passes straight
		/// through as the result.
		/// </summary>
		public IParserFunction CreateFunctionByData(ObjectBase ob)
		{
			return CreateFunction(ob as Function);
		}

		public IParserFunction CreateFunction()
		{
			return new BLFunction();
		}

		public IParserFunction CreateFunction(Function function)
		{
			if(function == null) return null;
			return new BLFunction(function);
		}

		/// <summary>
		/// A null record stops here with null. Otherwise the wrapper gets goParent as its Parent.
		/// </summary>
		public IParserFunction CreateFunction(Function function, IParserObjectBase goParent)
		{
			if(function == null) return null;
			return new BLFunction(function)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// Each of the four pieces is converted by FactoryManager.Factory.CreateObject, in the
		/// order Name, OpenParenthesis, Parameters, CloseParenthesis. Parameters is the only piece
		/// given as a collection, so the converter is called with an ObjectBaseCollection for that
		/// slot and with single ObjectBase values for the rest.
		/// </summary>
		public IParserFunction CreateFunction(ObjectBase name, ObjectBase openparenthesis, ObjectBaseCollection parameters, ObjectBase closeparenthesis)
		{
			return new BLFunction()
			{
				Name = FactoryManager.Factory.CreateObject(name),
				OpenParenthesis = FactoryManager.Factory.CreateObject(openparenthesis),
				Parameters = FactoryManager.Factory.CreateObject(parameters),
				CloseParenthesis = FactoryManager.Factory.CreateObject(closeparenthesis)
			};
		}
	}
}
