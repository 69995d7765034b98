/*
 * Escapes and unescapes tilde-prefixed brackets in wiki text as entity-like tokens, and runs
 * shared compiled regular expressions under locks. Scape turns "~[[", "~]]", "~[" and "~]" into
 * tokens, UnScape restores them, and UnScapeBrowsable restores them as plain brackets without the
 * tilde. Regexes are built once per pattern string in a static cache, and each use locks the Regex
 * instance.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Text;
using System.Linq;
using Jalnora.Common.Helpers;

 namespace CaldaTro.Common.Wiki
{
    public static class WikiRegEx
    {
        private static Dictionary<string, Regex> m_RegExCache = new Dictionary<string, Regex>();
        /// <summary>
        /// Non-greedy patterns for component and open-command macros, double-bracket internal links
        /// and single-bracket external links; each match stops at the first closing delimiter.
        /// </summary>
        public const string ICOMPONENT_REGEX = @"({{COMPONENT:).*?(}})";
        public const string ILINK_REGEX = @"(\[\[).*?(\]\])";
        public const string EXTLINK_REGEX = @"(\[).*?(\])";
        public const string OPEN_COMMAND_LINK = @"({{OPEN:).*?(}})";

        /// <summary>
        /// Double-bracket entries come before single ones because replacements run in array order:
        /// "~[[Page~]]" becomes "&amp;ampOD;Page&amp;ampCD;", whereas replacing "~[" first would
        /// leave a stray "[" behind.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] m_ScapeReplacements = new KeyValuePair<string, string>[]
        {
            new KeyValuePair<string, string>("~[[", "&ampOD;"),
            new KeyValuePair<string, string>("~]]", "&ampCD;"),
            new KeyValuePair<string, string>("~[", "&ampOS;"),
            new KeyValuePair<string, string>("~]", "&ampCS;")
        };

        private static readonly KeyValuePair<string, string>[] m_UnScapeReplacements = new KeyValuePair<string, string>[]
        {
            new KeyValuePair<string, string>("&ampOD;", "~[["),
            new KeyValuePair<string, string>("&ampCD;", "~]]"),
            new KeyValuePair<string, string>("&ampOS;", "~["),
            new KeyValuePair<string, string>("&ampCS;", "~]")
        };

        private static readonly KeyValuePair<string, string>[] m_UnScapeBrowsableReplacements = new KeyValuePair<string, string>[]
        {
            new KeyValuePair<string, string>("&ampOD;", "[["),
            new KeyValuePair<string, string>("&ampCD;", "]]"),
            new KeyValuePair<string, string>("&ampOS;", "["),
            new KeyValuePair<string, string>("&ampCS;", "]")
        };

        public static string Scape(string content)
        {
            return SmartReplace(content, m_ScapeReplacements);
        }

        public static string UnScape(string content)
        {
            return SmartReplace(content, m_UnScapeReplacements);
        }

        public static string UnScapeBrowsable(string content)
        {
            return SmartReplace(content, m_UnScapeBrowsableReplacements);
        }

        /// <summary>
        /// Counts occurrences of every key only to skip all work when none occur and to size the
        /// StringBuilder; the replacements themselves run one key at a time over the whole text.
        /// Null or empty content is returned as is.
        /// </summary>
        private static string SmartReplace(string content, KeyValuePair<string, string>[] replacements)
        {
            if (!string.IsNullOrEmpty(content))
            {
                int newLength = content.Length;
                int totalOccurrences = 0;
                int[] occurrences = new int[replacements.Length];

                for (int i = 0; i < replacements.Length; i++)
                {
                    string search = replacements[i].Key;
                    
                    occurrences[i] = 0;
                    for (int index = content.IndexOf(search, 0); index >= 0; )
                    {
                        occurrences[i]++;
                        // Each search restarts one character after the previous hit, so
                        // overlapping hits are counted too.
                        index = (index + 1) < content.Length ? content.IndexOf(search, index + 1) : -1;
                    }
                    newLength += occurrences[i] * (replacements[i].Value.Length - search.Length);
                    totalOccurrences += occurrences[i];
                }

                if (totalOccurrences == 0)
                    return content;

                var stringBuilder = new StringBuilder(content, Math.Max(content.Length, newLength));
                
                foreach (var replacement in replacements)
                    stringBuilder.Replace(replacement.Key, replacement.Value);
                
                return stringBuilder.ToString();

            }
            else
            {
                return content;
            }
        }

        /// <summary>
        /// Entries are only ever added, so each distinct pattern string compiles once and stays
        /// cached; the dictionary lock covers lookup and insert together.
        /// </summary>
        private static Regex GetFromCache(string pattern)
        {
            lock(m_RegExCache)
            {
                Regex r;
                if (!m_RegExCache.TryGetValue(pattern, out r))
                {
                    r = new Regex(pattern, RegexOptions.Compiled);
                    m_RegExCache.Add(pattern, r);
                }
                return r;
            } 
        }

        public static string Replace(string input, string pattern, MatchEvaluator matchEvaluator)
        {
            Regex r = GetFromCache(pattern);
            // Locking the cached instance lets only one caller at a time use it.
            lock (r)
            {
                try
                {
                    return r.Replace(input, matchEvaluator);
                }
                finally
                {
                    // Dummy solution in order to prevent InvalidOperationException
                    //The collection has been modified
                    r.Replace(string.Empty, matchEvaluator);
                }
            }
        }

        public static IEnumerable<Match> Matches(string pattern, string input)
        {
            Regex r = GetFromCache(pattern);
            lock (r)
            {
                try
                {
                    // ToList runs the whole match inside the lock; a lazy sequence would be
                    // enumerated after the lock is released.
                    return r.Matches(input).OfType<Match>().ToList();
                }
                finally
                {
                    // Dummy solution in order to prevent InvalidOperationException
                    //The collection has been modified
                    r.Matches("").OfType<Match>().ToList();
                }
            }
        }
    }
}
