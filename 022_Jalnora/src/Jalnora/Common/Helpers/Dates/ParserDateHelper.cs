/*
 * Parses date and time text into numeric parts. For dates, ToYMD calls ToYLYMD, which walks the
 * column of the nfrom_to_state table chosen by the format, pulls digit tokens with NextDateToken
 * and drops delimiters; ToYMD then widens short years with AdjustDate. For times, ToTime pulls
 * tokens with NextTimeToken and applies an AM/PM suffix, then HMSToSeconds returns seconds since
 * midnight, or -1 when a part is out of range. ValidateDay checks a parsed triple on its own. All
 * members are static, and the transition table is shared but no member writes to it.
 */
namespace Jalnora.Common.Helpers.Dates
{
    public class ParserDateHelper
    {
        /// <summary>
        /// Each value's number is used by NextState as a column index into nfrom_to_state, so the
        /// order of the members matters; YMD shares column 0 with Ansi.
        /// </summary>
        public enum FMT
        {
            Ansi,
            MDY,
            MDY2,
            DMY,
            DMY2,
            // Year-month-day is the ANSI order.
            YMD = Ansi
        }

        /// <summary>
        /// Rows are parser states, columns are formats, and each entry is the state that follows.
        /// States 1, 3 and 5 read year, month and day; 2, 4 and 6 either drop a delimiter or read
        /// the month, day or year directly; 7 ends the loop. Traced: Ansi runs 1,2,3,4,5 (year,
        /// month, day), MDY runs 3,4,5,6,1 (month, day, year), and MDY2 runs 5,2,3,6,1 (day, month,
        /// year).
        /// </summary>
        private static short[,] nfrom_to_state =
        {
            {
                1,
                3,
                5,
                3,
                5
            },
            {
                2,
                7,
                7,
                7,
                7
            },
            {
                3,
                3,
                3,
                3,
                3
            },
            {
                4,
                4,
                6,
                4,
                6
            },
            {
                5,
                5,
                5,
                5,
                5
            },
            {
                7,
                6,
                2,
                6,
                2
            },
            {
                7,
                1,
                1,
                1,
                1
            }
        };

        private static bool IsDateDelimiter(char c)
        {
            return c == '-' || c == '.' || c == '/';
        }

        private static bool IsTimeDelimiter(char c)
        {
            // '.' counts as both a date delimiter and a time delimiter.
            return c == ':' || c == '.';
        }

        /// <summary>
        /// The state must be 0 to 6, because state 7 has no row in the table.
        /// </summary>
        private static short NextState(short state, FMT fmt)
        {
            var from_type = (short)fmt;
            return ParserDateHelper.nfrom_to_state[state, from_type];
        }

        /// <summary>
        /// Reads one token from the front of exp and returns the rest. A leading space starts a run
        /// of up to count spaces, which is skipped and leaves number and length at 0. Otherwise up
        /// to count digits are parsed: "2024-05" with max 4 gives 2024, length 4, rest "-05". A
        /// non-digit at the front gives number 0 and returns exp unchanged, which is how callers
        /// detect a delimiter.
        /// </summary>
        private static string NextDateToken(string exp, short max, out short number, out int length)
        {
            var count = (max <= 5) ? max : (short)5;
            number = 0;
            length = 0;
            int i = 0;

            if (exp.Length > 0 && exp[i] == ' ')
            {
                // Skip white spaces
                while (i < exp.Length && exp[i] == ' ' && count > 0)
                {
                    i++;
                    count--;
                }
            }
            else
            {
                // Split
                while (i < exp.Length && char.IsDigit(exp[i]) && count > 0)
                {
                    i++;
                    count--;
                }
                string s = exp.Substring(0, i);
                length = s.Length;
                short.TryParse(s, out number);
            }

            return exp.Substring(i);
        }

        /// <summary>
        /// Trims leading white space, then takes up to count characters that are not separators or
        /// AM/PM letters, parses them into number (0 when empty), and returns the rest trimmed. A
        /// separator at the front gives an empty token and stays in place, e.g. ":30 PM" gives 0
        /// and ":30 PM".
        /// </summary>
        private static string NextTimeToken(string exp, short count, out short number)
        {
            exp = exp.TrimStart();
            string delimiters = ".: AaPp";
            int i = 0;
            while (i < exp.Length && delimiters.IndexOf(exp[i]) == -1 && count > 0)
            {
                i++;
                count--;
            }

            if (i != exp.Length && i < 5)
                short.TryParse(exp.Substring(0, i), out number);
            else
                short.TryParse(exp.Substring(0), out number);

            exp = exp.Substring(i);
            if (exp != null)
                exp = exp.TrimStart();
            return exp;
        }

