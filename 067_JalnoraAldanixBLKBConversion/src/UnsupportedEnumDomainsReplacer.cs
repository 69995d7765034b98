/*
 * Replaces Domain.Property references on the WFBool or WorkflowBoolean domain, in any case, with
 * the lowercased property name. For example, WFBool.True becomes true; other dotted pairs are left
 * alone.
 */
using System;
using System.Text.RegularExpressions;


namespace Jalnora.Aldanix.BL.KBConversion
{
	#region UnsupportedEnumDomainsReplacer

	internal class UnsupportedEnumDomainsReplacer : TextReplacer
	{
		private static Regex s_Regex = new Regex(@"(?<domain>\w+)\.(?<property>\w+)", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex { get { return s_Regex; } }

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			//Reemplaza los WFBool

			string domain = match.Groups["domain"].Value;
			string property = match.Groups["property"].Value;

			if ((domain.Equals("wfbool", StringComparison.OrdinalIgnoreCase) || domain.Equals("workflowboolean", StringComparison.OrdinalIgnoreCase)))
			{
				position = match.Index + match.Length;
				// Any property name is accepted, so WFBool.X becomes x.
				replacement = property.ToLower();
				return true;
			}
            replacement = null;
            return false;
        }
	}

	#endregion
}
