/*
 * Reports whether a node, after stepping through Target at most two PEM levels, is Domain-coded.
 * For a PEM whose target is a PEM on a domain, the second step reaches the domain and the result
 * is true.
 */
using Jalnora.Architecture.Language.Parser.Objects;
using CaldaTro.Common.Parser;
using Jalnora.Architecture.Language;

namespace Jalnora.Common.Language.Parser.Resolvers
{
    internal class ParentResolver
    {
        public static bool ParentPEMIsEnumExpression(IParserObjectBase item)
        {
            IParserObjectBase parent = item;
            if (item is IParserObjectPEM)
            {
                parent = ((IParserObjectPEM)item).Target;
                if (parent is IParserObjectPEM)
                    parent = ((IParserObjectPEM)parent).Target;
            }
            return parent.Code == ExpressionType.Domain;
        }
    }
}
