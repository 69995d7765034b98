/*
 * Converts raw build output into calls on the output pane. Each line is expected as '>' plus a
 * one-letter kind plus an escaped payload, and the payload is unescaped and routed by kind: S
 * marks a section, R is an error line, E ends a section, L is a plain line, T is text and W is a
 * warning. L payloads carrying a navigation or IAR marker go to OutputService notifications
 * instead. Each runner creates one instance and feeds it every chunk it receives, so the section
 * fields persist across calls.
 */
using Jalnora.Architecture.Common.Services;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.WebIdeProxy.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.Common.Helpers.IAR;
using Jalnora.Common.Helpers;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Events;
using OutputService = CaldaTro.WebIdeProxy.Output.OutputService;
using SessionService = CaldaTro.WebIdeProxy.Services.SessionService;
using CaldaTro.WebIdeProxy.UIModel;
using Contracts;
using System.Web.SessionState;
using QClient;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using Jalnora.Packages.Gx;
using Jalnora.Common.Helpers.Package;

namespace CaldaTro.WebIdeProxy.Build
{
	class BuildMessageProcessor
	{
		GxContext m_context;

		internal BuildMessageProcessor(GxContext context)
		{
			m_context = context;
		}

		string m_FirstSectionName = string.Empty;
		internal string FirstSectionName
		{
			get { return m_FirstSectionName; }
			set { m_FirstSectionName = value; m_CurrentSection = value; }
		}
		string m_CurrentSection = string.Empty;
		bool m_ValidOutput = false;

		/// <summary>
		/// Returns the last IAR code parsed from a G marker in this chunk, or -1 when the chunk
		/// carries none.
		/// </summary>
		internal int ProcessOutput(string data)
		{
			m_ValidOutput = true;
			SessionService.GetInstance().RegisterSession(m_context.SessionId);
			int exitCode = -1;
			// Lines are split on '\n' only, so a trailing '\r' from CRLF output stays on the
			// payload.
			string[] lines = data.Split('\n');
			char current = ' ';
			foreach (string l in lines)
			{
				string line = l.TrimStart();
				// Lines without a leading '>', or with nothing after it, are dropped. Example: '
				// >Wdisk low' is trimmed to kind 'W' and payload 'disk low', and is shown as a
				// warning.
				if ((line.Length > 1) && (line[0] == '>'))
				{
					current = line[1];
					line = UnescapeReturn(line.Substring(2));

					if ((current == 'S') && (m_FirstSectionName != null))
					{
						if (line.Equals(m_FirstSectionName))
							m_ValidOutput = true;
						continue;
					}
                    else if (current == 'R')
                    {
                        CommonServices.Output.AddErrorLine(line);
                        continue;
                    }
					else if (m_ValidOutput)
					{
						switch (current)
						{
							// The payload's first character is a flag: '1' means the section ended
							// with a message and anything else means it did not. An empty payload
							// keeps the default of true. Example: '>E0Build' ends section 'Build'
							// with message false.
							case 'E':
								bool message = true;
								if (line.Length > 0)
								{
									message = line[0] == '1';
									line = line.Substring(1);
								}
								m_CurrentSection = null;
								CommonServices.Output.EndSection(line, message);
								break;
							case 'L':
								if (line.StartsWith(">I")) //IPC 
								{
									ProcessIPC(line.Substring(2));
								}
								else if (line.StartsWith(">G")) //IAR
								{
									exitCode = ProcessIAR(line.Substring(2));
								}
								else if (line.StartsWith("->AnalysisResult:")) //IAR
								{
									// 17 is the length of the '->AnalysisResult:' prefix.
									ProcessIARResult(line.Substring(17));
								}
								else
								{
									CommonServices.Output.AddLine(line);
								}
								break;
							case 'T':
								CommonServices.Output.AddText(line);
								break;
							case 'W':
								CommonServices.Output.AddWarningLine(line);
								break;
							default:
								// Unknown kinds echo the original untrimmed, still-escaped line,
								// not the payload.
								CommonServices.Output.AddLine(l);
								break;
						}
					}
					else
					{
						if ((current == 'L') && (line.Length > 0) && (line[0] == '>'))
						{
							if (line.StartsWith(">>I")) //IPC 
							{
								ProcessIPC(line.Substring(3));
							}
							else if (line.StartsWith(">>G")) //IAR
							{
								exitCode = ProcessIAR(line.Substring(3));
							}
							else if (line.StartsWith(">->AnalysisResult:")) //IAR
							{
								ProcessIARResult(line.Substring(18));
							}
							else
							{
								CommonServices.Output.AddLine(line.Substring(1));
							}
						}
					}
				}					
			}
			return exitCode;
		}

		/// <summary>
		/// Decodes backslash escapes: \n and \r become line breaks and a doubled backslash becomes
		/// one backslash. A backslash before any other character is dropped and that character is
		/// kept, and a trailing lone backslash is kept. Example: 'a\qb\' yields 'aqb\'.
		/// </summary>
		private static string UnescapeReturn(string value)
		{
			IDictionary<char, char> map = new Dictionary<char, char>();
			map.Add('n', '\n');
			map.Add('r', '\r');
			map.Add('\\', '\\');

			StringBuilder sb = new StringBuilder();
			int pos = 0;
			while (pos < value.Length)
			{
				int slashIndex = value.IndexOf('\\', pos);
				if (slashIndex == -1 || slashIndex + 1 >= value.Length)
				{
					// Append rest of the string
					sb.Append(value, pos, value.Length - pos);
					break;
				}

				sb.Append(value, pos, slashIndex - pos);
				if (map.Keys.Contains(value[slashIndex + 1]))
				{
					sb.Append(map[value[slashIndex + 1]]);
					pos = slashIndex + 2;
					continue;
				}

				pos = slashIndex + 1;
			}

			return sb.ToString();
		}

		private void ProcessIPC(string data)
		{
			OutputService.Instance.NotifyNavigation(data);
		}

        private void ProcessIARResult(string msg)
        {
        }

		/// <summary>
		/// A payload that is not an integer yields -1 and sends no notification, which
		/// ProcessOutput treats the same as no marker.
		/// </summary>
		private int ProcessIAR(string data)
		{
			int exitCode = -1;
			if (Int32.TryParse(data, out exitCode))
			{
				// Es el IAR
				OutputService.Instance.NotifyIAR(exitCode);
			}
			else
			{
				exitCode = -1;
			}
			return exitCode;
		}
	}
}
