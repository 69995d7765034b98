/*
 * Makes command-exit parser objects, either empty or around a CommandExit data record, optionally
 * setting Parent once the object is built. The ObjectBase entry point casts to CommandExit and
 * reuses the data overload, so null input or a record of another type yields null.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class CommandExitFactory : IParserCommandExitFactory
	{
		public CommandExitFactory(){}

		public Jalnora.Architecture.Language.Parser.Data.CommandExit CreateCommandExitData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.CommandExit ();

		}

		public IParserCommandExit CreateCommandExitByData(ObjectBase ob)
		{
			return CreateCommandExit (ob as Jalnora.Architecture.Language.Parser.Data.CommandExit );
		}

		public IParserCommandExit CreateCommandExit()
		{
			return new BLCommandExit ();
		}

		public IParserCommandExit CreateCommandExit(Jalnora.Architecture.Language.Parser.Data.CommandExit commandexit)
		{
			if (commandexit == null) return null;
			return new BLCommandExit (commandexit);
		}

		public IParserCommandExit CreateCommandExit(Jalnora.Architecture.Language.Parser.Data.CommandExit commandexit, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (commandexit == null) return null;
			// The parent overload shares the null guard, so when the record is missing no object
			// is created and no parent is set.
			return new BLCommandExit (commandexit){Parent = goParent};
		}
	}
}
