/*
 * Extracts pieces of raw text messages. From a request held in ServerArgs it takes the body, named
 * headers and a key/name pair from a service path. GetStep builds a Step from a debugger message:
 * it reads the object key from the text before the first "&|", then walks the name/value pairs.
 * Each pair goes into attributes, user variables, or reserved control values that set the step's
 * line, type, command, session and specification time. The part GUID is chosen last, from the step
 * type and the object type.
 */
using System;
using CaldaTro.Debugx.SocketServer;

using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Common.Helpers.Strings;

namespace Jalnora.Debugx.Common
{
	internal class MessageHelper
	{
        internal static string GetBody(ServerArgs args)
        {
			// Adding 2 skips only the first CRLF of the blank-line separator, so the body starts
			// with the second one. If no separator is found, the result starts at index 1.
			int index = args.StringData.IndexOf("\r\n\r\n") + 2;
			return args.StringData.Substring(index);
		}

        internal static string GetHeader(ServerArgs args, string name)
        {
            // GetInner searches lowercased text, so the name is lowercased and given a trailing
            // colon. A header missing from the data yields an empty string.
            name = name.ToLower();
			if (!name.EndsWith(":"))
				name = name + ":";
			return GetInner(args.StringData, name, "\n");
		}

        internal static void GetKbIdName(ServerArgs args, out string id, out string name)
        {
            id = string.Empty;
            name = string.Empty;
            string content = GetInner(args.StringData, "/gxlivepreviewservice/?", " ").Trim();
            if (content!=string.Empty && content.Contains(":"))
            {
                // Only the first two colon-separated parts are used.
                string[] a = content.Split(':');
                id = a[0];
                name = a[1];
            }
        }

        private static string GetInner(string data, string start, string end)
        {
            string inner = string.Empty;
			// The start token must already be lowercase for this case-insensitive match. Indexes
			// found in the lowercased copy are used to cut the original text, and an end token
			// that is not found leaves the result empty.
			int indexStart = data.ToLower().IndexOf(start);
			if (indexStart >= 0)
			{
                int indexEnd = data.ToLower().IndexOf(end, indexStart);
				if (indexEnd > 0)
				inner = data.Substring(indexStart + start.Length, indexEnd - indexStart - start.Length).Trim();
			}
			return inner;
		}