        /// <summary>
        /// Steps the state table until state 7 is reached, reading 4 characters per token in states
        /// 1 and 6 and 2 characters otherwise. This lets "20240506" in Ansi split into 2024, 05 and
        /// 06 with no delimiters. yearSize records the year's digit count so that ToYMD knows
        /// whether to widen it.
        /// </summary>
        private static string ToYLYMD(string exp, FMT fmt, out short year, out int yearSize, out short month, out short day)
        {
            const short maxDateLength = 4;
            short length = maxDateLength;
            string oldExp = exp.Trim();
            short number;
            int number_length;
            // Parts that are never read stay 1, and yearSize starts at 1, the length of "1".
            short year_ = year = month = (day = 1);
            yearSize = year_.ToString().Length;
            short state = NextState(0, fmt);
            do
            {
                length = (short)((state == 1 || state == 6) ? 4 : 2);
                exp = NextDateToken(exp, length, out number, out number_length);
                switch (state)
                {
                    case 1:
                        year = number;
                        yearSize = number_length;
                        break;
                    // In a delimiter step, the token just read is empty when a delimiter follows,
                    // so the delimiter is dropped and the next state reads the value. Otherwise
                    // the token already holds the value, and the state jumps ahead as if the value
                    // state had run.
                    case 2:
                        if (exp.Length > 0 && ParserDateHelper.IsDateDelimiter(exp[0]))
                        {
                            exp = exp.Substring(1);
                        }
                        else
                        {
                            month = number;
                            state = 3;
                        }
                        break;
                    case 3:
                        month = number;
                        break;
                    case 4:
                        if (exp.Length > 0 && ParserDateHelper.IsDateDelimiter(exp[0]))
                        {
                            exp = exp.Substring(1);
                        }
                        else
                        {
                            day = number;
                            state = 5;
                        }
                        break;
                    case 5:
                        day = number;
                        break;
                    case 6:
                        if (exp.Length > 0 && ParserDateHelper.IsDateDelimiter(exp[0]))
                        {
                            exp = exp.Substring(1);
                        }
                        else
                        {
                            year = number;
                            yearSize = number_length;
                            state = 1;
                        }
                        break;
                }
                state = NextState(state, fmt);
            }
            while (state != 7);

            // The leftover text decides the outcome: a '-' is consumed, a space or digit is kept,
            // and any other character zeroes all three parts.
            if (!string.IsNullOrEmpty(exp))
                switch (exp[0])
                {
                    case '-':
                        exp = exp.Substring(1);
                        break;

                    case ' ':
                        break;

                    default:
                        if (!char.IsDigit(exp[0]))
                        {
                            year = 0;
                            month = 0;
                            day = 0;
                        }
                        break;
                }
            // An all-zero result returns the trimmed input in place of the remainder.
            if (year == 0 && month == 0 && day == 0)
                exp = oldExp;
            return exp;
        }

        /// <summary>
        /// Widens a year that was written with fewer than four digits. With yearLimit 40, 24
        /// becomes 2024, 85 becomes 1985 and 123 becomes 1123.
        /// </summary>
        private static void AdjustDate(int yearLimit, ref short year)
        {
            if (year < yearLimit)
                year = (short)(year + (short)2000);
            else if (year < 100)
                year = (short)(year + (short)1900);
            else if (year < 1000)
                year = (short)(year + (short)1000);
        }

        /// <summary>
        /// Example: 13, 5, 9 gives 46800 + 300 + 9 = 47109. Any value outside the checked ranges
        /// gives -1.
        /// </summary>
        public static long HMSToSeconds(int hours, int minutes, int seconds)
        {
            long lSeconds = -1;
            if (hours > -1 && hours < 24 && minutes >= -1 && minutes < 60 && seconds > -1 && seconds < 60)
            {
                lSeconds = hours * 60 * 60;
                lSeconds += minutes * 60;
                lSeconds += seconds;
            }
            return lSeconds;
        }

