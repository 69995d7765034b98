/*
 * Extension method that lowercases a string, then uppercases each letter at the start or after
 * whitespace.
 */
using System;

namespace Jalnora.Gam.Helpers
{
    public static class StringHelper
    {
        public static string Capitalize(this string str)
        {
            if (string.IsNullOrEmpty(str))
            {
                // Null stays null and an empty string stays empty.
                return str == null? null: string.Empty;
            }
            else
            {
                char[] charArray = str.ToLower().ToCharArray();
                bool lastCharIsWS = true;


                for (int i = 0; i < charArray.Length; ++i)
                {
                    if (char.IsLetter(charArray[i]))
                    {
                        if (lastCharIsWS)
                        {
                            charArray[i] = System.Char.ToUpper(charArray[i]);
                        }
                    }

                    // Only whitespace starts a new word. "o'NEIL-smith" becomes "O'neil-smith",
                    // since the apostrophe and hyphen are not whitespace.
                    lastCharIsWS = char.IsWhiteSpace(charArray[i]);
                }


                return new String(charArray);
            }
        }
    }
}
