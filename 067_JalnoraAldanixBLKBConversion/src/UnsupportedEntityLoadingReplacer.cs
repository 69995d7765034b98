/*
 * Turns an assignment &v = value into &v.Load(value) when v is declared and its type id is in a
 * fixed set. For example, &Doc = &DocId becomes &Doc.Load(&DocId).
 */
using System.Text.RegularExpressions;
using CaldaTro.Common;

namespace Jalnora.Aldanix.BL.KBConversion
{
	#region UnsupportedEntityLoadingReplacer

	internal class UnsupportedEntityLoadingReplacer : TextReplacer
	{
		/// <summary>
		/// value is the whole run of non-whitespace characters after '='.
		/// </summary>
		private static Regex s_Regex = new Regex(@"&(?<var>\w+)\s*=\s*(?<value>[^\s]+)", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex { get { return s_Regex; } }

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			Variable varInfo = VarsHelper.VariablesPart.GetVariable(match.Groups["var"].Value);

			if (varInfo != null)
			{
				int type = GetVariableTypeId(varInfo);

				// Variables of any other type id leave the text unchanged.
				if (type == 60 || type == 61 || type == 37 ||
					type == 56 || type == 53 
					|| type == 82)
				{
					replacement = string.Format("&{0}.Load({1})", varInfo.Name, match.Groups["value"].Value);
					position = match.Index + match.Length;
					return true;
				}
            }
            replacement = null;
            return false;
        }
    }

    #endregion
}
