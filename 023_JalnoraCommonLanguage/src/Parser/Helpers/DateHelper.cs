/*
 * Converts a date expression to year-month-day form and returns the converted expression with its
 * year, month and day as shorts, leaving the parsing to ParserDateHelper.
 */
using Jalnora.Common.Helpers.Dates;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace Jalnora.Common.Language.Parser.Helpers
{
	internal class DateHelper
	{
		public static string ToYMD(string dateExp, GxModel model, out short year, out short month, out short day)
		{
			// With no model, or no properties on its environment, the overload without a
			// YEAR_LIMIT value is used.
			PropertiesObject properties = model != null ? PropertiesObject.GetFrom(model.Environment) : null;
			if (properties != null)
			{
				dateExp = ParserDateHelper.ToYMD(dateExp, ParserDateHelper.FMT.YMD, properties.GetPropertyValue<int>("YEAR_LIMIT"), out year, out month, out day);
			}
			else
			{
				dateExp = ParserDateHelper.ToYMD(dateExp, ParserDateHelper.FMT.YMD, out year, out month, out day);
			}
			return dateExp;
		}
	}
}
