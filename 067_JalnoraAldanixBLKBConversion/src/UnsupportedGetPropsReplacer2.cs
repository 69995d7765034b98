/*
 * Rewrites &a = &app.ConnectedUser, where &app has the web application type id, into two lines at
 * the same indentation. The first loads a WorkflowServer variable from the WebSession session
 * handle; the second reads ConnectedUser from that server. Both helper variables are declared on
 * first use.
 */
using System;
using System.Text.RegularExpressions;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.KBConversion
{
	#region UnsupportedGetPropsReplacer2

	internal class UnsupportedGetPropsReplacer2 : TextReplacer
	{
		private const int WapiWebApplicationTypeId = 59;

		/// <summary>
		/// spaces captures leading blanks and tabs so the second emitted line can repeat the
		/// indentation.
		/// </summary>
		private static Regex s_Regex = new Regex(@"(?<spaces>( |\t)*)&(?<var1>(\w+))\s*=\s*&(?<var2>\w+)\.(?<property>\w+)", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex { get { return s_Regex; } }

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			Variable varInfo1 = VarsHelper.VariablesPart.GetVariable(match.Groups["var1"].ToString());
			Variable varInfo2 = VarsHelper.VariablesPart.GetVariable(match.Groups["var2"].ToString());
			string property = match.Groups["property"].ToString();

			replacement = null;

			if (varInfo1 != null && varInfo2 != null)
			{
				if (GetVariableTypeId(varInfo2) == WapiWebApplicationTypeId)
				{
					// Position is set before the property is checked; for properties other than
					// ConnectedUser the method still returns false.
					position = match.Index + match.Length;

					if (property.ToLower() == "connecteduser")
					{
						if (VarsHelper.Added("WebSession") == false)
						{
							VarsHelper.Add("WebSession", "WebSession", false);
						}

						if (VarsHelper.Added("WFServer") == false)
						{
							VarsHelper.Add("WFServer", "WorkflowServer", false);
						}

						replacement = match.Groups["spaces"].Value + string.Format("&{0}.Load(&{1}.Get({2}))", 
							VarsHelper.GetAdded("WFServer").Name, VarsHelper.GetAdded("WebSession").Name, "WorkflowSession.SessionHandle") + Environment.NewLine;
						replacement = replacement + match.Groups["spaces"].Value + string.Format("&{0} = &{1}.ConnectedUser", varInfo1.Name, VarsHelper.GetAdded("WFServer").Name);
					}
					
				}
			}

			return replacement != null;
		}
	}

	#endregion
}
