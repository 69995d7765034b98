/*
 * Checks each token of a value-range string against the ATTCUSTOMTYPE data type: dates need DATE
 * or DATETIME, numbers need INT, PACKED, ZONED or NUMERIC, strings need a string type or Boolean,
 * and punctuation is always allowed. Null or empty input passes.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
	public class ValueRangeValidResolver : IValidResolver
	{
		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (value == null || string.IsNullOrEmpty(value.ToString()))
				return true;

			eDBType dbType = (eDBType)propertyBag.GetPropertyValue<AttCustomType>("ATTCUSTOMTYPE").DataType;

			List<string> tokens = ValueRangeHelper.Parse(value.ToString());
			bool isValidParse = true;
			// The loop stops at the first failing token, so on a DATE attribute any number token
			// rejects the whole range.
			for (int i = 0; i < tokens.Count && isValidParse != false; i++)
			{
				ValueRangeHelper.TokenType type = ValueRangeHelper.GetTokenType(tokens[i]);
				switch (type)
				{
					case ValueRangeHelper.TokenType.Date:
						isValidParse = dbType == eDBType.DATE || dbType == eDBType.DATETIME;
						break;

					case ValueRangeHelper.TokenType.Number:
						isValidParse = dbType == eDBType.INT
							|| dbType == eDBType.PACKED
							|| dbType == eDBType.ZONED
							|| dbType == eDBType.NUMERIC;
						break;

					case  ValueRangeHelper.TokenType.String:
						isValidParse = eDBTypeConstants.IsString(dbType) || dbType == eDBType.Boolean;
						break;

					case  ValueRangeHelper.TokenType.Punctuation:
						break;

					// Unknown token types reject the value.
					case  ValueRangeHelper.TokenType.Unknown:
					default:
						isValidParse = false;
						break;
				}
			}

			return isValidParse;
		}

		public string[] GetDependencies()
		{
			return null;
		}
		#endregion
	}

}
