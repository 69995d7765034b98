/*
 * Builds parser array-name objects in one of four ways: empty, wrapped around an ArrayName data
 * record, wrapped with Parent set afterwards, or assembled from parsed parenthesis and parameter
 * pieces. The ObjectBase entry point narrows its input with an as cast and hands it to the data
 * overload, which returns null for a missing record.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class ArrayNameFactory : IParserArrayNameFactory
	{
		public ArrayNameFactory(){}

		public Jalnora.Architecture.Language.Parser.Data.ArrayName CreateArrayNameData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.ArrayName ();

		}

		public IParserArrayName CreateArrayNameByData(ObjectBase ob)
		{
			// A record that is not an ArrayName becomes null here, so the call returns null
			// instead of throwing.
			return CreateArrayName (ob as Jalnora.Architecture.Language.Parser.Data.ArrayName );
		}

		public IParserArrayName CreateArrayName()
		{
			return new BLArrayName ();
		}

		public IParserArrayName CreateArrayName(Jalnora.Architecture.Language.Parser.Data.ArrayName arrayname)
		{
			if (arrayname == null) return null;
			return new BLArrayName (arrayname);
		}

		public IParserArrayName CreateArrayName(Jalnora.Architecture.Language.Parser.Data.ArrayName arrayname, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (arrayname == null) return null;
			return new BLArrayName (arrayname){Parent = goParent};
		}

		public IParserArrayName CreateArrayName(ObjectBase openparenthesis, Jalnora.Architecture.Language.Parser.Data.ObjectBaseCollection parameters, ObjectBase closeparenthesis)
		{
			// Each piece is passed through the shared FactoryManager.Factory before it is stored,
			// in the order open parenthesis, parameters, close parenthesis.
			return new BLArrayName
			{
				OpenParenthesis = FactoryManager.Factory.CreateObject(openparenthesis),
				Parameters = FactoryManager.Factory.CreateObject(parameters),
				CloseParenthesis = FactoryManager.Factory.CreateObject(closeparenthesis)
			};
		}
	}
}
