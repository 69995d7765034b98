using System;
using System.Text.RegularExpressions;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.KBConversion
{
	/// <summary>
	/// Comments out each parm rule in full, from "parm(" to the first ")" followed by ";". The
	/// match is lazy, so nested parentheses cut it short.
	/// </summary>
	internal class ParmRuleReplacer : TextReplacer
	{
		protected override Regex ReplacementRegex { get { return new Regex(@"parm\s*\(.*?\)\s*;", RegexOptions.IgnoreCase); } }

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			TextPosition tp = SourceCodeHelper.GetTextPosition(match.Index);
			//variables in rule parm must be commented because this is not supported in the new version of the language

			replacement = "/*" + match.Value + "*/";
			position = match.Index + match.Length;
			return true;
		}
	}
}
