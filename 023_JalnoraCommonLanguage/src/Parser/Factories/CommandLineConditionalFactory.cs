/*
 * Creates conditional command-line parser objects in three ways: empty, wrapped around a
 * CommandLineConditional data record, or assembled straight from a collection of condition
 * records. Overloads that take a record return null when it is null, and the overload with
 * goParent also sets Parent on the result.
 */
using Jalnora.Common.Language.Parser.Objects;
using NxParserData = Jalnora.Architecture.Language.Parser.Data;
using NxParserObjects = Jalnora.Architecture.Language.Parser.Objects;
using NxParserFactories = Jalnora.Architecture.Language.Parser.Factories;
namespace Jalnora.Common.Language.Parser.Factories
{
    internal class CommandLineConditionalFactory : NxParserFactories.IParserCommandLineConditionalFactory
    {
        public CommandLineConditionalFactory() { }
        public NxParserData.CommandLineConditional CreateCommandLineConditionalData() { return new NxParserData.CommandLineConditional(); }
        /// <summary>
        /// A record that is not a CommandLineConditional becomes null through the 'as' cast, and
        /// the call then returns null.
        /// </summary>
        public NxParserObjects.IParserCommandLineConditional CreateCommandLineConditionalByData(NxParserData.ObjectBase ob) { return CreateCommandLineConditional(ob as NxParserData.CommandLineConditional); }
        public NxParserObjects.IParserCommandLineConditional CreateCommandLineConditional() { return new BLCommandLineConditional(); }
        public NxParserObjects.IParserCommandLineConditional CreateCommandLineConditional(NxParserData.CommandLineConditional commandlineconditional)
        {
            if (commandlineconditional == null) return null;
            return new BLCommandLineConditional(commandlineconditional);
        }
        public NxParserObjects.IParserCommandLineConditional CreateCommandLineConditional(NxParserData.CommandLineConditional commandlineconditional, NxParserObjects.IParserObjectBase goParent)
        {
            if (commandlineconditional == null) return null;
            return new BLCommandLineConditional(commandlineconditional) { Parent = goParent };
        }
        /// <summary>
        /// Builds from conditions alone, with no full record. The shared factory manager turns the
        /// condition records into parser objects, and the base command-line fields keep whatever
        /// the parameterless constructor gives them.
        /// </summary>
        public NxParserObjects.IParserCommandLineConditional CreateCommandLineConditional(NxParserData.ObjectBaseCollection conditions)
        {
            return new BLCommandLineConditional() {Conditions = NxParserFactories.FactoryManager.Factory.CreateObject(conditions)};
        }
    } 
}
