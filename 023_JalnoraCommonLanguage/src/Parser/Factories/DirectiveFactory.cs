/*
 * Builds directive parser nodes: a bare Directive data record, or a BLDirective wrapping a given
 * record, optionally tied to a parent node. Both wrapping overloads return null when the record is
 * null. CreateDirectiveByData reaches them through an as-cast, so an ObjectBase of another type
 * also produces null.
 */
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Architecture.Language.Parser.Factories;
using Jalnora.Common.Language.Parser.Objects;

namespace Jalnora.Common.Language.Parser.Factories
{
    internal class DirectiveFactory :
        IParserDirectiveFactory																		//[DTOC]
    {																								//[DTOC]
        public DirectiveFactory()
            : base()
        {
        }

        public Directive CreateDirectiveData()
        {
            return new Directive();
        }

        public IParserDirective CreateDirectiveByData(ObjectBase ob)
        {
            return CreateDirective(ob as Directive);
        }

        public IParserDirective CreateDirective()
        {
            return new BLDirective();
        }

        public IParserDirective CreateDirective(Directive directive)
        {
            if (directive == null)
                return null;

            return new BLDirective(directive);
        }

        public IParserDirective CreateDirective(Directive directive, IParserObjectBase goParent)
        {
            if (directive == null)
                return null;

            // Parent is assigned in an object initializer, after the BLDirective constructor has
            // run with the data.
            return new BLDirective(directive)
            {
                Parent = goParent
            };
        }																								//[DTOCE]
    }
}
