/*
 * Extracts a function's bare name: the word text of its Name (or Name.ToString() otherwise),
 * trimmed, with one trailing '(' removed, so " Len( " becomes "Len". Null and empty names pass
 * through unchanged.
 */
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using Jalnora.Common.Language.Parser.Objects;
using System;

namespace Jalnora.Common.Language.Parser.Validators
{
	class FunctionValidator
	{
		static public string GetName(IParserFunction data)
		{
			string result = null;
			if (data != null)
				result = GetName(data.Name is IParserWord ? ((IParserWord)data.Name).Text : data.Name.ToString());
			return result;
		}

		static public string GetName(string functionName)
		{
			string result = functionName;
			if (!string.IsNullOrEmpty(functionName))
			{
				result = result.Trim();
				if (result[result.Length - 1] == '(')
					result = result.Substring(0, result.Length - 1);
			}
			return result;
		}
	}
}
