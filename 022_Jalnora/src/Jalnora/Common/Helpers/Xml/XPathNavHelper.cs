/*
 * Extension and static helpers that evaluate an XPath from a navigator through XPathCache and read
 * the first match as a string, int, enum, bool or navigator. ReadStr does the reading for the
 * others. ReadInt, ReadEnum and ReadBool return the caller's default when the text is missing or
 * does not parse.
 */
using System;
using System.Xml.XPath;
using System.Text;
using Mvp.Xml.Common.XPath;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Enums;

namespace Jalnora.Common.Helpers.Xml
{
    /// <summary>
    /// Description of XPathHelper.
    /// </summary>
    public static class XPathNavHelper
    {

        /// <summary>
        /// A match with an empty value still returns true, so a caller can tell a missing node from
        /// an empty one, which ReadStr cannot.
        /// </summary>
        public static bool TryGetStr(this XPathNavigator nav, string xpath, out string value)
        {
            value = string.Empty;

            XPathNodeIterator i = XPathCache.Select(xpath, nav);
            if (i.MoveNext())
            {
                value = i.Current.Value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Turns each character into one ISO-8859-1 byte, then decodes those bytes with the given
        /// code page. For example, 'é' is byte 0xE9, which code page 1251 reads as 'й'. An empty
        /// result skips the conversion.
        /// </summary>
        public static string Read90Str(XPathNavigator nav, string xpath, int codepage)
        {
            string str = ReadStr(nav, xpath);
            if (!string.IsNullOrEmpty(str))
            {
                Encoding iso8859 = Encoding.GetEncoding("iso-8859-1");
                byte[] bytes = Encoding.Convert(Encoding.Unicode, iso8859, Encoding.Unicode.GetBytes(str));
                Encoding cpenc = Encoding.GetEncoding(codepage);
                byte[] converted = Encoding.Convert(cpenc, Encoding.Unicode, bytes);
                str = Encoding.Unicode.GetString(converted);
            }

            return str;
        }

        public static string ReadStr(this XPathNavigator nav, string xpath)
        {
            return ReadStr(nav, xpath, string.Empty);
        }

        /// <summary>
        /// Only the first match is used. A node that is present but empty yields "", not the
        /// default.
        /// </summary>
        public static string ReadStr(this XPathNavigator nav, string xpath, string defaultValue)
        {
            XPathNodeIterator i = XPathCache.Select(xpath, nav);
            if (i.MoveNext())
            {
                return i.Current.Value;
            }

            return defaultValue;
        }

        /// <summary>
        /// As SelectSingleNode, with the node found given as a T (null when it is not one).
        /// </summary>
        public static bool SelectSingleNode<T>(XPathNavigator nav, string xpath, out T node) where T : XPathNavigator
        {
            XPathNavigator found;
            bool selected = SelectSingleNode(nav, xpath, out found);
            // The return value still reports whether anything matched, so true can come with a
            // null node.
            node = found as T;
            return selected;
        }

        public static bool SelectSingleNode(XPathNavigator nav, string xpath, out XPathNavigator node)
        {
            node = null;

            XPathNodeIterator i = XPathCache.Select(xpath, nav);
            if (i.MoveNext())
            {
                // The iterator may move its Current navigator as it advances, so an independent
                // navigator is created for the caller.
                node = i.Current.CreateNavigator();
                return true;
            }

            return false;
        }

        public static int ReadInt(XPathNavigator nav, string name, int nDefault)
        {
            // An error while evaluating the XPath is logged here, and the default is returned.
            try
            {
                string value = ReadStr(nav, name);
                int nRead;
                if (value.Length > 0 && int.TryParse(value, out nRead))
                {
                    return nRead;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }

            return nDefault;
        }

        public static EnumType ReadEnum<EnumType>(XPathNavigator nav, string name, EnumType nDefault) where EnumType : struct
        {
            try
            {
                string value = ReadStr(nav, name);
                EnumType eRead;
                if (value.Length > 0 && EnumHelper.TryParse(value, out eRead))
                {
                    return eRead;
                }
            }
            catch (Exception ex)
            {
                ExceptionManager.LogException(ex);
            }

            return nDefault;
        }

        public static bool ReadBool(XPathNavigator nav, string name, bool bDefault)
        {
            bool eRead;
            // bool.TryParse accepts "true" or "false" in any case, so "1" gives bDefault. Unlike
            // ReadInt, XPath errors are not caught here.
            if (bool.TryParse(ReadStr(nav, name), out eRead))
            {
                return eRead;
            }

            return bDefault;
        }
    }
}
