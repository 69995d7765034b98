/*
 * Builds reserved-word parser nodes, either as an empty ReservedWord data record or as a
 * BLReservedWord wrapping an existing record, with or without a parent node. Null data returns
 * null. So does an ObjectBase that is not a ReservedWord when passed to CreateReservedWordByData,
 * because the as-cast turns it into null before the same null check.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    internal class ReservedWordFactory :
        IParserReservedWordFactory 																		//[DTOC]
    {																									//[DTOC]
        public ReservedWordFactory()
            : base()
        {
        }

        public ReservedWord CreateReservedWordData()
        {
            return new ReservedWord();
        }

        public IParserReservedWord CreateReservedWordByData(ObjectBase ob)
        {
            return CreateReservedWord(ob as ReservedWord);
        }

        public IParserReservedWord CreateReservedWord()
        {
            return new BLReservedWord();
        }

        public IParserReservedWord CreateReservedWord(ReservedWord reservedword)
        {
            if (reservedword == null)
                return null;

            return new BLReservedWord(reservedword);
        }

        public IParserReservedWord CreateReservedWord(ReservedWord reservedword, IParserObjectBase goParent)
        {
            if (reservedword == null)
                return null;

            // The parent link is set only in this overload; the single-argument overload leaves
            // Parent at whatever the BLReservedWord constructor gives it.
            return new BLReservedWord(reservedword)
            {
                Parent = goParent
            };
        }  																						//[DTOCE]
    }                                                                                               //[DTOC]
}
