/*
 * Creates blank LogicOperation records and BLLogicOperation wrappers from them, optionally with a
 * parent. There is no constructor from separate parts here, unlike the general operation factory.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	internal class LogicOperationFactory : IParserLogicOperationFactory
	{
		public LogicOperation CreateLogicOperationData()
		{
			return new LogicOperation();
		}

		/// <summary>
		/// The as-cast yields null when the input is null or not a LogicOperation, and that null
		/// propagates as the return value.
		/// </summary>
		public IParserLogicOperation CreateLogicOperationByData(ObjectBase ob)
		{
			return CreateLogicOperation(ob as LogicOperation);
		}

		public IParserLogicOperation CreateLogicOperation()
		{
			return new BLLogicOperation();
		}

		public IParserLogicOperation CreateLogicOperation(LogicOperation logicoperation)
		{
			if(logicoperation == null) return null;
			return new BLLogicOperation(logicoperation);
		}

		/// <summary>
		/// A null record gives null. Otherwise Parent is set to goParent after the wrapper is
		/// constructed.
		/// </summary>
		public IParserLogicOperation CreateLogicOperation(LogicOperation logicoperation, IParserObjectBase goParent)
		{
			if(logicoperation == null) return null;
			return new BLLogicOperation(logicoperation)
			{
				Parent = goParent
			};
		}
	}
}
