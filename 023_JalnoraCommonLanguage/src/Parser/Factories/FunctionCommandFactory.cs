/*
 * Turns FunctionCommand data records into parser function-command objects, or makes an empty one.
 * CreateFunctionCommandByData narrows a generic ObjectBase with an as cast and forwards it to the
 * data overload. That overload and the parent variant return null for a null record, and the
 * parent variant sets Parent in an initializer after construction.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class FunctionCommandFactory : IParserFunctionCommandFactory
	{
		public FunctionCommandFactory(){}

		public Jalnora.Architecture.Language.Parser.Data.FunctionCommand CreateFunctionCommandData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.FunctionCommand ();

		}

		public IParserFunctionCommand CreateFunctionCommandByData(ObjectBase ob)
		{
			return CreateFunctionCommand (ob as Jalnora.Architecture.Language.Parser.Data.FunctionCommand );
		}

		public IParserFunctionCommand CreateFunctionCommand()
		{
			// Unlike the data overloads, this always returns a new object.
			return new BLFunctionCommand ();
		}

		public IParserFunctionCommand CreateFunctionCommand(Jalnora.Architecture.Language.Parser.Data.FunctionCommand functioncommand)
		{
			if (functioncommand == null) return null;
			return new BLFunctionCommand (functioncommand);
		}

		public IParserFunctionCommand CreateFunctionCommand(Jalnora.Architecture.Language.Parser.Data.FunctionCommand functioncommand, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (functioncommand == null) return null;
			return new BLFunctionCommand (functioncommand){Parent = goParent};
		}
	}
}
