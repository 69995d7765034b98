namespace Jalnora.Common.Helpers.Globalization
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml;

    #endregion

    /// <summary>
    /// Helper class for dealing with country information
    /// </summary>
    public static class Countries
    {
        /// <summary>
        /// Gets the countires.
        /// </summary>
        /// <returns>
        /// An <see cref="CountryInfo"/> collection
        /// </returns>
        public static IEnumerable<CountryInfo> Get()
        {
            // Each call parses the embedded resource again, so nothing is cached between calls.
            XmlDocument doc = Load();
            // The results are lazy, so the document is loaded only when enumeration starts and
            // again on each new enumeration.
            foreach (XmlNode node in doc.SelectNodes("ISO_3166-1_List_en/ISO_3166-1_Entry"))
            {
                yield return new CountryInfo(FixCase(node.SelectSingleNode("ISO_3166-1_Country_name").InnerText), // Country Name
                                             node.SelectSingleNode("ISO_3166-1_Alpha-2_Code_element").InnerText // Country ISO Alpha-2 Code
                    );
            }
        }

        /// <summary>
        /// Corrects the case for each word (besides articles, abbreviations, etc.)
        /// </summary>
        /// <param name="name">
        /// The name to fix.
        /// </param>
        /// <returns>
        /// The name in the correct string format.
        /// </returns>
        private static string FixCase(string name)
        {
            List<string> words = new List<string>();
            // Splitting on single spaces keeps any empty pieces from doubled spaces, so the
            // spacing is rebuilt unchanged by the join below.
            foreach (string s in name.Split(' '))
            {
                // Abbreviations keep their given case, so "U.S." is not lowered to "u.s.".
                if (IsAbbreviation(s))
                {
                    words.Add(s);
                    continue;
                }

                // Articles stay lower case unless they are the first word too, so "THE" inside a
                // name becomes "the".
                string word = s.ToLower();

                if (!IsArticle(word))
                {
                    // Only the first letter is upper-cased, skipping leading punctuation, so
                    // "(KEELING)" becomes "(Keeling)".
                    for (int i = 0; i < word.Length; i++)
                    {
                        if (char.IsLetter(word[i]))
                        {
                            word = word.Substring(0, i) + char.ToUpper(word[i]) + word.Substring(i + 1);
                            break;
                        }
                    }
                }

                words.Add(word);
            }

            return string.Join(" ", words.ToArray());
        }

        /// <summary>
        /// Determines whether the specified string is an abbreviation.
        /// </summary>
        /// <param name="s">
        /// The string.
        /// </param>
        /// <returns>
        /// true if the string is an abbreviation, otherwise, false.
        /// </returns>
        private static bool IsAbbreviation(string s)
        {
            // The match is exact and case-sensitive, so only the upper-case form is kept as given.
            return s == "U.S.";
        }

        /// <summary>
        /// Determines whether the specified string is an article.
        /// </summary>
        /// <param name="s">
        /// The string.
        /// </param>
        /// <returns>
        /// true if the string is an article, otherwise, false.
        /// </returns>
        private static bool IsArticle(string s)
        {
            return s == "of" || s == "the" || s == "and";
        }

        /// <summary>
        /// Returns null when no entry matches. The name is upper-cased because the comparison in
        /// the XPath query is case-sensitive.
        /// </summary>
        public static string GetIsoCode(string name)
        {
            XmlDocument doc = Load();
            // A name containing a double quote would end the XPath literal early and break the
            // query.
            var node = doc.SelectSingleNode(string.Format("ISO_3166-1_List_en/ISO_3166-1_Entry[ISO_3166-1_Country_name=\"{0}\"]/ISO_3166-1_Alpha-2_Code_element", name.ToUpper()));

            if (node == null)
            {
                return null;
            }

            return node.InnerText;
        }

        private static XmlDocument Load()
        {
            // The resource name must match the default namespace plus the file path, or the stream
            // is null and the load fails.
            Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream("Jalnora.Common.Helpers.Globalization.iso_3166-1_list_en.xml");
            XmlDocument doc = new XmlDocument();
            doc.Load(s);

            return doc;
        }
    }
}