        public static string ToYMD(string exp, FMT fmt, out short year, out short month, out short day)
        {
            // Uses 40 as the pivot, so two-digit years below 40 land in the 2000s and the rest up
            // to 99 in the 1900s.
            return ParserDateHelper.ToYMD(exp, fmt, 40, out year, out month, out day);
        }

        public static string ToYMD(string exp, FMT fmt, int yearLimit, out short year, out short month, out short day)
        {
            int yearSize = 0;
            string strRet = ToYLYMD(exp, fmt, out year, out yearSize, out month, out day);
            // An unparsed date comes back as 1/1/1, which ValidateDay accepts as a special case;
            // only years with fewer than four digits are widened.
            if (year == 0 && month == 0 && day == 0)
                month = (day = (year = 1));
            else if (yearSize < 4)
            {
                ParserDateHelper.AdjustDate(yearLimit, ref year);
            }
            return strRet;
        }

        public static long ToTime(string time)
        {
            short hours;
            short minutes;
            short seconds;
            return ToTime(time, out hours, out minutes, out seconds);
        }

        /// <summary>
        /// Walks states 1 (hours), 2 (separator), 3 (minutes), 4 (separator), 5 (seconds) and 6
        /// (suffix), reading up to two characters per token. A digit right after a value skips the
        /// separator step, so "1305" gives 13 and 5. Traced: "1:30 PM" reads 1, drops ':', reads
        /// 30, then sees 'P', making hours 13 and the result 48600.
        /// </summary>
        public static long ToTime(string time, out short hours, out short minutes, out short seconds)
        {
            short state = (short)1;
            short number_;
            seconds = (minutes = (hours = 0));
            do
            {
                time = NextTimeToken(time, 2, out number_);
                switch (state)
                {
                    case 1:
                        hours = number_;
                        if (!string.IsNullOrEmpty(time) && IsTimeDelimiter(time[0]))
                            state = 2;
                        else if (!string.IsNullOrEmpty(time) && char.IsDigit(time[0]))
                            state = 3;
                        else
                            state = 6;
                        break;

                    // The token read in this pass is empty because a separator sits at the front;
                    // the separator is then dropped.
                    case 2:
                        time = time.Substring(1);
                        state = 3;
                        break;

                    case 3:
                        minutes = number_;
                        if ((!string.IsNullOrEmpty(time)) && IsTimeDelimiter(time[0]))
                            state = 4;
                        else if ((!string.IsNullOrEmpty(time)) && char.IsDigit(time[0]))
                            state = 5;
                        else
                            state = 6;
                        break;

                    case 4:
                        time = time.Substring(1);
                        state = 5;
                        break;

                    case 5:
                        seconds = number_;
                        state = 6;
                        break;

                    // 'P' adds 12 to hours below 12, and 'A' turns 12 into 0. Either letter with
                    // hours above 12 sets hours to -1, so HMSToSeconds returns -1.
                    case 6:
                        state = 7;
                        if (!string.IsNullOrEmpty(time))
                            switch (time[0])
                            {
                                case 'P':
                                case 'p':
                                    if (hours < 12)
                                        hours = (short)(hours + 12);
                                    else if (hours > 12)
                                        hours = -1;
                                    break;

                                case 'A':
                                case 'a':
                                    if (hours == 12)
                                        hours = 0;
                                    else if (hours > 12)
                                        hours = -1;
                                    break;
                            }
                        break;
                }
            }
            while (state != 7);
            return HMSToSeconds(hours, minutes, seconds);
        }

        /// <summary>
        /// Accepts 1/1/1 first because ToYMD uses it for unparsed input. nDays is one more than
        /// February's last day, so 2024-02-29 passes (29 &lt; 30). 1900-02-29 fails because 1900 is
        /// divisible by 100 but not 400, and 29 &lt; 29 is false. Day 31 is allowed only in the
        /// seven listed months.
        /// </summary>
        public static bool ValidateDay(short year, short month, short day)
        {
            if (year == 1 && month == 1 && day == 1)
                return true;
            if (year < 1)
                return false;
            short nDays;
            if (((year % 4) == 0 && (year % 100) != 0) || (year % 400) == 0)
                nDays = 30;
            else
                nDays = 29;


            if (year >= 1 && month > 0 && month < 13 && day > 0 && day < 32 && (day < 31 || month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12) && (day < nDays || month != 2))
                return true;
            return false;
        }
    }
}
