/*
 * Rewrites reads of workflow properties, chosen by the variable's type id. For the web application
 * type, Language and ActiveSession become Get calls on a WebSession variable added on demand. For
 * DateTime, properties starting with "to" become method calls. For HTML application, Creator
 * becomes Owner; for run time, HtmlApplication becomes Application. The text matched after the
 * property is appended again.
 */
using System;
using System.Text.RegularExpressions;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.KBConversion
{
    #region UnsupportedGetPropsReplacer

    internal class UnsupportedGetPropsReplacer : TextReplacer
    {
        private const int WapiWebApplicationTypeId = 59;
        private const int WorkflowDateTimeTypeId = 79;
        private const int WorkflowHtmlApplicationTypeId = 56;
        private const int WorkflowRunTimeTypeId = 54;

        /// <summary>
        /// Matches &amp;var.property at a word end, followed by optional whitespace and then a
        /// character other than '(', '=' or whitespace, or by end of text. This keeps method calls
        /// and assignment targets out of the match.
        /// </summary>
        private static Regex s_Regex = new Regex(@"&(?<var>\w+)\.(?<property>\w+)\b(?<tail>\s*([^\(=\s]|$))", RegexOptions.IgnoreCase);

        protected override Regex ReplacementRegex { get { return s_Regex; } }

        protected override bool ProcessMatch(Match match, out string replacement, ref int position)
        {
            string varName = match.Groups["var"].ToString();
            string property = match.Groups["property"].ToString();
            Variable varInfo = VarsHelper.VariablesPart.GetVariable(varName);

            // Stays null unless a branch below builds a rewrite; any other type or property
            // returns false.
            replacement = null;

            if (varInfo != null)
            {
                //-------------------------------------
                // Workflow Application Service
                if (GetVariableTypeId(varInfo) == WapiWebApplicationTypeId)
                {
                    if (property.ToLower() == "language")
                    {
                        // WebSession is declared once and then reused; the emitted call uses the
                        // Name of the variable returned by GetAdded.
                        if (VarsHelper.Added("WebSession") == false)
                        {
                            VarsHelper.Add("WebSession", "WebSession", false);
                        }

                        replacement = string.Format("&{0}.Get({1})", VarsHelper.GetAdded("WebSession").Name, "WorkflowSession.Language");
                    }
                    else if (property.ToLower() == "activesession")
                    {
                        if (VarsHelper.Added("WebSession") == false)
                        {
                            VarsHelper.Add("WebSession", "WebSession", false);
                        }
                        replacement = string.Format("&{0}.Get({1})", VarsHelper.GetAdded("WebSession").Name, "WorkflowSession.SessionHandle");
                    }
                }
                //-------------------------------------
                // Workflow DateTime
                else if (GetVariableTypeId(varInfo) == WorkflowDateTimeTypeId)
                {
               
                    // Case-insensitive prefix test; the property keeps its original spelling, so
                    // &D.ToString becomes &D.ToString().
                    if (property.ToLower().StartsWith("to"))
                    {
                        replacement = string.Format("&{0}.{1}()", varInfo.Name, property);
                    }
                }
                //-------------------------------------
                // Workflow HTMLApplication
                else if (GetVariableTypeId(varInfo) == WorkflowHtmlApplicationTypeId)
                {

                    // Prefix test, so any property beginning with "creator" maps to &var.Owner.
                    if (property.ToLower().StartsWith("creator"))
                    {
						replacement = string.Format("&{0}.Owner", varInfo.Name);
                    }
                }
                //-------------------------------------
                // Workflow Run Time
                else if (GetVariableTypeId(varInfo) == WorkflowRunTimeTypeId)
                {

                    if (property.ToLower().StartsWith("htmlapplication"))
                    {
						replacement = string.Format("&{0}.Application", varInfo.Name);
                    }
                }
            }

            if (replacement != null)
            {
                // Example: "&D.ToString + x" has tail " +", so the result is "&D.ToString() + x".
                replacement = replacement + match.Groups["tail"].Value;
                position = match.Index + match.Length;
            }

            return (replacement != null);
        }
    }

    #endregion
}
