/*
 * Builds directive-block parser nodes in three ways: as bare DirectiveBlock data, as a
 * BLDirectiveBlock wrapping existing data, or assembled from its four syntactic pieces. The
 * wrapping overloads return null for null data. The by-data entry reaches them through an as-cast,
 * so a mismatched ObjectBase also gives null. The parent-aware overload sets Parent only after
 * construction, so the tree link is whatever goParent the caller passes.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    internal class DirectiveBlockFactory :
        IParserDirectiveBlockFactory                                                                //[DTOC]
    {                                                                                               //[DTOC]
        public DirectiveBlockFactory()
            : base()
        {
        }

        public DirectiveBlock CreateDirectiveBlockData()
        {
            return new DirectiveBlock();
        }

        public IParserDirectiveBlock CreateDirectiveBlockByData(ObjectBase ob)
        {
            return CreateDirectiveBlock(ob as DirectiveBlock);
        }

        public IParserDirectiveBlock CreateDirectiveBlock()
        {
            return new BLDirectiveBlock();
        }

        public IParserDirectiveBlock CreateDirectiveBlock(DirectiveBlock directiveblock)
        {
            if (directiveblock == null)
                return null;

            return new BLDirectiveBlock(directiveblock);
        }

        public IParserDirectiveBlock CreateDirectiveBlock(DirectiveBlock directiveblock, IParserObjectBase goParent)
        {
            if (directiveblock == null)
                return null;

            return new BLDirectiveBlock(directiveblock)
            {
                Parent = goParent
            };
        }																							//[DTOCE]

        /// <summary>
        /// Assembles a block from its parts in source order: the directive list, the opening token,
        /// the body items and the closing token. Each part goes separately through
        /// FactoryManager.Factory.CreateObject, and the four assignments run in initializer order.
        /// There is no null check, so null parts reach CreateObject unchanged.
        /// </summary>
        public IParserDirectiveBlock CreateDirectiveBlock(ObjectBaseCollection directives, ObjectBase openblock, ObjectBaseCollection content, ObjectBase closeblock)	//[DTOC-AJ]
        {																							//[DTOC-AJ]
            return new BLDirectiveBlock
            {																						//[DTOC-AJ]
                Directives = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(directives),			//[DTOC-AJ]
                OpenBlock = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(openblock),				//[DTOC-AJ]
                Content = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(content),					//[DTOC-AJ]
                CloseBlock = Jalnora.Architecture.Language.Parser.Factories.FactoryManager.Factory.CreateObject(closeblock)				//[DTOC-AJ]
            };																						//[DTOC-AJ]
        }																							//[DTOC-AJ]
    }                                                                                               //[DTOC]
}
