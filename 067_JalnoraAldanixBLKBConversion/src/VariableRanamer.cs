/*
 * Renames every occurrence of one variable in source text, matching the name case-insensitively
 * and writing the new name followed by the original separator.
 */
using System;
using System.Text.RegularExpressions;

namespace Jalnora.Aldanix.BL.KBConversion
{
	class VariableRanamer : TextReplacer
	{
		/// <summary>
		/// The atomic group keeps the whole name, so "&amp;My_Var " cannot match as "My" with "_"
		/// as separator; only names followed by one of the listed separators match.
		/// </summary>
		static Regex s_Regex = new Regex(@"&(?<var>(?>\w+))(?<separator>( |\-|_|\+|/|\.|\,|\(|\)))", RegexOptions.IgnoreCase);
		
		string m_OldVarName;
		string m_NewVarName;

		public string OldVariableName
		{
			get { return m_OldVarName; }
			set { m_OldVarName = value; }
		}

		public string NewVariableName
		{
			get { return m_NewVarName; }
			set { m_NewVarName = value; }
		}

		protected override Regex ReplacementRegex
		{
			get { return s_Regex; }
		}

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			if (this.OldVariableName.ToLower() == match.Groups["var"].Value.ToLower())
			{
				replacement = String.Format("&{0}{1}", this.NewVariableName, match.Groups["separator"].Value);

				position = match.Index + match.Length;

				return true;
			}

			replacement = null;
			return false;
		}
	}
}
