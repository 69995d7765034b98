/*
 * Reads one setting from a config.gx file of key=value lines. It looks first in the knowledge base
 * folder and then in the startup folder. It returns an empty string when neither file exists, no
 * key matches, or reading throws.
 */
using System;
using Jalnora.Architecture.Common.Objects;
using System.IO;
using Jalnora.Common.Helpers.IO;

namespace CaldaTro.Common.ConfigGx
{
    public class ConfigGx
    {
        static public string GetValue(KnowledgeBase kb, string key)
        {
            string value = string.Empty;
            key = key.ToLower();

            try
            {
                string root = Path.Combine(kb.Location, "config.gx");
                if (!File.Exists(root))
                    root = Path.Combine(PathHelper.StartupPath, "config.gx");

                if (!File.Exists(root))
                    return value;

                string[] lines = File.ReadAllLines(root);

                int pos;
                string string_key;
                foreach (string line in lines)
                {
                    pos = line.IndexOf("=");
                    if (pos >= 0)
                    {
                        // Keys match case-insensitively but are not trimmed. The value is
                        // everything after the first '=', so for key "port" the line "Port=a=b"
                        // yields "a=b". The first matching line wins.
                        string_key = line.Substring(0, pos);
                        if (string_key.ToLower() == key)
                        {
                            value = line.Substring(pos + 1);
                            break;
                        }
                    }
                }
            }
            catch
            {
                //do nothing.
            }

            return value;
        }
    }
}
