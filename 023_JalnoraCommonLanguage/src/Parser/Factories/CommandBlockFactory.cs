/*
 * Produces command-block parser objects in one of four ways: empty, wrapped around a CommandBlock
 * data record, wrapped with a parent set afterwards, or assembled from a body collection and an
 * end token. The ObjectBase entry point casts to CommandBlock and delegates, and the data-based
 * overloads answer null when no record arrives.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class CommandBlockFactory : IParserCommandBlockFactory
	{
		public CommandBlockFactory(){}

		public Jalnora.Architecture.Language.Parser.Data.CommandBlock CreateCommandBlockData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.CommandBlock ();

		}

		public IParserCommandBlock CreateCommandBlockByData(ObjectBase ob)
		{
			return CreateCommandBlock (ob as Jalnora.Architecture.Language.Parser.Data.CommandBlock );
		}

		public IParserCommandBlock CreateCommandBlock()
		{
			return new BLCommandBlock ();
		}

		public IParserCommandBlock CreateCommandBlock(Jalnora.Architecture.Language.Parser.Data.CommandBlock commandblock)
		{
			if (commandblock == null) return null;
			return new BLCommandBlock (commandblock);
		}

		public IParserCommandBlock CreateCommandBlock(Jalnora.Architecture.Language.Parser.Data.CommandBlock commandblock, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (commandblock == null) return null;
			return new BLCommandBlock (commandblock){Parent = goParent};
		}

		public IParserCommandBlock CreateCommandBlock(ObjectBaseCollection body, ObjectBase end)
		{
			// Body and End are each converted through FactoryManager.Factory before being stored
			// on the new block.
			return new BLCommandBlock { Body = FactoryManager.Factory.CreateObject(body), End = FactoryManager.Factory.CreateObject(end) };
		}
	}
}
