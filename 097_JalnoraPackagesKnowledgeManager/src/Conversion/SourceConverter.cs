/*
 * Converts object source text between grammar versions by running it through the language
 * service's parser engine with a converting tokenizer. Transform picks a parser type from the
 * source kind name and calls ConvertYiSourceToRocha. That method first rewrites &variable
 * references from the context's VariablesMap, then tokenizes under two compatibility grammars and
 * forwards the tokenizer's messages to the output. ConvertCardalSourceToTilo is a narrower pass
 * for procedure, web form and trigger sources. When the language service is unavailable or
 * tokenizing fails, the text is returned without tokenizer conversion.
 */
using System;
using System.Collections.Generic;
using System.Text;

using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Common.Diagnostics;

using CaldaTro.Common.Services;

using Jalnora.Packages.KnowledgeManager.Resources;

namespace Jalnora.Packages.KnowledgeManager.Conversion
{
    internal class SourceConverter
    {
        /// <summary>
        /// Any other kind, null included, falls back to Procedure.
        /// </summary>
        internal static ParserType GetType(string sourceType)
        {
            ParserType type = ParserType.Procedure;

            if (sourceType == "Events")
                type = ParserType.WebForm;
            else if (sourceType == "Conditions")
                type = ParserType.Condition;
            else if (sourceType == "Rules")
                type = ParserType.RulesSource;

            return type;
        }

        /// <summary>
        /// Returns true in every case. Empty source leaves convertedSource as passed in, and an
        /// exception replaces it with the original text.
        /// </summary>
        public static bool Transform(string source, string sourceType, XpzConverter.ConverterContext ctxt, ref StringBuilder convertedSource)
        {
            bool success = true;

            try
            {
                if (!string.IsNullOrEmpty(source))
                    convertedSource = new StringBuilder(ConvertYiSourceToRocha(source, GetType(sourceType), ctxt));
            }
            catch (Exception)
            {
                convertedSource = new StringBuilder(source);
            }

            return success;
        }

        public static string ConvertYiSourceToRocha(string source, ParserType ptype, XpzConverter.ConverterContext ctxt)
        {
            if (CalroRaServices.IsLanguageAvailable)
            {
                if (!string.IsNullOrEmpty(source))
                {

                    // Som variables in source are partially replaced by its names.
                    // we need to replace it before tokenize
                    if (ctxt.VariablesMap.Count > 0)
                    {
                        // sorted by comparer or the engine is not able to determine the reference
                        List<string> names = new List<string>();

                        foreach (string key in ctxt.VariablesMap.Keys)
                        {
                            names.Add(key);
                        }
                        // The loop below walks this list from the end, so names are tried in
                        // descending case-insensitive order.
                        names.Sort(StringComparer.InvariantCultureIgnoreCase);

                        StringBuilder src = new StringBuilder();

                        int pos = 0;
                        int pos2 = 0;
                        // Each ampersand copies everything up to and including itself, and then at
                        // most one name after it is replaced by its mapped value. For example,
                        // with Cust mapped to CustomerId, &Cust = 1 becomes &CustomerId = 1.
                        while (pos < source.Length && (pos2 = source.IndexOf('&', pos)) >= 0)
                        {
                            src.Append(source, pos, (pos2 - pos + 1));

                            for (int i = names.Count; i > 0; i--)
                            {
                                string name = names[i - 1];
                                // A case-insensitive match counts only when the next character is
                                // not a letter, digit or underscore, so Cust does not match inside
                                // &Customer. The end of the text counts as a terminator.
                                if (pos2 + name.Length < source.Length && string.Compare(name, source.Substring(pos2 + 1, name.Length), true) == 0)
                                {
                                    char ch = pos2 + name.Length + 1 < source.Length ? source[pos2 + name.Length + 1] : '.';
                                    if (!Char.IsLetterOrDigit(ch) && ch != '_')
                                    {
                                        src.Append(ctxt.VariablesMap[name]);
                                        // Moves past the replaced name so the next copy resumes
                                        // right after it.
                                        pos2 += name.Length;
                                        break;
                                    }
                                }
                            }

                            pos = pos2 + 1;
                        }

                        // Copies the tail after the last ampersand, or the whole source when it
                        // has none.
                        if (pos < source.Length)
                            src.Append(source, pos, (source.Length - pos));

                        if (src.Length > 0)
                            source = src.ToString();
                    }

                    GrammarConverterTokenizer converter = new GrammarConverterTokenizer(ctxt, ptype);

                    ParserInfo pi;
                    pi = new ParserInfo(ptype);
                    pi.SetContextInfo("90CompatibilityGrammar", true);
                    pi.SetContextInfo("CardalCompatibilityGrammar", true);
                    IParserEngine engine = CalroRaServices.Language.CreateEngine();

                    if (engine.Tokenize(converter, false, pi, source))
                    {
                        // Tokenizer messages reach the output only when tokenizing succeeds;
                        // otherwise the substituted source is returned.
                        CommonServices.Output.AddAll(converter.Output, true);

                        return converter.ConvertedSource;
                    }
                }
            }

            return source;
        }

        internal static string ConvertCardalSourceToTilo(string source, ParserType ptype)
        {
            // Other parser types are returned untouched.
            if (ptype == ParserType.Procedure || ptype == ParserType.WebForm || ptype == ParserType.Trigger)
            {
                if (CalroRaServices.IsLanguageAvailable)
                {
                    if (!string.IsNullOrEmpty(source))
                    {
                        //Cardal
                        GrammarTrnBaseConverterTokenizer converter = new GrammarTrnBaseConverterTokenizer();
                        ParserInfo pi;
                        pi = new ParserInfo(ptype);
                        pi.SetContextInfo("CardalCompatibilityGrammar", true);
                        IParserEngine engine = CalroRaServices.Language.CreateEngine();


                        if (engine.Tokenize(converter, false, pi, source))
                        {
                            return converter.ConvertedSource;
                        }
                    }
                }
            }

            return source;
        }
    }
}
