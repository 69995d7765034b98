/*
 * Resolves the directories the template parser works with: the temp directory, add-in binary and
 * data directories, and extra parser paths. The add-in directories come from a machine-wide
 * registry key. When that key or a value is missing, they fall back to the parser's own directory.
 * Registry values are made to end in a backslash. Parser paths are read once into a static list
 * that later calls reuse. PrivateBinDirectories joins the add-in bin directory and those paths
 * into one semicolon-separated string.
 */
using System;
using System.IO;
using System.Collections;

namespace Jalnora.TemplateEngine
{
    public class PathUtil
    {
        /// <summary>
        /// Shared static cache filled by ParserDirectories; nothing here clears it, so every caller
        /// sees the same list.
        /// </summary>
        private static ArrayList m_ParserDirectories = new ArrayList();

        public PathUtil()
        { }

        public static string TemporaryDirectory
        {
            get { return Path.GetTempPath(); }
        }

        public static string AddInsBinDirectory
        {
            get
            {
                // OpenSubKey returns null when the key is absent, which selects the fallback to
                // the parser's own directory.
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\JalnoRa\Vallevan\" + "2008");
                if (key == null)
                    return new TemplateParserInfo().GetTemplateParserDirectory();
                else
                {
                    object value = key.GetValue("AddinsBinPath");
                    if (value == null)
                        return new TemplateParserInfo().GetTemplateParserDirectory();
                    else
                    {
                        string path = (string)value;
                        // Guarantees a trailing separator, e.g. "C:\Addins" becomes "C:\Addins\",
                        // so names can be appended directly.
                        if (path.EndsWith(@"\"))
                            return path;
                        else
                            return path + @"\";
                    }
                }
            }
        }

        public static string AddInsDataDirectory
        {
            get
            {
                Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\JalnoRa\Vallevan\" + "2008");
                if (key == null)
                    return new TemplateParserInfo().GetTemplateParserDirectory() + "..\\..\\Addins\\";
                else
                {
                    object value = key.GetValue("AddinsDataPath");
                    if (value == null)
                        return new TemplateParserInfo().GetTemplateParserDirectory() + "..\\..\\Addins\\";
                    else
                    {
                        string path = (string)value;
                        if (path.EndsWith(@"\"))
                            return path;
                        else
                            return path + @"\";
                    }
                }
            }
        }

        public static string ParserCurrentDirectory
        {
            get { return new TemplateParserInfo().GetTemplateParserDirectory(); }
        }

        public static ArrayList ParserDirectories
        {
            get
            {
                // The registry is read only while the list is empty. If the key or ParserPath1 is
                // missing, the list stays empty and the registry is read again on every access.
                if (m_ParserDirectories.Count == 0)
                {
                    Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\JalnoRa\Vallevan\" + "2008");
                    if (key != null)
                    {
                        // Reads ParserPath1 through ParserPath9 in order and stops at the first
                        // missing number, so a gap such as a missing ParserPath3 hides every later
                        // value.
                        for (int i = 1; i < 10; i++)
                        {
                            object value = key.GetValue("ParserPath" + i.ToString());
                            if (value == null)
                                break;
                            m_ParserDirectories.Add((string)value);
                        }
                    }
                }
                // Returns the cached list itself, so anything a caller adds or removes changes
                // later results.
                return m_ParserDirectories;
            }
        }

        public static string PrivateBinDirectories()
        {
            string privatebins = "";
           
            // E.g. bin "C:\A\" with parser paths "P1" and "P2" gives "C:\A\;P1;P2;"; the result
            // always ends with a semicolon.
            privatebins = AddInsBinDirectory + ";";
            foreach (string parserPath in ParserDirectories)
            {
                privatebins = privatebins + parserPath + ";";
            }
            return privatebins;
        }

        /// <summary>
        /// Drops everything from the last dot, then deletes remaining dots: "my.page.tpl" gives
        /// "mypage", "readme" is unchanged, ".tpl" gives "".
        /// </summary>
        public static string GetName(string fileName)
        {
            string name = fileName;
            int index = name.LastIndexOf(".");
            if (index != -1)
                name = name.Substring(0, index);
            name = name.Replace(".", "");
            return name;
        }
    }
}
