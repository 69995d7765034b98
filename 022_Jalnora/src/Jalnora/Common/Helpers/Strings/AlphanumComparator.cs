/*
 * Compares strings chunk by chunk, each chunk being a maximal run of digits or of non-digits that
 * Chunk finds from the current position. Two digit chunks compare by numeric value without
 * parsing, so numbers of any length work. Any other pair of chunks compares with the
 * StringComparison given at construction. The first unequal chunk decides; if one string runs out,
 * the one with less left over comes first.
 */
using System;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Orders names the way a person reads them: runs of digits compare by their number, so "Item2"
    /// comes before "Item10"; the rest compares with the given string comparison.
    /// </summary>
    public class AlphanumComparator : IComparer<string>
    {
        private readonly StringComparison m_Comparison;

        public AlphanumComparator(StringComparison comparison)
        {
            m_Comparison = comparison;
        }

        public int Compare(string x, string y)
        {
            // Null sorts before any string, and two nulls are equal.
            if (x == null || y == null)
                return x == null ? (y == null ? 0 : -1) : 1;

            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                bool xDigit = char.IsDigit(x[i]), yDigit = char.IsDigit(y[j]);
                // Each chunk's kind comes from its own first character. So "a1" against "ab"
                // compares "a" with "ab" as text.
                int xEnd = Chunk(x, i, xDigit), yEnd = Chunk(y, j, yDigit);
                int result;
                if (xDigit && yDigit)
                {
                    // Leading zeros are dropped, so "007" and "7" compare equal. A longer
                    // remaining number is larger, and equal lengths compare digit by digit: "10"
                    // beats "9" by length, and "12" beats "10" ordinally.
                    string xNumber = x.Substring(i, xEnd - i).TrimStart('0'), yNumber = y.Substring(j, yEnd - j).TrimStart('0');
                    result = xNumber.Length != yNumber.Length ? xNumber.Length.CompareTo(yNumber.Length) : string.CompareOrdinal(xNumber, yNumber);
                }
                else
                    result = string.Compare(x.Substring(i, xEnd - i), y.Substring(j, yEnd - j), m_Comparison);
                if (result != 0)
                    return result;
                i = xEnd;
                j = yEnd;
            }
            // Whatever is left decides: "a" against "a1" ends with 0 and 1 characters left, so "a"
            // comes first.
            return (x.Length - i).CompareTo(y.Length - j);
        }

        private static int Chunk(string s, int start, bool digits)
        {
            int end = start;
            while (end < s.Length && char.IsDigit(s[end]) == digits)
                end++;
            return end;
        }
    }
}
