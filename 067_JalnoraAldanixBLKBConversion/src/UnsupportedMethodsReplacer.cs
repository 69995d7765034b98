/*
 * Rewrites method calls on declared variables. A call starting with Find on an added collection
 * variable is commented out with a warning. On web application variables, SignIn becomes a Connect
 * plus two WebSession Set calls, CheckRights becomes a WorkflowContext call, CloseAndComplete
 * becomes Complete on the first argument plus Return, and Close becomes Return. Any other method
 * is commented out with a warning. ParseMethodParameters supplies the argument texts and the end
 * offset of the call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using Jalnora.Architecture.Common.Services;
using CaldaTro.Common;
using Jalnora.Aldanix.Common.Helpers;

namespace Jalnora.Aldanix.BL.KBConversion
{
	internal class UnsupportedMethodsReplacer : TextReplacer
	{
		private const int WapiWebApplicationTypeId = 59;

		/// <summary>
		/// Matches indentation, &amp;var.method and the opening parenthesis; the arguments are
		/// parsed separately, starting at the end of the match.
		/// </summary>
		private static Regex s_Regex = new Regex(@"(?<spaces>( |\t)*)&(?<var>(\w+))\.(?<method>(\w+))\s*\(", RegexOptions.IgnoreCase);

		protected override Regex ReplacementRegex { get { return s_Regex; } }

		protected override bool ProcessMatch(Match match, out string replacement, ref int position)
		{
			string varName = match.Groups["var"].ToString();
			string method = match.Groups["method"].ToString();
			Variable varInfo = VarsHelper.VariablesPart.GetVariable(varName);
			StringBuilder sb;
			replacement = null;

			if (varInfo != null)
			{
				IList<string> parameters; int parsedPos;
				// parsedPos marks the end of the call text; it is both where scanning resumes and
				// where a commented-out span ends.
				ParseMethodParameters(match.Index + match.Length, out parameters, out parsedPos);

				//------------------------------------------
				// Collection Methods
				if (VarsHelper.Added(varInfo.Name) && varInfo.IsCollection && method.ToLower().StartsWith("find"))
				{
					// Only variables the conversion itself added and marked IsCollection reach
					// this branch.
					position = parsedPos;
					// The warning reports the line where the call starts, after the indentation.
					TextPosition tp = SourceCodeHelper.GetTextPosition(match.Groups["spaces"].Index + match.Groups["spaces"].Length);
					string warning = "\t" + string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.CommentingUnsupportedMethod, method, "WapiCollection", tp.Line.ToString());
					CommonServices.Output.AddWarningLine(warning);

					sb = new StringBuilder();
					sb.Append(match.Groups["spaces"].Value);
					sb.Append("/*");
					sb.Append(SourceCodeHelper.SourceCode.Substring(
						match.Groups["spaces"].Index + match.Groups["spaces"].Length,
						position - (match.Groups["spaces"].Index + match.Groups["spaces"].Length)));
					sb.Append("*/");
					replacement = sb.ToString();
				}
				//------------------------------------------
				// WorkflowAppService Methods
				else if (GetVariableTypeId(varInfo) == WapiWebApplicationTypeId)
				{
					position = parsedPos;

					sb = new StringBuilder();

					if (method.ToLower() == "signin")
					{
						if (VarsHelper.Added("WFServer") == false)
						{
							VarsHelper.Add("WFServer", "WorkflowServer", false);
						}

						if (VarsHelper.Added("WebSession") == false)
						{
							VarsHelper.Add("WebSession", "WebSession", false);
						}

						sb.Append(match.Groups["spaces"].ToString());
						// Connect receives the first two SignIn arguments in order; the first
						// argument is also stored in the session below.
						sb.AppendFormat("&{0}.Connect({1}, {2})", VarsHelper.GetAdded("WFServer").Name, parameters[0], parameters[1]);
						sb.AppendLine();
						sb.Append(match.Groups["spaces"].ToString());
						sb.AppendFormat("&{0}.Set('PelnoDorUsrSH', &{1}.Session)", VarsHelper.GetAdded("WebSession").Name, VarsHelper.GetAdded("WFServer").Name);
						sb.AppendLine();
						sb.Append(match.Groups["spaces"].ToString());
						sb.AppendFormat("&{0}.Set('PelnoDorUsrCod', {1})", VarsHelper.GetAdded("WebSession").Name, parameters[0]);
						sb.AppendLine();
					}
					else if (method.ToLower() == "checkrights")
					{
						// The emitted text names &WorkflowContext literally rather than using the
						// Name of the returned variable.
						varInfo = VarsHelper.Add("WorkflowContext", "WorkflowContext", true);
						sb.Append(match.Groups["spaces"].ToString());
						sb.AppendLine("&WorkflowContext.CheckRights()");
					}
					else if (method.ToLower() == "closeandcomplete")
					{
						sb.Append(match.Groups["spaces"].ToString());
						// Example: &App.CloseAndComplete(&Task) becomes &Task.Complete() followed
						// by Return on the next line, at the same indentation.
						sb.AppendFormat("{0}.Complete()", parameters[0]);
						sb.AppendLine();
						sb.Append(match.Groups["spaces"].ToString());
						sb.Append("Return");
					}
					else if (method.ToLower() == "close")
					{
						sb.Append(match.Groups["spaces"].ToString());
						sb.Append("Return");
					}
					else
					{
						TextPosition tp = SourceCodeHelper.GetTextPosition(match.Groups["spaces"].Index + match.Groups["spaces"].Length);
						string warning = "\t" + string.Format(Jalnora.Aldanix.BL.KBConversion.Resources.Messages.CommentingUnsupportedMethod, method, "WapiWebApplication", tp.Line.ToString());
						CommonServices.Output.AddWarningLine(warning);

						sb.Append(match.Groups["spaces"].Value);
						sb.Append("/*");
						sb.Append(SourceCodeHelper.SourceCode.Substring(
							match.Groups["spaces"].Index + match.Groups["spaces"].Length,
							parsedPos - (match.Groups["spaces"].Index + match.Groups["spaces"].Length)));
						sb.Append("*/");
					}

					// Every method under the web application type produces text, so this branch
					// always returns true.
					replacement = sb.ToString();
				}
			}

			return replacement != null;
		}
	}
}
