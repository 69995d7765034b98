/*
 * Exposes GeneXus date, number and string routines, plus a greeting, as Windows Runtime classes in
 * the VeltaZa namespace. Four public sealed classes declare only extern static members and an
 * extern IStringable.ToString. Each of them names, through its Static attribute, an internal
 * interface that carries a Guid and lists the same members using Windows.Foundation.DateTime. Four
 * internal helper classes name the same interfaces and hold the bodies: each method forwards its
 * arguments to GeneXus.Utils, taking System.DateTimeOffset where the metadata says
 * Windows.Foundation.DateTime, the type .NET projects it as. No state is kept between calls, and
 * members that read culture settings build a fresh GeneXus object from CultureInfo.CurrentCulture
 * on every call.
 */
using Windows.Foundation.Metadata;
namespace VeltaZa
{
    /// <summary>
    /// Holds the bodies for the members listed in IDateTimeUtilStatic. Every method that takes a
    /// date passes dateTime.DateTime, which keeps the clock reading and drops the offset. A value
    /// reading 23:30 at offset +02:00 therefore yields Hour 23, not the UTC hour 21, and no input
    /// offset ever reaches GeneXus.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.IDateTimeUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal sealed class DateTimeHelper : global::VeltaZa.IDateTimeUtilClass
    {
        /// <summary>
        /// Unlike the other date members, goes through the Util property and calls an instance
        /// method. The result therefore comes from an object set up with the caller's current
        /// culture at the moment of the call.
        /// </summary>
        public static System.DateTimeOffset YMDToD(int year, int month, int day)
        {
            return Util.YMDToD(year, month, day);
        }

        /// <summary>
        /// Same path as YMDToD with the time parts added. Each call builds its own Util instance,
        /// so a culture change between two calls is seen by the second.
        /// </summary>
        public static System.DateTimeOffset YMDHMSToT(int year, int month, int day, int hour, int minutes, int seconds)
        {
            return Util.YMDHMSToT(year, month, day, hour, minutes, seconds);
        }

        /// <summary>
        /// Reads the year from the clock reading of dateTime, not from its UTC value; Month, Day,
        /// Hour, Minute and Second below work the same way.
        /// </summary>
        public static int Year(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Year(dateTime.DateTime);
        }

        public static int Month(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Month(dateTime.DateTime);
        }

        public static int Day(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Day(dateTime.DateTime);
        }

        public static int Hour(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Hour(dateTime.DateTime);
        }

        public static int Minute(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Minute(dateTime.DateTime);
        }

        public static int Second(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Second(dateTime.DateTime);
        }

        /// <summary>
        /// The input's offset is not passed on, so this method does not copy it to the result; the
        /// same holds for AddYear, AddMonth, TAdd and ToDate.
        /// </summary>
        public static System.DateTimeOffset EndOfMonth(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.EndOfMonth(dateTime.DateTime);
        }

        /// <summary>
        /// Forwards to Dow, and the day numbering is whatever that routine returns, unchanged.
        /// </summary>
        public static int DayOfWeek(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Dow(dateTime.DateTime);
        }

        /// <summary>
        /// The count goes through unchecked, so a negative or zero count is not rejected here.
        /// </summary>
        public static System.DateTimeOffset AddYear(System.DateTimeOffset dateTime, int years)
        {
            return GeneXus.Utils.DateTimeUtil.AddYr(dateTime.DateTime, years);
        }

        public static System.DateTimeOffset AddMonth(System.DateTimeOffset dateTime, int months)
        {
            return GeneXus.Utils.DateTimeUtil.AddMth(dateTime.DateTime, months);
        }

        /// <summary>
        /// The seconds count is passed as given to the GeneXus TAdd with the offset already
        /// removed.
        /// </summary>
        public static System.DateTimeOffset TAdd(System.DateTimeOffset dateTime, int seconds)
        {
            return GeneXus.Utils.DateTimeUtil.TAdd(dateTime.DateTime, seconds);
        }

        /// <summary>
        /// Only one date reaches GeneXus.Utils.DateTimeUtil.Age, so any second point of the span is
        /// chosen inside that routine.
        /// </summary>
        public static int Age(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.Age(dateTime.DateTime);
        }

        /// <summary>
        /// Both arguments lose their offsets before Age sees them. Values taken in different time
        /// zones are matched by clock reading alone.
        /// </summary>
        public static int Age(System.DateTimeOffset dateTime1, System.DateTimeOffset dateTime2)
        {
            return GeneXus.Utils.DateTimeUtil.Age(dateTime1.DateTime, dateTime2.DateTime);
        }

        /// <summary>
        /// Same offset loss as the two-argument Age: two instants that are equal in UTC but carry
        /// different offsets reach TDiff as different clock readings.
        /// </summary>
        public static long TDiff(System.DateTimeOffset dateTime1, System.DateTimeOffset dateTime2)
        {
            return GeneXus.Utils.DateTimeUtil.TDiff(dateTime1.DateTime, dateTime2.DateTime);
        }

        /// <summary>
        /// Calls the TToC2 routine. No culture or picture is passed, so the text layout is set
        /// entirely inside GeneXus.
        /// </summary>
        public static string TToC(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.TToC2(dateTime.DateTime);
        }

        /// <summary>
        /// Forwards to DToC2 with the same lack of culture or picture arguments as TToC.
        /// </summary>
        public static string DToC(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.DToC2(dateTime.DateTime);
        }

        /// <summary>
        /// The string is passed unchanged to CToD2, so null or unparseable text is handled, or
        /// rejected, by GeneXus alone.
        /// </summary>
        public static System.DateTimeOffset CToD(string dateStr)
        {
            return GeneXus.Utils.DateTimeUtil.CToD2(dateStr);
        }

        /// <summary>
        /// Same pass-through as CToD, but to CToT2.
        /// </summary>
        public static System.DateTimeOffset CToT(string dateStr)
        {
            return GeneXus.Utils.DateTimeUtil.CToT2(dateStr);
        }

        /// <summary>
        /// The language string is passed untouched, and an empty or unknown value is left to
        /// CMonth.
        /// </summary>
        public static string CMonth(System.DateTimeOffset dateTime, string language)
        {
            return GeneXus.Utils.DateTimeUtil.CMonth(dateTime.DateTime, language);
        }

        /// <summary>
        /// Forwards to the routine named ResetDate.
        /// </summary>
        public static System.DateTimeOffset ToDate(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.ResetDate(dateTime.DateTime);
        }

        /// <summary>
        /// DateTimeOffset.DateTime has an unspecified kind, so toUniversalTime receives a clock
        /// value with no offset, and the original offset cannot take part in the conversion.
        /// </summary>
        public static System.DateTimeOffset ToUniversalTime(System.DateTimeOffset dateTime)
        {
            return GeneXus.Utils.DateTimeUtil.toUniversalTime(dateTime.DateTime);
        }

        /// <summary>
        /// Not cached: every read allocates a new GeneXus DateTimeUtil from the culture current on
        /// the calling thread.
        /// </summary>
        private static GeneXus.Utils.DateTimeUtil Util
        {
            get
            {
                // Chooses the hour style by testing whether the long time pattern starts with
                // "H:". A pattern such as H:mm:ss selects MilitaryTime, while HH:mm:ss and h:mm:ss
                // tt both fail the test and select AMPM.
                return new GeneXus.Utils.DateTimeUtil(System.Globalization.CultureInfo.CurrentCulture, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.LongTimePattern.StartsWith("H:") ? GeneXus.Utils.AMPMFmt.MilitaryTime : GeneXus.Utils.AMPMFmt.AMPM);
            }
        }

    }
}
namespace VeltaZa
{
    /// <summary>
    /// Holds the bodies for INumberUtilStatic. Round, RoundToEven and Trunc convert the double to
    /// decimal and back. NaN, infinities or magnitudes beyond decimal's range make that cast throw
    /// OverflowException before GeneXus is reached.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.INumberUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal sealed class NumberHelper : global::VeltaZa.INumberUtilClass
    {
        /// <summary>
        /// The double-to-decimal cast keeps at most 15 significant digits. For example, 2.345,
        /// which is slightly below 2.345 in binary, arrives as exactly 2.345, so the rounding works
        /// on that decimal value.
        /// </summary>
        public static double Round(double val, int digits)
        {
            return (double)GeneXus.Utils.NumberUtil.Round((decimal)val, digits);
        }

        /// <summary>
        /// The cast to long truncates toward zero before NumberUtil.Int is called, so 3.9 arrives
        /// as 3 and -3.9 as -3. In the default unchecked context, a double outside the long range
        /// gives an unspecified value.
        /// </summary>
        public static long Int(double val)
        {
            return GeneXus.Utils.NumberUtil.Int((long)val);
        }

        /// <summary>
        /// Same decimal round trip as Round, with the tie rule applied by GeneXus to the decimal
        /// value.
        /// </summary>
        public static double RoundToEven(double val, int digits)
        {
            return (double)GeneXus.Utils.NumberUtil.RoundToEven((decimal)val, digits);
        }

        /// <summary>
        /// Same decimal round trip and overflow behavior as Round.
        /// </summary>
        public static double Trunc(double val, int digits)
        {
            return (double)GeneXus.Utils.NumberUtil.Trunc((decimal)val, digits);
        }

        /// <summary>
        /// A separator that is null, empty or only whitespace selects the one-argument overload.
        /// Any other text, such as ",", goes to the two-argument overload exactly as given,
        /// including surrounding spaces.
        /// </summary>
        public static double Val(string str, string separator)
        {
            if (string.IsNullOrWhiteSpace(separator))
            {
                return (double)GeneXus.Utils.NumberUtil.Val(str);
            }
            else
            {
                return (double)GeneXus.Utils.NumberUtil.Val(str, separator);
            }
        }

        /// <summary>
        /// The flag goes straight to a Val overload taking a bool; no separator is involved on this
        /// path.
        /// </summary>
        public static double ValInvariant(string str, bool invariant)
        {
            return (double)GeneXus.Utils.NumberUtil.Val(str, invariant);
        }

    }
}
namespace VeltaZa
{
    /// <summary>
    /// Holds the bodies for IStringUtilStatic. Most members forward their arguments unchanged to
    /// GeneXus.Utils.StringUtil, so positions, padding and null handling follow that library; Str
    /// and Format do more than pass arguments through.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.IStringUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal sealed class StringHelper : global::VeltaZa.IStringUtilClass
    {
        /// <summary>
        /// Picks a GeneXus overload by which sizes are nonzero, after a decimal cast that throws
        /// OverflowException for NaN, infinities or out-of-range values.
        /// </summary>
        public static string Str(double val, int digits, int decimals)
        {
            // Both sizes set: Str(3.14159, 8, 2) uses the three-argument overload.
            if (digits != 0 && decimals != 0)
            {
                return GeneXus.Utils.StringUtil.Str((decimal)val, digits, decimals);
            }
            else if (digits != 0)
            {
                // Only digits set: Str(3.5, 5, 0) passes 5 and leaves decimals out.
                return GeneXus.Utils.StringUtil.Str((decimal)val, digits);
            }
            else
            {
                // Any call with digits of zero lands here, whatever decimals is, so Str(3.5, 0, 2)
                // ignores the 2; negative sizes count as nonzero and take the branches above.
                return GeneXus.Utils.StringUtil.Str((decimal)val);
            }
        }

        public static string Trim(string str)
        {
            return GeneXus.Utils.StringUtil.Trim(str);
        }

        public static string RTrim(string str)
        {
            return GeneXus.Utils.StringUtil.RTrim(str);
        }

        public static string LTrim(string str)
        {
            return GeneXus.Utils.StringUtil.LTrim(str);
        }

        /// <summary>
        /// start is passed as given, so whether positions count from 0 or 1 is decided by
        /// StringSearch.
        /// </summary>
        public static int StrSearch(string str, string search, int start)
        {
            return GeneXus.Utils.StringUtil.StringSearch(str, search, start);
        }

        /// <summary>
        /// Reverse counterpart of StrSearch with the same pass-through of start.
        /// </summary>
        public static int StrSearchRev(string str, string search, int start)
        {
            return GeneXus.Utils.StringUtil.StringSearchRev(str, search, start);
        }

        public static int Len(string str)
        {
            return GeneXus.Utils.StringUtil.Len(str);
        }

        /// <summary>
        /// fill is a string handed on unchanged. A fill longer than one character, or a size below
        /// the input's length, is left to PadL.
        /// </summary>
        public static string PadL(string str, int size, string fill)
        {
            return GeneXus.Utils.StringUtil.PadL(str, size, fill);
        }

        public static string PadR(string str, int size, string fill)
        {
            return GeneXus.Utils.StringUtil.PadR(str, size, fill);
        }

        public static string StrReplace(string str, string search, string replace)
        {
            return GeneXus.Utils.StringUtil.StringReplace(str, search, replace);
        }

        /// <summary>
        /// start and length go through unchanged, so out-of-range values are handled by the GeneXus
        /// SubStr.
        /// </summary>
        public static string SubStr(string str, int start, int length)
        {
            return GeneXus.Utils.StringUtil.SubStr(str, start, length);
        }

        public static string Lower(string str)
        {
            return GeneXus.Utils.StringUtil.Lower(str);
        }

        public static string Upper(string str)
        {
            return GeneXus.Utils.StringUtil.Upper(str);
        }

        /// <summary>
        /// Builds a StringUtil around the current culture's NumberFormat on each call, so
        /// separators follow the caller's culture at that moment. Unlike Str, the double is passed
        /// without a decimal cast, so NaN and infinities are not stopped here.
        /// </summary>
        public static string Format(double number, string gxpicture)
        {
            GeneXus.Utils.StringUtil formatter = new GeneXus.Utils.StringUtil(System.Globalization.CultureInfo.CurrentCulture.NumberFormat);
            return formatter.Format(number, gxpicture);
        }

        /// <summary>
        /// Input and pattern go to GxRegex.IsMatch as given; no options or timeout are added here.
        /// </summary>
        public static bool IsMatch(string str, string regEx)
        {
            return GeneXus.Utils.GxRegex.IsMatch(str, regEx);
        }

    }
}
namespace VeltaZa
{
    /// <summary>
    /// Holds the body for ITestStatic, the one member of Test.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.ITestStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal sealed class GreetingHelper : global::VeltaZa.ITestClass
    {
        public static string SayHello(string name)
        {
            // string.Format treats a null name as empty, so SayHello(null) returns "Hello " with
            // its trailing space, and "World" gives "Hello World".
            return string.Format("Hello {0}", name);
        }

    }
}
namespace VeltaZa
{
    /// <summary>
    /// Declares the static members of DateTimeUtil for the Windows Runtime. ExclusiveTo ties the
    /// interface to that class, and the Guid is its interface identity. Declaration order fixes the
    /// method order that callers bind to, so a signature change here needs matching changes in
    /// DateTimeUtil and DateTimeHelper.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(global::VeltaZa.DateTimeUtil))]
    [global::Windows.Foundation.Metadata.Guid(0x2EBE80ED,0xADDE,0x50A2,0x71,0x10,0x33,0x00,0x90,0xB4,0xD2,0x73)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal interface IDateTimeUtilStatic
    {
        global::Windows.Foundation.DateTime YMDToD(int year, int month, int day);
        global::Windows.Foundation.DateTime YMDHMSToT(int year, int month, int day, int hour, int minutes, int seconds);
        int Year(global::Windows.Foundation.DateTime dateTime);
        int Month(global::Windows.Foundation.DateTime dateTime);
        int Day(global::Windows.Foundation.DateTime dateTime);
        int Hour(global::Windows.Foundation.DateTime dateTime);
        int Minute(global::Windows.Foundation.DateTime dateTime);
        int Second(global::Windows.Foundation.DateTime dateTime);
        global::Windows.Foundation.DateTime EndOfMonth(global::Windows.Foundation.DateTime dateTime);
        int DayOfWeek(global::Windows.Foundation.DateTime dateTime);
        global::Windows.Foundation.DateTime AddYear(global::Windows.Foundation.DateTime dateTime, int years);
        global::Windows.Foundation.DateTime AddMonth(global::Windows.Foundation.DateTime dateTime, int months);
        global::Windows.Foundation.DateTime TAdd(global::Windows.Foundation.DateTime dateTime, int seconds);
        /// <summary>
        /// The two Overload attributes give the Age methods distinct metadata names, Age1 and Age2,
        /// while both keep the shared name Age.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("Age1")]
        int Age(global::Windows.Foundation.DateTime dateTime);
        [global::Windows.Foundation.Metadata.Overload("Age2")]
        int Age(global::Windows.Foundation.DateTime dateTime1, global::Windows.Foundation.DateTime dateTime2);
        long TDiff(global::Windows.Foundation.DateTime dateTime1, global::Windows.Foundation.DateTime dateTime2);
        /// <summary>
        /// Returns text, while CToD and CToT below take text back. How the two line up is decided
        /// by the GeneXus routines, not here.
        /// </summary>
        string TToC(global::Windows.Foundation.DateTime dateTime);
        string DToC(global::Windows.Foundation.DateTime dateTime);
        global::Windows.Foundation.DateTime CToD(string dateStr);
        global::Windows.Foundation.DateTime CToT(string dateStr);
        string CMonth(global::Windows.Foundation.DateTime dateTime, string language);
        global::Windows.Foundation.DateTime ToDate(global::Windows.Foundation.DateTime dateTime);
        global::Windows.Foundation.DateTime ToUniversalTime(global::Windows.Foundation.DateTime dateTime);
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Static interface of NumberUtil. ValInvariant is listed before Val here and in NumberUtil, in
    /// a different order from NumberHelper; this interface's order is what sets the member order.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(global::VeltaZa.NumberUtil))]
    [global::Windows.Foundation.Metadata.Guid(0x902AA0D0,0x0A68,0x538C,0x50,0x26,0xB0,0x83,0x3E,0x68,0x25,0x47)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal interface INumberUtilStatic
    {
        double Round(double val, int digits);
        long Int(double val);
        double RoundToEven(double val, int digits);
        double Trunc(double val, int digits);
        double ValInvariant(string str, bool invariant);
        double Val(string str, string separator);
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Static interface of StringUtil, with the same members and order as StringHelper.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(global::VeltaZa.StringUtil))]
    [global::Windows.Foundation.Metadata.Guid(0x6EFB7D91,0x15B5,0x53B1,0x7E,0x7C,0xC5,0x59,0xD3,0xC4,0xDC,0xAF)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal interface IStringUtilStatic
    {
        string Str(double val, int digits, int decimals);
        string Trim(string str);
        string RTrim(string str);
        string LTrim(string str);
        int StrSearch(string str, string search, int start);
        int StrSearchRev(string str, string search, int start);
        int Len(string str);
        string PadL(string str, int size, string fill);
        string PadR(string str, int size, string fill);
        string StrReplace(string str, string search, string replace);
        string SubStr(string str, int start, int length);
        string Lower(string str);
        string Upper(string str);
        string Format(double number, string gxpicture);
        bool IsMatch(string str, string regEx);
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Static interface of Test, whose single member matches GreetingHelper.SayHello.
    /// </summary>
    [global::Windows.Foundation.Metadata.ExclusiveTo(typeof(global::VeltaZa.Test))]
    [global::Windows.Foundation.Metadata.Guid(0x6C847F31,0x3B1B,0x5E0C,0x57,0x8B,0xA9,0xCE,0x8F,0x84,0x42,0x36)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    internal interface ITestStatic
    {
        string SayHello(string name);
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Public class for the date routines, whose members are extern with no bodies here.
    /// Activatable with only a version argument declares parameterless activation, and ToString is
    /// declared through the IStringable interface.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.IDateTimeUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class DateTimeUtil : global::VeltaZa.IDateTimeUtilClass, global::Windows.Foundation.IStringable
    {
        // Static features.
        public extern static global::Windows.Foundation.DateTime YMDToD(int year, int month, int day);
        public extern static global::Windows.Foundation.DateTime YMDHMSToT(int year, int month, int day, int hour, int minutes, int seconds);
        public extern static int Year(global::Windows.Foundation.DateTime dateTime);
        public extern static int Month(global::Windows.Foundation.DateTime dateTime);
        public extern static int Day(global::Windows.Foundation.DateTime dateTime);
        public extern static int Hour(global::Windows.Foundation.DateTime dateTime);
        public extern static int Minute(global::Windows.Foundation.DateTime dateTime);
        public extern static int Second(global::Windows.Foundation.DateTime dateTime);
        public extern static global::Windows.Foundation.DateTime EndOfMonth(global::Windows.Foundation.DateTime dateTime);
        public extern static int DayOfWeek(global::Windows.Foundation.DateTime dateTime);
        public extern static global::Windows.Foundation.DateTime AddYear(global::Windows.Foundation.DateTime dateTime, int years);
        public extern static global::Windows.Foundation.DateTime AddMonth(global::Windows.Foundation.DateTime dateTime, int months);
        public extern static global::Windows.Foundation.DateTime TAdd(global::Windows.Foundation.DateTime dateTime, int seconds);
        /// <summary>
        /// Same Age1 and Age2 metadata names as in IDateTimeUtilStatic, so the two declarations
        /// must keep matching.
        /// </summary>
        [global::Windows.Foundation.Metadata.Overload("Age1")]
        public extern static int Age(global::Windows.Foundation.DateTime dateTime);
        [global::Windows.Foundation.Metadata.Overload("Age2")]
        public extern static int Age(global::Windows.Foundation.DateTime dateTime1, global::Windows.Foundation.DateTime dateTime2);
        public extern static long TDiff(global::Windows.Foundation.DateTime dateTime1, global::Windows.Foundation.DateTime dateTime2);
        public extern static string TToC(global::Windows.Foundation.DateTime dateTime);
        public extern static string DToC(global::Windows.Foundation.DateTime dateTime);
        public extern static global::Windows.Foundation.DateTime CToD(string dateStr);
        public extern static global::Windows.Foundation.DateTime CToT(string dateStr);
        public extern static string CMonth(global::Windows.Foundation.DateTime dateTime, string language);
        public extern static global::Windows.Foundation.DateTime ToDate(global::Windows.Foundation.DateTime dateTime);
        public extern static global::Windows.Foundation.DateTime ToUniversalTime(global::Windows.Foundation.DateTime dateTime);
        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Public class for the number routines, declared in the same extern form as DateTimeUtil.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.INumberUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class NumberUtil : global::VeltaZa.INumberUtilClass, global::Windows.Foundation.IStringable
    {
        // Static features.
        public extern static double Round(double val, int digits);
        public extern static long Int(double val);
        public extern static double RoundToEven(double val, int digits);
        public extern static double Trunc(double val, int digits);
        public extern static double ValInvariant(string str, bool invariant);
        public extern static double Val(string str, string separator);
        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Public class for the string routines, in the same extern form.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.IStringUtilStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class StringUtil : global::VeltaZa.IStringUtilClass, global::Windows.Foundation.IStringable
    {
        // Static features.
        public extern static string Str(double val, int digits, int decimals);
        public extern static string Trim(string str);
        public extern static string RTrim(string str);
        public extern static string LTrim(string str);
        public extern static int StrSearch(string str, string search, int start);
        public extern static int StrSearchRev(string str, string search, int start);
        public extern static int Len(string str);
        public extern static string PadL(string str, int size, string fill);
        public extern static string PadR(string str, int size, string fill);
        public extern static string StrReplace(string str, string search, string replace);
        public extern static string SubStr(string str, int start, int length);
        public extern static string Lower(string str);
        public extern static string Upper(string str);
        public extern static string Format(double number, string gxpicture);
        public extern static bool IsMatch(string str, string regEx);
        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
namespace VeltaZa
{
    /// <summary>
    /// Public class exposing only SayHello and IStringable.ToString.
    /// </summary>
    [global::Windows.Foundation.Metadata.Activatable(16777216u)]
    [global::Windows.Foundation.Metadata.Static(typeof(global::VeltaZa.ITestStatic), 16777216u)]
    [global::Windows.Foundation.Metadata.Threading(global::Windows.Foundation.Metadata.ThreadingModel.Both)]
    [global::Windows.Foundation.Metadata.MarshalingBehavior(global::Windows.Foundation.Metadata.MarshalingType.Agile)]
    [global::Windows.Foundation.Metadata.Version(16777216u)]
    public sealed class Test : global::VeltaZa.ITestClass, global::Windows.Foundation.IStringable
    {
        // Static features.
        public extern static string SayHello(string name);
        // IStringable
        extern string global::Windows.Foundation.IStringable.ToString();
    }
}
