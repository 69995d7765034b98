/*
 * Builds Commands parser nodes: an empty Commands data record, a BLCommands wrapping a given
 * record (with or without a parent node), or a new BLCommands whose Name comes from
 * FactoryManager.Factory.CreateObject. The by-data method narrows a generic ObjectBase with an
 * as-cast, so passing anything but a Commands record yields null rather than an exception.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    internal class CommandsFactory :
        IParserCommandsFactory																					//[DTOC]
    {																											//[DTOC]
        public CommandsFactory()
            : base()
        {
        }

        public Commands CreateCommandsData()
        {
            return new Commands();
        }

        public IParserCommands CreateCommandsByData(ObjectBase ob)
        {
            return CreateCommands(ob as Commands);
        }

        public IParserCommands CreateCommands()
        {
            return new BLCommands();
        }

        public IParserCommands CreateCommands(Commands commands)
        {
            if (commands == null)
                return null;

            return new BLCommands(commands);
        }

        public IParserCommands CreateCommands(Commands commands, IParserObjectBase goParent)
        {
            if (commands == null)
                return null;

            return new BLCommands(commands)
            {
                Parent = goParent
            };
        }																										//[DTOCE]

        /// <summary>
        /// Unlike the wrapping overloads this one has no null check; a null name is handed straight
        /// to CreateObject, and whatever that returns becomes Name.
        /// </summary>
        public IParserCommands CreateCommands(ObjectBase name)													//[DTOC-AJ]
        {																										//[DTOC-AJ]
            return new BLCommands
            {																									//[DTOC-AJ]
                Name = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(name)	//[DTOC-AJ]
            };																									//[DTOC-AJ]
        }																										//[DTOC-AJ]
    }																											//[DTOC]
}
