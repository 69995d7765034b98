/*
 * Drives a GOLD LALR parser engine over a source string and turns its stream of parse messages
 * into a SyntaxTree. Each instance loads its compiled grammar once, from an embedded resource
 * named by the subclass. Every Parse call builds a fresh engine over that grammar and stores the
 * resolver for subclasses to query. The loop hands token text and rule reductions to the abstract
 * GetTokenText and CreateSyntaxNode, and the engine keeps their results as each symbol's syntax
 * node. Every error message becomes a ParseException with a numeric code.
 */
using System.IO;
using System.Reflection;
using System.Text;

using GoldParser;

using Jalnora.Aldanix.Parser.Resources;
using Jalnora.Aldanix.Parser.Data;

namespace Jalnora.Aldanix.Parser
{
    public abstract class AbstractParser
    {
        
        /// <summary>
        /// Base error codes carried by ParseException; ConditionalRuleParser adds its own codes
        /// starting at 21, so the two ranges stay apart.
        /// </summary>
        public const int LEXICAL_ERROR = 1;
        public const int SYNTAX_ERROR = 2;
        public const int INTERNAL_ERROR = 3;
        public const int GRAMMAR_NOT_LOADED_ERROR = 4;
        public const int COMMENT_ERROR = 5;
        
        /// <summary>
        /// Grammar from the CFG file
        /// </summary>
        private GoldParser.Grammar m_Grammar;

        private GoldParser.Parser m_Parser;
        
        private IParserDataResolver m_Resolver;


        /// <summary>
        /// Reads the abstract GrammarFileName from the base constructor, so the override runs
        /// before any subclass constructor body and must not depend on subclass instance fields.
        /// </summary>
        public AbstractParser()
        {
            LoadGrammarFromAssembly(GrammarFileName);
        }

        /// <summary>
        /// Loops until Accept and returns the tree, or throws on the first error; it never returns
        /// a partial result. m_Parser and m_Resolver are replaced on each call, so one instance
        /// cannot serve overlapping parses.
        /// </summary>
        public SyntaxTree Parse(string source, IParserDataResolver resolver)
        {
            InitializeParser(source, resolver);

            SyntaxTree retVal = null;

            bool done = false;
            while (!done)
            {
                ParseMessage response = m_Parser.Parse();

                switch (response)
                {
                    case ParseMessage.Reduction:
                        {
                            // The node the subclass builds becomes the value of this rule's
                            // left-hand symbol, which later reductions read back through
                            // GetReductionSyntaxNode.
                            m_Parser.TokenSyntaxNode = CreateSyntaxNode();
                            break;
                        }
                    case ParseMessage.Accept:
                        {
                            // The last reduced node is the root; when the input reduces only
                            // through rules the subclass maps to null, the tree wraps null.
                            retVal = new SyntaxTree((SyntaxNode)m_Parser.TokenSyntaxNode);
                            done = true;
                            break;
                        }
                    case ParseMessage.TokenRead:
                        {
                            // Token text is stored as a string, so reductions can read operators
                            // and identifiers by child index.
                            m_Parser.TokenSyntaxNode = GetTokenText();
                            break;
                        }
                    case ParseMessage.LexicalError:
                        {
                            throw new ParseException(LEXICAL_ERROR, string.Format(ParserMessages.LexicalError, 
                                                                                  m_Parser.LineNumber, 
                                                                                  m_Parser.TokenText));
                        }
                    case ParseMessage.SyntaxError:
                        {
                            StringBuilder expectedTokens = new StringBuilder();
                            // Each expected symbol is prefixed with a space, giving for example "
                            // identifier numericconst", and then formatted into the message with
                            // the line number.
                            foreach (Symbol symbol in m_Parser.GetExpectedTokens())
                            {
                                expectedTokens.Append(' ');
                                expectedTokens.Append(symbol.ToString());
                            }

                            throw new ParseException(SYNTAX_ERROR, string.Format(ParserMessages.SyntaxError,
                                                                                 m_Parser.LineNumber,
                                                                                 expectedTokens));
                        }
                    case ParseMessage.InternalError:
                        {
                            throw new ParseException(INTERNAL_ERROR, string.Format(ParserMessages.InternalError, "4"));
                        }
                    case ParseMessage.NotLoadedError:
                        {
                            throw new ParseException(GRAMMAR_NOT_LOADED_ERROR, string.Format(ParserMessages.InternalError, "5"));
                        }
                    case ParseMessage.CommentError:
                        {
                            throw new ParseException(COMMENT_ERROR, ParserMessages.CommentError);
                        }
                    // Not used messages
                    case ParseMessage.CommentBlockRead:
                    case ParseMessage.CommentLineRead:
                        {
                            break;
                        }
                }
            }

            return retVal;
        }


        protected IParserDataResolver Resolver {
            get { return m_Resolver; }
        }
        
        protected GoldParser.Parser Parser {
            get { return m_Parser; }
        }
        
        protected abstract SyntaxNode CreateSyntaxNode();

        protected abstract string GetTokenText();

        protected abstract string GrammarFileName { get; }


        private void InitializeParser(string source, IParserDataResolver resolver)
        {
            m_Resolver = resolver;

            // Create a TextReader
            StringReader txtReader = new StringReader(source);
            
            // TrimReductions makes the engine skip reductions whose right side is a single
            // nonterminal. Chain rules such as <Expression> ::= <OrExp> therefore raise no
            // Reduction and need no case in CreateSyntaxNode.
            m_Parser = new GoldParser.Parser(txtReader, m_Grammar) {TrimReductions = true};
        }
        
        private void LoadGrammarFromAssembly(string grammarFileName)
        {
            Assembly assem = GetType().Assembly;

            // The resource name is the assembly's simple name plus the file name, so
            // "Grammars.ConditionExpression.cgt" in an assembly named X becomes
            // "X.Grammars.ConditionExpression.cgt". GetType() resolves to the subclass, so the
            // grammar must be embedded in the subclass's assembly.
            Stream grammarStream = assem.GetManifestResourceStream(assem.GetName().Name + "." + grammarFileName);

            BinaryReader br = new BinaryReader(grammarStream);

            m_Grammar = new GoldParser.Grammar(br);
        }
    }
}
