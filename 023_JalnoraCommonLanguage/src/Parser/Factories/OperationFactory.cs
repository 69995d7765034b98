/*
 * Creates blank Operation records and BLOperation wrappers. A wrapper is made either from a
 * record, optionally parented, or from a first operand, an operator symbol and a second operand.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class OperationFactory : IParserOperationFactory
	{
		public Operation CreateOperationData()
		{
			return new Operation();
		}

		/// <summary>
		/// A null or non-Operation argument casts to null, and the result is null.
		/// </summary>
		public IParserOperation CreateOperationByData(ObjectBase ob)
		{
			return CreateOperation(ob as Operation);
		}

		public IParserOperation CreateOperation()
		{
			return new BLOperation();
		}

		public IParserOperation CreateOperation(Operation operation)
		{
			if(operation == null) return null;
			return new BLOperation(operation);
		}

		/// <summary>
		/// A null record returns null. For a real record, goParent becomes Parent after the
		/// constructor runs.
		/// </summary>
		public IParserOperation CreateOperation(Operation operation, IParserObjectBase goParent)
		{
			if(operation == null) return null;
			return new BLOperation(operation)
			{
				Parent = goParent
			};
		}

		/// <summary>
		/// The three raw parts are each converted through FactoryManager.Factory.CreateObject and
		/// stored as FirstOper, SymOper and SecondOper, keeping their left-to-right order. A new
		/// wrapper is returned even when the arguments are null.
		/// </summary>
		public IParserOperation CreateOperation(ObjectBase firstoper, ObjectBase symoper, ObjectBase secondoper)
		{
			return new BLOperation()
			{
				FirstOper = FactoryManager.Factory.CreateObject(firstoper),
				SymOper = FactoryManager.Factory.CreateObject(symoper),
				SecondOper = FactoryManager.Factory.CreateObject(secondoper)
			};
		}
	}
}
