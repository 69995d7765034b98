/*
 * Builds parser objects for a for-command. It can return an empty data record or an empty
 * BLCommandFor, or wrap an existing data record in a BLCommandFor. Record-based overloads return
 * null when the record is null, and one of them also sets the new object's Parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class CommandForFactory : NxParserFactories.IParserCommandForFactory
    {
        public CommandForFactory() { }
        public NxParserData.CommandFor CreateCommandForData() { return new NxParserData.CommandFor(); }
        /// <summary>
        /// The 'as' cast turns a record of any other type into null, so a mismatched record yields
        /// null instead of an exception.
        /// </summary>
        public NxParserObjects.IParserCommandFor CreateCommandForByData(NxParserData.ObjectBase ob) { return CreateCommandFor(ob as NxParserData.CommandFor); }
        public NxParserObjects.IParserCommandFor CreateCommandFor() { return new BLCommandFor(); }
        public NxParserObjects.IParserCommandFor CreateCommandFor(NxParserData.CommandFor commandfor)
        {
            if (commandfor == null) return null;
            return new BLCommandFor(commandfor);
        }
        public NxParserObjects.IParserCommandFor CreateCommandFor(NxParserData.CommandFor commandfor, NxParserObjects.IParserObjectBase goParent)
        {
            if (commandfor == null) return null;
            return new BLCommandFor(commandfor) { Parent = goParent };
        }
    } 
}
