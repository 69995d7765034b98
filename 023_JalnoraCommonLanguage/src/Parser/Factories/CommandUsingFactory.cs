/*
 * Produces parser objects for a using-command, either blank or built from a CommandUsing data
 * record. A null record gives a null result rather than an object, and the overload with goParent
 * attaches the new object to that parent.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class CommandUsingFactory : NxParserFactories.IParserCommandUsingFactory
    {
        public CommandUsingFactory() { }
        public NxParserData.CommandUsing CreateCommandUsingData() { return new NxParserData.CommandUsing(); }
        /// <summary>
        /// A generic record is narrowed with 'as'. A record of a different type arrives as null and
        /// so produces null.
        /// </summary>
        public NxParserObjects.IParserCommandUsing CreateCommandUsingByData(NxParserData.ObjectBase ob) { return CreateCommandUsing(ob as NxParserData.CommandUsing); }
        public NxParserObjects.IParserCommandUsing CreateCommandUsing() { return new BLCommandUsing(); }
        public NxParserObjects.IParserCommandUsing CreateCommandUsing(NxParserData.CommandUsing commandusing)
        {
            if (commandusing == null) return null;
            return new BLCommandUsing(commandusing);
        }
        public NxParserObjects.IParserCommandUsing CreateCommandUsing(NxParserData.CommandUsing commandusing, NxParserObjects.IParserObjectBase goParent)
        {
            if (commandusing == null) return null;
            // Parent is set through an object initializer, so it takes effect right after the
            // record-based constructor has run.
            return new BLCommandUsing(commandusing) { Parent = goParent };
        }
    } 
}
