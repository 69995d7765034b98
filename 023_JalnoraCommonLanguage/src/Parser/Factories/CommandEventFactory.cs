/*
 * Creates command-event parser objects in one of four ways: empty, from a CommandEvent data
 * record, from a record with a parent, or from four parsed pieces (event name, the two parameter
 * parentheses and a key). A generic ObjectBase is cast down to CommandEvent and handed to the data
 * overload. A null record, including one produced by a failed cast, gives back null.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
	class CommandEventFactory : IParserCommandEventFactory
	{
		public CommandEventFactory(){}

		public Jalnora.Architecture.Language.Parser.Data.CommandEvent CreateCommandEventData()
		{
			return new Jalnora.Architecture.Language.Parser.Data.CommandEvent ();

		}

		public IParserCommandEvent CreateCommandEventByData(ObjectBase ob)
		{
			return CreateCommandEvent (ob as Jalnora.Architecture.Language.Parser.Data.CommandEvent );
		}

		public IParserCommandEvent CreateCommandEvent()
		{
			return new BLCommandEvent ();
		}

		public IParserCommandEvent CreateCommandEvent(Jalnora.Architecture.Language.Parser.Data.CommandEvent commandevent)
		{
			if (commandevent == null) return null;
			return new BLCommandEvent (commandevent);
		}

		public IParserCommandEvent CreateCommandEvent(Jalnora.Architecture.Language.Parser.Data.CommandEvent commandevent, Jalnora.Architecture.Language.Parser.Objects.IParserObjectBase goParent)
		{
			if (commandevent == null) return null;
			// Parent is assigned by the initializer only after the data constructor has run.
			return new BLCommandEvent (commandevent){Parent = goParent};
		}

		public IParserCommandEvent CreateCommandEvent(ObjectBase eventname, ObjectBase openparametersparenthesis, ObjectBase closeparametersparenthesis, ObjectBase key)
		{
			// The four pieces are converted through FactoryManager.Factory in the initializer's
			// order and stored on the new event; no parent is set on this path.
			return new BLCommandEvent
						{
							EventName = FactoryManager.Factory.CreateObject(eventname), 
							OpenParametersParenthesis = FactoryManager.Factory.CreateObject(openparametersparenthesis), 
							CloseParametersParenthesis = FactoryManager.Factory.CreateObject(closeparametersparenthesis),  
							Key = FactoryManager.Factory.CreateObject(key)
						};
		}
	}
}
