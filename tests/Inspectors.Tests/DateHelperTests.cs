/*
 * Calls the static methods of VeltaZa.DateTimeHelper by reflection and checks, on two dates, the
 * age, the seconds between two times, the last day of a month, the weekday and the date as text.
 */
using System;
using System.Reflection;
using Xunit;

namespace Inspectors.Tests
{
	/// <summary>
	/// 141's date helpers (VeltaZa.DateTimeHelper, the implementation behind the component's
	/// DateTimeUtil) over the runtime's DateTimeUtil, on two dates.
	/// </summary>
	public class DateHelperTests
	{
		static object Call(string method, params object[] args)
		{
			// Reaches the helper type through the assembly of VeltaZa.NumberUtil.
			Type helper = typeof(VeltaZa.NumberUtil).Assembly.GetType("VeltaZa.DateTimeHelper");
			// The overload is chosen by the runtime types of the arguments, so int literals select
			// int parameters. A null argument would throw here.
			Type[] types = Array.ConvertAll(args, a => a.GetType());
			return helper.GetMethod(method, BindingFlags.Public | BindingFlags.Static, null, types, null).Invoke(null, args);
		}

		[Fact]
		public void TwoDatesGiveTheAgeTheSecondsBetweenThemAndTheMonthsEnd()
		{
			DateTimeOffset born = (DateTimeOffset)Call("YMDToD", 1990, 8, 20);
			DateTimeOffset day = (DateTimeOffset)Call("YMDHMSToT", 2024, 2, 10, 12, 30, 0);

			// 1990-08-20 to 2024-02-10: the birthday has not yet come in 2024, so the age is 33.
			// On 2024-08-20 itself it is 34.
			Assert.Equal(33, Call("Age", born, day));
			Assert.Equal(34, Call("Age", born, (DateTimeOffset)Call("YMDToD", 2024, 8, 20)));
			// 12:30:00 minus midnight of the same day: 12×3600 + 30×60 = 45,000 seconds, returned
			// as a long.
			Assert.Equal(45000L, Call("TDiff", day, (DateTimeOffset)Call("YMDToD", 2024, 2, 10)));
			// 2024 is a leap year, so February ends on day 29.
			Assert.Equal(29, Call("Day", (DateTimeOffset)Call("EndOfMonth", day)));
			// 2024-02-10 is a Saturday, so 7 means weeks are numbered from Sunday as 1.
			Assert.Equal(7, Call("DayOfWeek", day));
			Assert.Equal("1990-08-20", Call("DToC", born));
		}
	}
}
