/*
 * Checks a value against a parameter's allowed range, which may list allowed values, give a
 * numeric Mininum to Maximum span, or both. A null range, or one with no values and both bounds
 * zero, accepts anything. Otherwise the value passes if it equals any listed value ignoring case.
 * It also passes if Maximum is non-zero and the value parses as an int within the inclusive
 * bounds. On failure a message is built, which IsValid discards.
 */
using Jalnora.Architecture.Language.Parser.Objects;

using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Datatypes;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.Parser.Data;
using Jalnora.Common.Language.Parser.Objects;
using Jalnora.Common.Language.Resources;
using Jalnora.Common.Language.TypeInfo;

using Jalnora.Architecture.Language.Datatypes;
using Jalnora.Common.Language.Datatypes;

namespace Jalnora.Common.Language.Parser.Validators
{
	class ValueRangeValidator
	{
		static public bool IsValid(IParameterValueRangeInfo range, IValueRangeValue value)
		{
			string message = null;
			return Validate(range, value, out message);
		}

		static public bool Validate(IParameterValueRangeInfo range, IValueRangeValue obj, out string message)
		{
			bool valid = (range == null || 
							((range.Values == null || range.Values.Length == 0) && range.Mininum == 0 && range.Maximum == 0));
			message = null;
			if (!valid)
			{
				object value = obj.GetValueToCompare();
				if (range.Values != null && range.Values.Length > 0 && value != null)
				{
					for (int inx = 0; inx < range.Values.Length && !valid; inx++)
					{
						valid = string.Compare(range.Values[inx], value.ToString(), true) == 0;
					}
				}
				// A Maximum of zero turns the numeric check off even when Mininum is set. Example:
				// with Mininum 1 and Maximum 10, "5" parses to 5 and passes, while "abc" fails to
				// parse and stays invalid.
				if (!valid && range.Maximum != 0 && value != null)
				{
					int valueInt = 0;
					if (int.TryParse(value.ToString(), out valueInt))
					{
						valid = valueInt >= range.Mininum && valueInt <= range.Maximum;
					}
				}
				if (!valid)
				{
					// Values are joined with ListItemSeparator, and ListItemOrExpression goes
					// before the last one; for A, B, C that gives A, separator, B, or-text, C.
					string possibleValues = null;
					if (range.Values != null)
					{
						for (int inx = 0; inx < range.Values.Length; inx++)
						{
							if (inx > 0)
							{
								if (inx + 1 == range.Values.Length)
									possibleValues = possibleValues + Messages.ListItemOrExpression;
								else
									possibleValues = possibleValues + Messages.ListItemSeparator;
							}

							possibleValues = possibleValues + range.Values[inx];
						}
					}
					// The message is chosen by what the range has: listed values with both bounds
					// non-zero, listed values only, or bounds only.
					if (possibleValues != null && range.Mininum != 0 && range.Maximum != 0)
					{
						message = Messages.FormatSRC0218_ValueOutOfRange(value, possibleValues, range.Mininum, range.Maximum);
					}
					else if (possibleValues != null)
					{
						message = Messages.FormatSRC0219_ValueOutOfRange(value, possibleValues);
					}
					else
					{
						message = Messages.FormatSRC0217_ValueOutOfRange(value, range.Mininum, range.Maximum);
					}
				}
			}

			return valid;
		}
	}
}
