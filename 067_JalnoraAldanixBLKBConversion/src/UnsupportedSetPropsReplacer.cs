/*
 * Rewrites property assignments &var.property = literal according to the variable's type id. For
 * the web application type, Language becomes a WebSession Set call with the assigned value, and
 * every other property is commented out with a warning. For HTML application, Creator becomes
 * Owner; for run time, HtmlApplication becomes Application, and both keep the assigned value.
 * Other variables and properties are left unchanged.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Architecture.Common.Services;

namespace Jalnora.Aldanix.BL.KBConversion
{
    #region UnsupportedSetPropsReplacer

    internal class UnsupportedSetPropsReplacer : TextReplacer
    {
        private const int WapiWebApplicationTypeId = 59;
        private const int WorkflowHtmlApplicationTypeId = 56;
        private const int WorkflowRunTimeTypeId = 54;

        /// <summary>
        /// literal is one run of '&amp;', quote and word characters. In "&amp;A.Language = 'en'" it
        /// is 'en'; any operator or space ends it, and only that run is carried over.
        /// </summary>
        private static Regex s_Regex = new Regex(@"&(?<var>\w+)\.(?<property>\w+)\s*=\s*(?<literal>(&|'|""|\w)+)", RegexOptions.IgnoreCase);

        protected override Regex ReplacementRegex { get { return s_Regex; } }

        protected override bool ProcessMatch(Match match, out string replacement, ref int position)
        {
            Variable varInfo = VarsHelper.VariablesPart.GetVariable(match.Groups["var"].ToString());
            string property = match.Groups["property"].ToString();

            if (varInfo != null)
            {

                //-------------------------------------
                // Workflow Application Service
                if (GetVariableTypeId(varInfo) == WapiWebApplicationTypeId)
                {
                    // For this type every property is rewritten, so this branch always returns
                    // true.
                    position = match.Index + match.Length;

                    if (property.ToLower() == "language")
                    {
                        if (VarsHelper.Added("WebSession") == false)
                        {
                            VarsHelper.Add("WebSession", "WebSession", false);
                        }

                        replacement = string.Format("&{0}.Set('PelnoDorLanguage', {1})", VarsHelper.GetAdded("WebSession").Name, match.Groups["literal"].ToString());
                    }
                    else
                    {
                        TextPosition tp = SourceCodeHelper.GetTextPosition(match.Index);
						string warning = "\t" + string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.CommentingUnsupportedProperty, property, "WapiWebApplication", tp.Line.ToString());
                        CommonServices.Output.AddWarningLine(warning);

                        StringBuilder sb = new StringBuilder();
                        sb.Append("/*");
						// The whole match, literal included, goes inside the comment; anything
						// after the literal stays outside.
						sb.Append(SourceCodeHelper.SourceCode.Substring(match.Index, match.Length));
                        sb.Append("*/");
                        replacement = sb.ToString();
                    }

                    return true;
                }
                //-------------------------------------
                // Workflow HTMLApplication
                else if (GetVariableTypeId(varInfo) == WorkflowHtmlApplicationTypeId)
                {
                    if (property.ToLower().StartsWith("creator"))
                    {
                        position = match.Index + match.Length;

						// Example: &Doc.Creator = &User becomes &Doc.Owner = &User, with single
						// spaces around '='.
						replacement = match.Groups["spaces"].Value + string.Format("&{0}.Owner", varInfo.Name) + " = " + match.Groups["literal"];
                        return true;
                    }
                }
                //-------------------------------------
                // Workflow Run Time
                else if (GetVariableTypeId(varInfo) == WorkflowRunTimeTypeId)
                {

                    if (property.ToLower().StartsWith("htmlapplication"))
                    {
                        position = match.Index + match.Length;

						replacement = match.Groups["spaces"].Value + string.Format("&{0}.Application", varInfo.Name) + " = " + match.Groups["literal"];
                        return true;
                    }
                }
            }

            // Unhandled cases return false and leave position unchanged.
            replacement = null;
            return false;
        }
    }

    #endregion
}
