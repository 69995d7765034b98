/*
 * Writes translated messages to per-language files in three formats: a key=value text file, a YAML
 * file, and a JavaScript file that assigns entries of gx.msg. MsgComposition collects writers
 * through its static Create methods, forwards each code and translation pair to all of them, and
 * closes them together. Each writer escapes the pair for its own syntax. Only the text writer
 * reads the ReplaceQuotedParms and EscapeSpecialChars settings, which CreateTextMessage sets
 * before the writer is used.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Jalnora.Packages.Generators.Services
{
    class MessageStreamWriter : StreamWriter
    {
        /// <summary>
        /// Set through write-only properties and false unless assigned; only
        /// TextMessageStreamWriter reads them.
        /// </summary>
        protected bool m_ReplaceQuotedParms;
        protected bool m_EscapeSpecialChars;

        protected MessageStreamWriter(String fileName, bool append)
            : base(fileName, append) { }

        public virtual void WriteMessage(string code, string translation) { }
        public bool ReplaceQuotedParms { set { m_ReplaceQuotedParms = value; } }
        public bool EscapeSpecialChars { set { m_EscapeSpecialChars = value; } }
    }

    class TextMessageStreamWriter : MessageStreamWriter
    {
        /// <summary>
        /// These are parallel arrays: entry i of each old array is replaced by entry i of its new
        /// array. That turns %1..%9 into {0}..{8}, and quoted '{0}' into ''{0}''.
        /// </summary>
        private readonly string[] m_StrOld = new string[9] { "%1", "%2", "%3", "%4", "%5", "%6", "%7", "%8", "%9" };
        private readonly string[] m_StrNew = new string[9] { "{0}", "{1}", "{2}", "{3}", "{4}", "{5}", "{6}", "{7}", "{8}" };
        private readonly string[] m_StrQOld = new string[9] { "'{0}'", "'{1}'", "'{2}'", "'{3}'", "'{4}'", "'{5}'", "'{6}'", "'{7}'", "'{8}'" };
        private readonly string[] m_StrQNew = new string[9] { "''{0}''", "''{1}''", "''{2}''", "''{3}''", "''{4}''", "''{5}''", "''{6}''", "''{7}''", "''{8}''" };

        public TextMessageStreamWriter(string path, string langName)
            : base(FileName(path, langName), false) { }

        public static string FileName(string path, string langName) { return Path.Combine(path, string.Format("messages.{0}.txt", langName)); }

        /// <summary>
        /// Backslashes are doubled first so that the backslashes added by later steps are not
        /// doubled again. The platform newline sequence is removed entirely before lone \n and \r
        /// become two-character escapes, so on Windows a\r\nb becomes ab. = is escaped because it
        /// separates the key from the value, and null or empty input is returned unchanged.
        /// </summary>
        private static string EscapeSpecialCharacters(string msg)
        {
            if (!String.IsNullOrEmpty(msg))
            {
                //escape special chars
                if (msg.IndexOf('\\') >= 0)
                    msg = msg.Replace("\\", "\\\\");
                if (msg.IndexOf(Environment.NewLine) >= 0)
                    msg = msg.Replace(Environment.NewLine, String.Empty);
                if (msg.IndexOf('\n') >= 0)
                    msg = msg.Replace("\n", "\\n");
                if (msg.IndexOf('\r') >= 0)
                    msg = msg.Replace("\r", "\\r");
                if (msg.IndexOf('=') >= 0)
                    msg = msg.Replace("=", "\\=");
                return msg;
            }
            else return msg;

        }

        /// <summary>
        /// Placeholders are replaced in order, and the loop stops at the first number not found.
        /// Value %1 of %2 becomes Value {0} of {1}, but a message holding only %2 keeps %2.
        /// </summary>
        public override void WriteMessage(String code, String translation)
        {
            int i = 0;
            int pos = translation.IndexOf(m_StrOld[i]);
            while (pos >= 0 && i < m_StrOld.Length)
            {
                translation = translation.Replace(m_StrOld[i], m_StrNew[i]);
                i++;
                if (i < m_StrOld.Length)
                    pos = translation.IndexOf(m_StrOld[i]);
            }

            // Runs after the conversion above, so it also catches parameters written as '%1'; '%1'
            // becomes '{0}' and then ''{0}''. The same stop-at-first-missing rule applies.
            if (m_ReplaceQuotedParms)
            {
                i = 0;
                pos = translation.IndexOf(m_StrQOld[i]);
                while (pos >= 0 && i < m_StrQOld.Length)
                {
                    translation = translation.Replace(m_StrQOld[i], m_StrQNew[i]);
                    i++;
                    if (i < m_StrQOld.Length)
                        pos = translation.IndexOf(m_StrQOld[i]);
                }
            }

            if (m_EscapeSpecialChars)
            {
                code = EscapeSpecialCharacters(code);
                translation = EscapeSpecialCharacters(translation);
            }

            // Any newline still present, which happens when escaping is off, becomes a space so
            // each message stays on one line.
            WriteLine(String.Format("{0}={1}", code, translation.Replace('\n', ' ')));
        }
    }

    class YamlMessageStreamWriter : MessageStreamWriter
    {
        public YamlMessageStreamWriter(string path, string langName)
            : base(FileName(path, langName), false) { m_First = true; }

        public static string FileName(string path, string langName) { return Path.Combine(path, string.Format("messages.{0}.yaml", langName)); }

        public override void WriteMessage(String code, String translation)
        {
            // The encoding comment and --- marker are written before the first message only, so a
            // file that gets no messages stays empty.
            if (m_First)
            {
                WriteLine("# encoding: UTF-8");
                WriteLine("---");
                m_First = false;
            }
            // Code and translation become double-quoted YAML scalars. Backslashes are doubled
            // before quotes are escaped, so He said "hi" becomes "He said \"hi\"", and line breaks
            // in the translation become spaces.
            WriteLine(String.Format(@"""{0}"" : ""{1}""", code.Replace("\\", "\\\\").Replace("\"", "\\\""), translation.Replace("\\", "\\\\").Replace('\n', ' ').Replace('\r', ' ').Replace("\"", "\\\"")));
        }
        private bool m_First;
    }

    class JsMessageStreamWriter : MessageStreamWriter
    {
        public JsMessageStreamWriter(string path, string langName)
            : base(FileName(path, langName), false) { }

        public static string FileName(string path, string langName) { return Path.Combine(path, string.Format("messages.{0}.js", langName)); }

        /// <summary>
        /// Same steps as the text writer's escaping except the last, which escapes double quotes
        /// because the values go inside JavaScript string literals.
        /// </summary>
        private static string EscapeSpecialCharacters(string msg)
        {
            if (!String.IsNullOrEmpty(msg))
            {
                //escape special chars
                if (msg.IndexOf('\\') >= 0)
                    msg = msg.Replace("\\", "\\\\");
                if (msg.IndexOf(Environment.NewLine) >= 0)
                    msg = msg.Replace(Environment.NewLine, String.Empty);
                if (msg.IndexOf('\n') >= 0)
                    msg = msg.Replace("\n", "\\n");
                if (msg.IndexOf('\r') >= 0)
                    msg = msg.Replace("\r", "\\r");
                if (msg.IndexOf('"') >= 0)
                    msg = msg.Replace("\"", "\\\"");
                


                return msg;
            }
            else return msg;
        }

        public override void WriteMessage(String code, String translation)
        {
            // Code ok with translation Say "yes" produces gx.msg["ok"]="Say \"yes\"";
            WriteLine(String.Format("gx.msg[\"{0}\"]=\"{1}\";", EscapeSpecialCharacters(code), EscapeSpecialCharacters(translation)));

        }
    }

    class MsgComposition : List<MessageStreamWriter>
    {
        /// <summary>
        /// Both flags are set on the new writer before it is added, and so before any message is
        /// written.
        /// </summary>
        public static void CreateTextMessage(MsgComposition sw, string path, string langName, bool replaceQuotedParms, bool escapeSpecialChars)
        {
            TextMessageStreamWriter swt = new TextMessageStreamWriter(path, langName);
            swt.ReplaceQuotedParms = replaceQuotedParms;
            swt.EscapeSpecialChars = escapeSpecialChars;
            sw.Add(swt);
        }

        public static void CreateJsMessage(MsgComposition sw, string path, string langName)
        {
            sw.Add(new JsMessageStreamWriter(path, langName));
        }
        public static void CreateYamlMessage(MsgComposition sw, string path, string langName)
        {
            sw.Add(new YamlMessageStreamWriter(path, langName));
        }

        /// <summary>
        /// Sends the pair to every writer in the order they were added.
        /// </summary>
        public void WriteMessage(string code, string description)
        {
            foreach (MessageStreamWriter isw in this)
            {
                isw.WriteMessage(code, description);
            }
        }

        public void Close()
        {
            foreach (MessageStreamWriter isw in this)
            {
                isw.Close();
            }
        }
    }
}
