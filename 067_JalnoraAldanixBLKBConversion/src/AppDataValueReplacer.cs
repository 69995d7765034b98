using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using CaldaTro.Common;

namespace Jalnora.Aldanix.BL.KBConversion
{
	/// <summary>
	/// Turns val(&amp;x.value) into &amp;x.NumericValue, but only when x has the domain type id 58.
	/// </summary>
	class AppDataValueReplacer : TextReplacer
	{
		static Regex s_Regex = new Regex(@"val\s*\(\s*&(?<var>\w+)\.value\s*\)", RegexOptions.IgnoreCase);
		
		protected override Regex ReplacementRegex
		{
			get { return s_Regex; }
		}

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			replacement = null;

			// (1) Attributes -> From .Net use .NumericValue
			// (2) Domain List Variable, e.g. &txtEnum.value
			//     These currently only became available in 8.0 (Procedures only), and fortunately we didn't use it. Thus,
			//     it is not currently in the web service information.
			// Lists (such as attributes or domain variables) have no VAL support, thus for now only target variables.
			// In this case, use .NumericValue (no matter what type the list is).
			string varValue = match.Groups["var"].Value;
			
			Variable var = this.VarsHelper.VariablesPart.GetVariable(varValue);

			if (var != null)
			{
				// (2) Any Domain (Single values or Lists)
				if (GetVariableTypeId(var) == 58)
				{
					replacement = String.Format("&{0}.NumericValue", varValue);
					// Replacement consumes the whole val(...) expression.
					position = match.Index + match.Length;
				}
			}

			return (replacement != null);
		}
	}
}
