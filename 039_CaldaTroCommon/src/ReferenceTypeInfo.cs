using System.Text.RegularExpressions;

namespace CaldaTro.Common
{
    public static class ReferenceTypeInfo
    {
        public static bool ReadTableInfo(string info, out bool read, out bool insert, out bool update, out bool delete, out bool isBase)
        {
            // All outputs are cleared first, so they stay false when the method returns false for
            // empty or unmatched text.
            read = insert = update = delete = isBase = false;
            if (string.IsNullOrEmpty(info))
            {
                return false;
            }
            // The pattern is not anchored, so the digits can appear anywhere in the text, for
            // example "xR1I0U1D0". The B part is optional: group 5 is the whole "B?" and group 6
            // is its digit.
            Match match = Regex.Match(info, "R(0|1)I(0|1)U(0|1)D(0|1)(B(0|1))?");
            if (!match.Success)
            {
                return false;
            }
            read = match.Groups[1].Value.Equals("1");
            insert = match.Groups[2].Value.Equals("1");
            update = match.Groups[3].Value.Equals("1");
            delete = match.Groups[4].Value.Equals("1");
            // When the text has no B part, group 6 does not succeed, so "R1I1U0D0" gives isBase
            // false.
            isBase = match.Groups[6].Success && match.Groups[6].Value.Equals("1");
            return true;
        }

        public static string WriteTableInfo(bool read, bool insert, bool update, bool delete, bool isBase)
        {
            // For example, read true and the rest false give "R1I0U0D0B0", which ReadTableInfo
            // parses back to the same flags.
            return string.Format("R{0}I{1}U{2}D{3}B{4}", ToDigit(read), ToDigit(insert), ToDigit(update), ToDigit(delete), ToDigit(isBase));
        }

        public static bool HasReadAccess(string info)
        {
            bool read, insert, update, delete, isBase;
            return ReadTableInfo(info, out read, out insert, out update, out delete, out isBase) && read;
        }

        public static bool HasInsertAccess(string info)
        {
            bool read, insert, update, delete, isBase;
            return ReadTableInfo(info, out read, out insert, out update, out delete, out isBase) && insert;
        }

        public static bool HasUpdateAccess(string info)
        {
            bool read, insert, update, delete, isBase;
            return ReadTableInfo(info, out read, out insert, out update, out delete, out isBase) && update;
        }

        public static bool HasDeleteAccess(string info)
        {
            bool read, insert, update, delete, isBase;
            return ReadTableInfo(info, out read, out insert, out update, out delete, out isBase) && delete;
        }

        public static bool IsBaseTable(string info)
        {
            bool read, insert, update, delete, isBase;
            return ReadTableInfo(info, out read, out insert, out update, out delete, out isBase) && isBase;
        }

        private static int ToDigit(bool flag)
        {
            return flag ? 1 : 0;
        }
    }
}
