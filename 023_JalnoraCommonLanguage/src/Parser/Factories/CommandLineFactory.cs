/*
 * Builds command-line parser nodes in three forms: an empty CommandLine data record, a
 * BLCommandLine wrapping an existing record (optionally with its Parent set), or a fresh
 * BLCommandLine whose Parameters come from FactoryManager.Factory.CreateObject.
 * CreateCommandLineByData funnels a generic ObjectBase into the wrapping path. An object that is
 * not a CommandLine becomes null there, so the method returns null instead of throwing.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    internal class CommandLineFactory :
        IParserCommandLineFactory																							//[DTOC]
    {																													//[DTOC]
        public CommandLineFactory()
            : base()
        {
        }

        public CommandLine CreateCommandLineData()
        {
            return new CommandLine();
        }

        public IParserCommandLine CreateCommandLineByData(ObjectBase ob)
        {
            return CreateCommandLine(ob as CommandLine);
        }

        public IParserCommandLine CreateCommandLine()
        {
            return new BLCommandLine();
        }

        public IParserCommandLine CreateCommandLine(CommandLine commandline)
        {
            if (commandline == null)
                return null;

            return new BLCommandLine(commandline);
        }

        public IParserCommandLine CreateCommandLine(CommandLine commandline, IParserObjectBase goParent)
        {
            if (commandline == null)
                return null;

            // Parent is set through an object initializer after the constructor has run with the
            // data, so goParent is attached only when the data was non-null.
            return new BLCommandLine(commandline)
            {
                Parent = goParent
            };
        }																												//[DTOCE]

        public IParserCommandLine CreateCommandLine(ObjectBaseCollection parameters)									//[DTOC-AJ]
        {																												//[DTOC-AJ]
            return new BLCommandLine
            {																											//[DTOC-AJ]
                Parameters = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(parameters)	//[DTOC-AJ]
            };																											//[DTOC-AJ]
        }																												//[DTOC-AJ]
    }																													//[DTOC]
}
