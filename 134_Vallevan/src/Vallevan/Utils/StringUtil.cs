namespace Vallevan.Utils
{
    using System;
    using System.Globalization;
    using System.Text.RegularExpressions;

    /// <summary>
    /// String functions for our presental logic
    /// </summary>
    public class StringUtil
    {

        /// <summary>
        ///		Replace Function: Finds and replaces substring.
        /// </summary>
        /// <param name="expression">The string to search</param>
        /// <param name="replaced">The string to replace</param>
        /// <param name="replacement">The string to replace with</param>
        /// <returns>A string with the replacement values</returns>
        public static string StringReplace (string expression, string replaced, string replacement) {
            // Throws when expression is null or replaced is null or empty; a null replacement
            // removes each match.
            return expression.Replace(replaced, replacement);
        }

        /// <summary>
        /// Method that provides veracity if a string matches a given regular expression
        /// </summary>
        /// <param name="svalue">The string to search</param>
        /// <param name="expression">The regular expression matching string</param>
        /// <returns></returns>
        /// 
        public static bool RegExMatch(string svalue, string expression) {
            
            // Only the first match is checked, so "a|abc" against "abc" is false: the first match
            // is "a", not the whole string.
            Match mtValue = Regex.Match(svalue, expression);
            // True only when the match starts at 0 and covers every character, like an anchored
            // pattern.
            return (mtValue.Success && mtValue.Index == 0 && mtValue.Length == svalue.Length);
        }

        /// <summary>
        /// Right Trims a string
        /// </summary>
        /// <param name="o"></param>
        /// <returns></returns>
        public static object ObjectStringRightTrim(Object o) {
            // Null, DBNull and non-string values come back unchanged; only space characters are
            // trimmed, not tabs.
            if (o != null && o != DBNull.Value) {
                String s = o as String;
                if (s != null)
                    return s.TrimEnd(' ');
            }
            return o;
        }

        /// <summary>
        ///  Right trims a string
        /// </summary>
        /// <param name="a">The string to trim</param>
        /// <returns>The trimmed string</returns>
        public static String RTrim(String a) {
            // Only spaces are removed; a null string throws.
            return a.TrimEnd(' ');
        }

        /// <summary>
        /// Provides a substring routine liek that of VB6 and up
        /// </summary>
        /// <param name="strIn">The string to substring</param>
        /// <param name="first">Start character</param>
        /// <param name="len">Length desired</param>
        /// <returns>The resulting string</returns>
        public static string Substring(string strIn, int first, int len) {
            // The start is 1-based: Substring("Hello", 2, 3) gives "ell".
            first--;
            try {
                // An overlong length is clamped: ("Hello", 4, 10) gives "lo", and ("Hello", 6, 1)
                // gives "".
                if (strIn.Length <= (first + len)) {
                    // Shorten length if substring falls out of bounds
                    len = strIn.Length - first;
                }
                return strIn.Substring(first, len);
            }
            catch {
                return "";
            }
        }

        /// <summary>
        /// Returns the invariant culture string representation of a decimal.
        /// The length and decimal places are not applied.
        /// </summary>
        /// <param name="value">The numeric value</param>
        /// <param name="length">Total length of string returned</param>
        /// <param name="decimalPlaces">Number of decimal places to pad with zeros</param>
        /// <returns></returns>
        public static string Str(decimal value, int length, int decimalPlaces) {
            // The decimal separator is always '.', whatever the server culture, and the scale is
            // kept: 1234.50m gives "1234.50".
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Dot net standard check that trims both strings
        /// </summary>
        /// <param name="a">Generally a string type</param>
        /// <param name="b">Generally a string type</param>
        /// <returns>True or no depending on equivalence</returns>
        public static bool ObjectStringEquals(object a, object b) {
            String sa = a as String;
            String sb = b as String;

            // Trailing spaces are ignored only when both sides are strings: "ab " equals "ab",
            // case-sensitively in the current culture.
            if (sa != null && sb != null)
            {
                return String.Compare(sa.TrimEnd(' '), sb.TrimEnd(' '), false, CultureInfo.CurrentCulture) == 0;
            }
            else
                return a.Equals(b);
        }
 
        /// <summary>
        /// Similar to the SQL like operator
        /// </summary>
        /// <param name="str">The string to search</param>
        /// <param name="ptrn">The search string (eg. "%L_")</param>
        /// <returns>True or no, depending on the match</returns>
        public static bool Like(string str, string ptrn) {
            int i;

            int j = 0;
            string regexPtrn = "";
            char letter = ' ';

            // Builds the regex one pattern character at a time: "%L_" becomes ".*L.".
            for (i = ptrn.Length - 1; j <= i; j++) {    // For each character in pattern.
                letter = ptrn[j];
                switch (letter) {
                    case '#':
                    case '$':
                    case '*':
                    case '+':
                    case '.':    // Escape the character.
                        regexPtrn = regexPtrn + "\\" + letter;
                        break;
                    case '%':    // Replace with .*
                        regexPtrn = regexPtrn + ".*";
                        break;
                    case '_':    // Replace with .
                        regexPtrn = regexPtrn + ".";
                        break;
                    case '|':
                    case '^':
                    case ':':
                    case '<':
                    case '>':
                    case '\\':
                    case '@':
                    case '~':// Escape the character.
                        regexPtrn = regexPtrn + "\\" + letter;
                        break;
                    // Characters outside both escape lists, such as '(', '[' or '?', are copied as
                    // they are and keep their regex meaning.
                    default: // Any other character remains the same.
                        regexPtrn = regexPtrn + letter;
                        break;
                }
            }

            // After building the regular expression, match it:
            Regex reg = new Regex("^(?:" + regexPtrn + ")\\z");
            // The regex is anchored, so the whole string must match: Like("ABC", "B") is false.
            Match mtValue = reg.Match(str);

            return mtValue.Success;
        }

        /// <summary>
        /// Converts a string to a (double) numeric
        /// </summary>
        /// <param name="strNumber">The string to convert</param>
        /// <returns>The numeric (double) value</returns>
        public static double ToNumeric(string strNumber) {
            // Parsing follows the current culture; null gives 0 and non-numeric text throws.
            return Convert.ToDouble(strNumber);
        }

        /// <summary>
        /// Pads string on the right with the fill character for the specificed length
        /// </summary>
        /// <param name="strNumber">The string to pad</param>
        /// <param name="length">The desired length</param>
        /// <returns>The padded string</returns>
        public static string PadRight(string strNumber, int length, string charFill) {
            // Only the first character of charFill is used, and an empty charFill throws; a string
            // already long enough is returned unchanged.
            return strNumber.PadRight(length, charFill[0]);
        }

        /// <summary>
        /// Pads an object converting it to string with the fill character on the right for the specificed length
        /// </summary>
        /// <param name="strNumber">The string to pad</param>
        /// <param name="length">The desired length</param>
        /// <returns>The padded string</returns>
        public static object PadRight(object strNumber, int length, string charFill)
        {
            // Null and DBNull both come back as DBNull.Value; other objects are padded through
            // ToString().
            if (strNumber != null && strNumber != DBNull.Value)
            {
                return strNumber.ToString().PadRight(length, charFill[0]);
            }
            else
                return DBNull.Value;
        }

        /// <summary>
        /// Pad Left instead of Pad Right (String padded to the left with the fill character)
        /// </summary>
        /// <param name="strNumber">The string to pad</param>
        /// <param name="length">The desired length</param>
        /// <returns>The padded string</returns>
        public static string PadLeft(string strNumber, int length, string charFill) {
            return strNumber.PadLeft(length, charFill[0]);
        }
        /// <summary>
        /// Same null handling as the object PadRight overload: null or DBNull gives DBNull.Value.
        /// </summary>
        public static object PadLeft(object strNumber, int length, string charFill) {
            if (strNumber != null && strNumber != DBNull.Value)
            {
                return strNumber.ToString().PadLeft(length, charFill[0]);
            }
            else
                return DBNull.Value;
        }

        /// <summary>
        /// Converts a lowercase string to uppercase
        /// </summary>
        /// <param name="strLow">The string to convert</param>
        /// <returns>The uppercase string</returns>
        public static string ToUpper(string strLow) {
            // Uses the current culture's casing rules; null throws.
            return strLow.ToUpper();
        }

        /// <summary>
        /// String to be converted to proper case (i.e. JOHN DOE = John Doe)
        /// </summary>
        /// <param name="strLow">The string to convert</param>
        /// <returns>The proper case string</returns>
        public static string ToProperCase(string strLow) {
            String[] arr;
            String sResult;

            sResult = "";
            String delim = "";
            // Empty or all-space input returns "".
            if (strLow.TrimEnd(' ').Length > 0) {
                // Only spaces split words and empty pieces are dropped, so "  jOHN   DOE " gives
                // "John Doe" with single spaces.
                arr = strLow.Split(new string[] {" "}, StringSplitOptions.RemoveEmptyEntries);
                foreach (String item in arr)
                {
                    // Each item has at least one character because empty entries were removed.
                    sResult = sResult + delim + item[0].ToString().ToUpper() + item.Substring(1, item.Length - 1).ToLower();
                    delim = " ";
                }
            }
            return sResult;
        }

        /// <summary>
        /// Like ToProperCase but only first letter is capitalized (i.e. JOHN DOE = John doe)
        /// </summary>
        /// <param name="strLow">The string to convert</param>
        /// <returns>The sentence cased string</returns>
        public static string ToSentenceCase(string strLow) {
            String sResult, sTemp;

            // Leading spaces are dropped but trailing ones are kept: "  HELLO World" gives "Hello
            // world".
            sTemp = strLow.TrimStart(' ');
            sResult = "";
            if (sTemp.Length > 0) {
                sResult = sTemp[0].ToString().ToUpper() + sTemp.Substring(1, sTemp.Length - 1).ToLower();
            }
            return sResult;
        }

        /// <summary>
        /// Search source string for the presence of sub-string
        /// Scans characters from left to right for the given substring.
        /// </summary>
        /// <param name="sSource">Source string to search</param>
        /// <param name="sValue">String search argument</param>
        /// <param name="nPos">Zero-based position where the sub-string starts</param>
        /// <returns></returns>
        public static int StringSearch(string sSource, string sValue, int nPos) {
            // Returns -1 when not found; nPos past the end of sSource throws.
            return sSource.IndexOf(sValue, nPos);
        }

        /// <summary>
        /// Search source string for the presence of sub-string
        /// Scans characters from right to left for the given substring.
        /// </summary>
        /// <param name="sSource">Source string to search</param>
        /// <param name="sValue">String search argument</param>
        /// <param name="nPos">Zero-based position where the sub-string starts</param>
        /// <returns></returns>
        public static int StringSearchRev(string sSource, string sValue, int nPos) {
            // nPos is negated before use, so -5 searches leftward from index 5; a positive nPos
            // gives a negative index and throws.
            return sSource.LastIndexOf(sValue, nPos * -1);
        }
    }
}