		internal static Step GetStep(string msg)
		{
            if  (!msg.ToUpper().StartsWith(MessageConstants.MESSAGE_HEADER))
                throw new Exception("Invalid Message Recived");
			Step step = new Step();
            step.Type = Step.StepType.Procedural;

			// GuidStep&|
            string keyStep = msg.Substring(MessageConstants.MESSAGE_HEADER.Length, msg.IndexOf("&|") - MessageConstants.MESSAGE_HEADER.Length);
            msg = msg.Substring(msg.IndexOf("&|"));

			//SET OBJECT
            if (GuidString.TryParseGuidPrefix(keyStep, out Guid guidPart, out string suffix))
            {
                if (suffix.StartsWith("-")) suffix = suffix.Substring(1);
                if (int.TryParse(suffix, out int type))
                {
                    step.ObjectKey = new EntityKey(guidPart, type);
                }
            }

			string varName = "";
			string varValue = "";
			int nIndex = 0;
			int nIndex2 = 0;
			int start = msg.IndexOf("&") + 1;
			// msg now starts with "&|", so start is 1 and this drops one character from each end.
			msg = msg.Substring(start, msg.Length - start * 2);
            while (msg.IndexOf("&|/") > 0)
			{
				nIndex = msg.IndexOf("&");
				varName = msg.Substring(1, nIndex - 1);
				// The value runs up to the closing token "|/" + name + "&". For a name X that
				// token is four characters long, so parsing resumes at nIndex2 + 3 + 1.
				nIndex2 = msg.IndexOf("|/" + varName + "&");
				varValue = msg.Substring(nIndex + 1, nIndex2 - (nIndex + 1));
				msg = msg.Substring(nIndex2 + 3 + varName.Length);
				//Buscar Atributos
				if (!varName.StartsWith(MessageConstants.VECTOR_PREFIX))
				{
					// Names with the vector prefix are skipped. The attribute prefix is tested
					// before the reserved-name list, so prefixed names become attributes.
					if (varName.StartsWith(MessageConstants.ATT_PREFIX))
                    {
						step.Attributes[varName] = new DgxAttribute(DgxAttribute.AttributeType.Character, varName, varValue);
					}
					else if (!IsDebugVariable("'" + varName.ToUpper() + "'"))
					{
						// User variables are keyed by lowercased name, so names that differ only
						// in case overwrite each other.
						step.Variables[varName.ToLower()] = new DgxVariable(DgxVariable.VariableType.Character, varName, varValue);
					}
					else
					{
						varName = varName.ToUpper();
                        if (varValue.Length <= 0)
                        {
                            // msg has already moved past this pair, so skipping an empty reserved
                            // value loses nothing else.
                            continue;
                        }
						// Markers that set Type overwrite one another in message order, so a later
						// DGXCOVERAGE replaces an earlier Rules type.
						switch (varName)
						{
                            case "DGXRULE":
                                // The specifier resets the marker to 0 after each call, so 0 marks no rule.
                                if (varValue != "0")
                                    step.Type = Step.StepType.Rules;
                                continue;
                            case "DGXSPCVER": //spcDateTime
                                step.SpecTime = DateTime.SpecifyKind(DateTime.FromBinary(long.Parse(varValue)), DateTimeKind.Utc);
                                continue;
                            case "GXLINENRO": //lineNumber
                                // A non-numeric line number throws and ends GetStep.
                                step.LineNro = int.Parse(varValue);
                                continue;
                            case "GXCMDKEY": //CommandType
                                int cmdValue;
                                if (!int.TryParse(varValue, out cmdValue))
                                    continue;
                                try
                                {
                                    step.Cmd = (CommandType)cmdValue;
                                }
                                catch
                                {

                                }
                                continue;
                            case "GXDID": //SessionId
                                step.SessionId = varValue;
                                continue;
                            case "DGXCOVERAGE":
                                //Is Coverage Test!
                                step.Type = Step.StepType.Coverage;
                                continue;
                            case "DGXPERFORMANCE":
                                step.Type = Step.StepType.Performance;
                                continue;
                            default:
                                continue;
						}
					}
				}

			}
			step.Part = GetPartType(step);
			return step;
		}


        private static Guid GetPartType(Step step)
        {
            // A Rules step takes precedence over the object type.
            if (step.Type == Step.StepType.Rules)
                return typeof(CaldaTro.Common.Parts.RulesPart).GUID;

            if (step.ObjectKey.Type == typeof(Procedure).GUID)
                return typeof(CaldaTro.Common.Parts.ProcedurePart).GUID;
            // It might be a DataProvider, which is similar to a Procedure.
            if (step.ObjectKey.Type == typeof(DataProvider).GUID)
                return typeof(CaldaTro.Common.Parts.DataProviderSourcePart).GUID;

            return typeof(CaldaTro.Common.Parts.EventsPart).GUID;
        }

		private static bool IsDebugVariable(string varName)
		{
			switch (varName)
			{
				case "'GXLINENRO'":
				case "'GXPBLVL'":
				case "'DGXRESPSTRING'":
				case "'GXPGMNAME'":
				case "'DGXCHAR10'":
				case "'GXNODEBUG'":
				case "'DGXRESPONSE'":
				case "'GXMESSAGE'":
				case "'GXDEBUG'":
				case "'GXD_ATT'":
				case "'GXD_X'":
				case "'GXF_Y'":
                case "'DGXRULE'":
                case "'DGXSPCVER'":
                case "'GXREMOVE'":
                case "'DGXPBSPCVER'":
                case "'ERRMSG'":
                case "'ERR'":
                case "'GXCMDKEY'":
                case "'GXDID'":
                case "'DGXCOVERAGE'":
                case "'DGXPERFORMANCE'":
                    return true;
				default:
                    return false;

			}
		}
	}
}
