/*
 * Reads and writes files of period-terminated facts and holds the recursive argument splitter used
 * by Fact.FromString and FactListArgument.FromString. ReadFile gathers lines into statements and
 * passes each to Fact.FromString; WriteFile prints facts back in the same text form and WriteXml
 * exports them under a single root. Parse and StartLikeFact decide whether each comma-separated
 * piece becomes a list, a nested Fact or a plain token.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace CaldaTro.Debugx.SpcParser
{
    public class Parser
    {
        public static List<Fact> ReadFile(string filePath)
        {
            List<Fact> facts = new List<Fact>();
            using (StreamReader reader = new StreamReader(filePath, Encoding.Default))
            {
                string line = reader.ReadLine();
                while (line != null)
                {
                    if (line.Trim() != "")
                    {
                        // A statement may span several lines; following lines are appended with no
                        // separator until the text ends with a period or the file ends.
                        while (!line.EndsWith("."))
                        {
                            string line2 = reader.ReadLine();
                            if (line2 == null)
                                break;
                            line += line2;
                        }

                        // Statements that fail to parse are skipped, so the result can hold fewer
                        // facts than the file has statements.
                        try
                        {
                            Fact fact = Fact.FromString(line);
                            facts.Add(fact);
                        }
                        catch { }
                    }

                    line = reader.ReadLine();
                }
            }

            return facts;
        }

        public static void WriteFile(string filePath, List<Fact> facts)
        {
            WriteFile(filePath, facts.ToArray());
        }

        public static void WriteFile(string filePath, Fact[] facts)
        {
            using (StreamWriter writer = new StreamWriter(filePath, false, Encoding.Default))
            {
                string lastFact = null;
                foreach (Fact fact in facts)
                {
                    if (lastFact == null)
                        lastFact = fact.Name;

                    string name = fact.Name;
                    // Two blank lines are written whenever the name differs from the previous
                    // fact's; facts are not reordered, so interleaved names form several groups.
                    if (name != lastFact)
                    {
                        lastFact = name;
                        for (int i = 0; i < 2; i++)
                        {
                            writer.WriteLine();
                        }
                    }

                    writer.WriteLine(fact.ToString() + ".");
                }
                writer.Close();
            }
        }

        public static void WriteXml(string filePath, Fact[] facts)
        {
            using (XmlWriter xmlw = new XmlTextWriter(filePath, Encoding.UTF8))
            {
                xmlw.WriteStartDocument();
                xmlw.WriteStartElement("GxObject");

                foreach (Fact fact in facts)
                {
                    fact.ToXml(xmlw, fact.Name);
                }

                // Closes any open elements, including the GxObject root.
                xmlw.WriteEndDocument();
                xmlw.Close();

            }
        }

        /// <summary>
        /// Splits on commas only at bracket depth zero and outside single quotes. For "x, [1,2],
        /// f(y)" the pieces are "x", " [1,2]" and " f(y)", which become a simple argument, a list
        /// of 1 and 2, and a Fact named f.
        /// </summary>
        internal static List<FactArgument> Parse(string arguments)
        {
            List<string> stringArguments = new List<string>();
            string partial = "";
            int lexBracket = 0;
            bool inquotes = false;

            for (int i = 0; i < arguments.Length; i++)
            {
                char car = arguments[i];

                // Quote characters stay in the token, and brackets or commas between them are not
                // counted.
                if (car == '\'')
                    inquotes = !inquotes;
                else if (!inquotes)
                {
                    // Square and round brackets share one counter, so their kinds are not matched
                    // against each other.
                    if (car == '[' || car == '(')
                        lexBracket++;
                    else if (car == ']' || car == ')')
                        lexBracket--;
                }

                if (car == ',' && lexBracket <= 0 && !inquotes)
                {
                    stringArguments.Add(partial);
                    partial = "";
                }
                else
                {
                    partial += car;
                }
            }

            // A trailing comma adds no final argument, but an empty piece between two commas
            // becomes an empty simple argument.
            if (partial != "")
            {
                stringArguments.Add(partial);
            }

            List<FactArgument> result = new List<FactArgument>();
            foreach (string arg in stringArguments)
            {
                string s = arg.Trim();
                if (s.StartsWith("[") && s.EndsWith("]"))
                {
                    s = s.Substring(1, s.Length - 2);
                    s = s.Trim();
                    result.Add(FactListArgument.FromString(s));
                }
                else if (StartLikeFact(s))
                {
                    result.Add(Fact.FromString(s));
                }
                else
                {
                    result.Add(new FactSimpleArgument(s));
                }
            }
            return result;
        }

        /// <summary>
        /// True when a '(' follows at least one character and everything before it is a letter or
        /// underscore; "foo_bar(x)" qualifies, while "f1(x)" stays a plain token.
        /// </summary>
        private static bool StartLikeFact(string text)
        {
            if (text.Trim().Length == 0) return false;
            if (text.IndexOf('(') < 1) return false;
            bool start = true;
            for (int i = 0; start && i < text.IndexOf('('); i++)
            {
                start = start && (char.IsLetter(text, i) || text[i] == '_');
            }
            return start;
        }

    }
}
