/*
 * Converts the knowledge base whose path is given as the first command-line argument, and prints
 * usage when there are no arguments. Main passes the path to Converter, which starts the BL and
 * registers itself as an output listener through MultiToOneOutputTarget. It runs KBConversion only
 * when NeedConversion reports the knowledge base needs it. Because Converter is the output target,
 * text sent to it is written to the console, coloured and indented by the section depth held in
 * m_tab.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Diagnostics;
using Jalnora.Core;
using Jalnora.KbConversion.BL;

namespace KbConversion
{
	public class Program
	{
		private static void Main(string[] args)
		{
			// With no arguments only the usage text is printed and nothing is converted.
			if (args.Length == 0)
			{
				PrintUsage();
				return;
			}
			if (args.Length == 2)
			{
				var debug = args[1].ToLower() == "debug" ? true : false;
			}
			var converter = new Converter();
			converter.Convert(args[0]);
		}

		private static void PrintUsage()
		{
			Console.WriteLine(string.Format("Usage: {0} <knowledgebasePath>", Process.GetCurrentProcess().ProcessName));
			Console.WriteLine();
		}

		/// <summary>
		/// Presents one IOutputTarget as a multiple-output target: each added id is recorded, but
		/// GetOutput returns the same wrapped target for any id, so all outputs land in one place.
		/// </summary>
		public class MultiToOneOutputTarget : IMultipleOutputTarget
		{
			private readonly IList<string> m_OutputIds = new List<string>();
			readonly private IOutputTarget m_Target;

			public MultiToOneOutputTarget(IOutputTarget target)
			{
				this.m_Target = target;
			}
			public bool AddOutput(string outputId)
			{
				this.m_OutputIds.Add(outputId);
				if (OutputAdded != null)
				{
					// Subscribers receive the new id paired with the single shared target.
					OutputAdded(this, new OutputTargetEventArgs(outputId, m_Target));
				}
				return true;
			}

			public IOutputTarget GetOutput(string outputId)
			{
				return this.m_Target;
			}

			public IEnumerable<string> OutputIds
			{
				get
				{
					return this.m_OutputIds;
				}
			}

			public event EventHandler<OutputTargetEventArgs> OutputAdded;
		}

		internal class Converter : IOutputTarget
		{
			/// <summary>
			/// Current section nesting depth; each level adds three spaces of indentation through
			/// GetTabs.
			/// </summary>
			private int m_tab = 0;

			internal void Convert(string location)
			{
				Log("Starting BL...");
				Connector.StartBL();
				Log("Done.");
				// The listener is registered after the BL starts and before any conversion runs.
				CommonServices.Output.AddListener(new MultiToOneOutputTarget(this));

				SourceKBVersion sourceVersion;
				// NeedConversion supplies the source version used to build KBConversion; when it
				// returns false nothing is converted and only an error message is logged.
				if (KnowledgeBase.NeedConversion(location, out sourceVersion))
				{
					KBConversion conversion = new KBConversion(sourceVersion);
					conversion.Convert(location);
				}
				else
				{
					Log("Error: No conversion needed");
				}
			}

			public void StartSection(string sectionName)
			{
				StartSection(sectionName, sectionName, false);
			}

			public void StartSection(string sectionId, string sectionName)
			{
				StartSection(sectionId, sectionName, false);
			}

			public void StartSection(string sectionName, bool reuseSection)
			{
				StartSection(sectionName, sectionName, reuseSection);
			}

			/// <summary>
			/// The section id and reuseSection are not used; the header prints at the current
			/// depth, then the depth rises so later output is indented one level further.
			/// </summary>
			public void StartSection(string sectionId, string sectionName, bool reuseSection)
			{
				Console.BackgroundColor = ConsoleColor.DarkBlue;
				Console.ForegroundColor = ConsoleColor.White;
				Console.Write(GetTabs());
				Console.WriteLine(string.Format("=========={0}==========", sectionName));
				Console.ResetColor();
				this.m_tab++;
			}

			public void EndSection(string sectionName, bool success)
			{
				EndSection(sectionName, sectionName, success);
			}

			public void EndSection(string sectionId, string sectionName, bool success)
			{
				// Depth drops before printing so the footer lines up with its header: after one
				// StartSection m_tab is 1, and it is back to 0 when the footer prints with no
				// indent.
				this.m_tab--;
				if (success)
				{
					Console.BackgroundColor = ConsoleColor.DarkBlue;
				}
				else
				{
					Console.BackgroundColor = ConsoleColor.DarkRed;
				}
				Console.ForegroundColor = ConsoleColor.White;
				Console.Write(GetTabs());
				Console.WriteLine(string.Format("=========={0} {1}==========", sectionName, success ? "Successful" : "Failed"));
				Console.ResetColor();
			}

			public void Clear()
			{
			}

			public void AddText(string value)
			{
				// Adds indentation but no newline, whereas AddLine adds a newline but no
				// indentation.
				Console.Write(GetTabs());
				Console.Write(value);
			}

			public void AddLine(string value)
			{
				Console.WriteLine(value);
			}

			public void AddWarningLine(string value)
			{
				// The colour is reset after the line so later output is unaffected.
				Console.ForegroundColor = ConsoleColor.Blue;
				AddLine(value);
				Console.ResetColor();
			}

			public void AddErrorLine(string value)
			{
				Console.ForegroundColor = ConsoleColor.Red;
				AddLine(value);
				Console.ResetColor();
			}

			public void Add(OutputError value)
			{
				OutputDistributor.Add(this, value);
			}

			public void AddAll(IOutputMessages output, bool textOnly)
			{
				OutputDistributor.AddAll(this, output, textOnly);
			}

			public void Show()
			{
			}

			/// <summary>
			/// Repeats three spaces m_tab times, so depth 2 gives six spaces; a depth of zero or
			/// below gives an empty string.
			/// </summary>
			private String GetTabs()
			{
				String tabs = "";
				for (int i = 0; i < this.m_tab; i++)
				{
					tabs += "   ";
				}
				return tabs;
			}

			private void Log(string msg)
			{
				Console.WriteLine(msg);
			}
		}
	}
}
