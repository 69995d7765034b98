using Jalnora.Architecture.Language;

namespace Jalnora.Common.Constants
{
    /// <summary>
    /// Token ids the language nodes give their parts and compare conditions with, as the parsers
    /// and tokenizers number them (TokensIds).
    /// </summary>
    public static class TokenList
    {
        public const int ATTRIBUTE = (int)TokensIds.ATTRIBUTE;
        public const int FUNC = (int)TokensIds.FUNCTION_OR_PROCEDURE_NAME;
        public const int CPXFUNC = (int)TokensIds.BUILTIN_FUNCTION;
        public const int PROGRAM = (int)TokensIds.OBJ_SPEC;
        public const int PROGRAM_MODULE = (int)TokensIds.MODULE;
        public const int STRUCTURE = (int)TokensIds.StructureTypeReference;
        public const int LEVEL = (int)TokensIds.LEVEL;
        // The condition lexer's ids of a rule's "for" and "where" conditions.
        public const int FOR = (int)TokensIds.TFOR;
        public const int WHERE = (int)TokensIds.TWHERE;
    }
}
