/*
 * Starts one of two long-running MSBuild tasks from the command line, outside MSBuild itself. Main
 * hands the raw arguments to parseArgs, which fills nine out values and reports whether every
 * required one is present. If parsing fails, only the usage text is printed. Otherwise the tasks
 * share a single console-logging BuildEngine and run strictly in order: the package catalog is
 * set, the knowledge base is opened, and the chosen daemon task runs only if both report success.
 */
using Elderen.MsBuild.Tasks;

namespace Elderen.MsBuild.Daemon
{
	class BuildDaemon
	{
		/// <summary>
		/// NONE stays in place when no recognised /t: target appears, and parseArgs treats that as
		/// failure.
		/// </summary>
		enum DaemonType { WINTE_DAEMON, GEN_DAEMON, GXPLORER_DAEMON, NONE };


		static void Main(string[] args)
		{
			string KBPath;
			string stateGuid;
			string mutexName;
			string segmentName;
			int targetModelId;
			int genId;
			int GXProcessId;
			string packagesCatalog;
			
			DaemonType daemonType;
			bool success = parseArgs(args, out KBPath, out stateGuid, out mutexName, out segmentName, out targetModelId, out genId, out GXProcessId, out packagesCatalog, out daemonType);

			if (!success)
			{
				// {0} is the current process name, so the usage line shows the target named after
				// the executable. Doubled braces print literal placeholders such as {KBPath}.
				System.Console.WriteLine(string.Format("\nUsage: {0} /t:Open;{0} /p:KBPath={{KBPath}} /p:MutexName={{MutexName}} /p:SegmentName={{SegmentName}} /p:StateGuid={{StateGuid}} /p:GXProcessId={{GXProcessId}} /p:ModelId={{ModelId}} /p:GenId={{GenId}} /p:PackagesCatalog={{PackagesCatalog}} [/p:GXInstall={{GXInstall}}]\n", System.Diagnostics.Process.GetCurrentProcess().ProcessName));
				return;
			}

			// Opens the KB
			BuildEngine be = new BuildEngine();

			SetCatalog setCatalog = new SetCatalog();
			setCatalog.FilePath = packagesCatalog;

			OpenKnowledgeBase kbOpener = new OpenKnowledgeBase();
			kbOpener.BuildEngine = be;
			kbOpener.Directory = KBPath;
			kbOpener.StateGuid = stateGuid;
			kbOpener.TargetModelId = targetModelId;
			kbOpener.Output = "IDE";
			kbOpener.EventsSuspended = true;

			// Assigned in each case that does not return, so it is always set by the time it
			// executes below.
			Jalnora.MsBuild.Common.JalnoraTask deamonStarter;
			switch (daemonType)
			{
				case DaemonType.WINTE_DAEMON:
					SpecifierDaemon specifierDaemon = new SpecifierDaemon();
					specifierDaemon.BuildEngine = be;
					specifierDaemon.MutexName = mutexName;
					specifierDaemon.SegmentName = segmentName;
					specifierDaemon.GXProcessId = GXProcessId;
					specifierDaemon.EventsSuspended = true;
					deamonStarter = specifierDaemon; 
					break; 
				case DaemonType.GEN_DAEMON:
					GeneratorDaemon generatorDaemon = new GeneratorDaemon();
					generatorDaemon.BuildEngine = be;
					generatorDaemon.MutexName = mutexName;
					generatorDaemon.SegmentName = segmentName;
					generatorDaemon.GXProcessId = GXProcessId;
					generatorDaemon.GenId = genId;
					generatorDaemon.EventsSuspended = true;
					deamonStarter = generatorDaemon; 
					break;
				// GXPLORER_DAEMON is parsed but not started: it and any other value exit here,
				// before the catalog or knowledge base is touched.
				case DaemonType.GXPLORER_DAEMON:
				default:
					return; 
			}

			// A failed step prints its input and exits, so the daemon never starts against an
			// unset catalog or an unopened knowledge base.
			if (!setCatalog.Execute())
			{
				System.Console.WriteLine("Failed to open set catalog: " + packagesCatalog);
				return;
			}

			if (!kbOpener.Execute())
			{
				System.Console.WriteLine("Failed to open KB: " + KBPath);
				return;
			}

			//Start Deamon
			deamonStarter.Execute();
		}

		private static bool parseArgs(string[] args, out string KBPath, out string stateGuid, out string mutexName, out string segmentName, out int targetModelId, out int genId, out int GXProcessId, out string packagesCatalog, out DaemonType daemonType)
		{
			KBPath = null;
			stateGuid = null;
			mutexName = null;
			segmentName = null;
			packagesCatalog = null;

			targetModelId = -1;
			GXProcessId = -1;
			genId = 0;

			daemonType = DaemonType.NONE;

			// Only the first argument that is neither a recognised target nor a /p: property is
			// skipped silently; later ones are reported.
			bool isFirstArg = true;

			foreach (string arg in args)
			{
				string normArg = arg.ToLower();

				// Matching is by lowercased prefix, so any argument starting with
				// /t:Open;SpecifierDaemon in any case matches. When several targets appear, the
				// last one wins.
				if (normArg.StartsWith("/t:open;specifierdaemon"))
				{
					daemonType = DaemonType.WINTE_DAEMON;
					continue;
				}

				if (normArg.StartsWith("/t:open;generatordaemon"))
				{
					daemonType = DaemonType.GEN_DAEMON;
					continue;
				}

				if (normArg.StartsWith("/t:open;gxplorerdaemon"))
				{
					daemonType = DaemonType.GXPLORER_DAEMON;
					continue;
				}

				if (!normArg.StartsWith("/p:"))
				{
					if (!isFirstArg)
						System.Console.WriteLine("Ignored argument: " + arg);

					isFirstArg = false;
					continue;
				}

				isFirstArg = false;

				// Properties
				normArg = arg.Substring(3).Trim();
				// The text is cut from the original arg, so the value keeps its case and only the
				// name is lowercased. For /p:ModelId=5 the text is ModelId=5, '=' sits at index 7,
				// the name is modelid and the value is 5.
				int separatorPos = normArg.IndexOf('=');
				if (separatorPos == -1)
					continue;

				string name = normArg.Substring(0, separatorPos).ToLower();
				string value = normArg.Substring(separatorPos + 1).Trim();

				if (name.Equals("kbpath"))
				{
					KBPath = value;
				}
				else if (name.Equals("stateguid"))
				{
					stateGuid = value;
				}
				else if (name.Equals("mutexname"))
				{
					mutexName = value;
				}
				else if (name.Equals("segmentname"))
				{
					segmentName = value;
				}
				else if (name.Equals("gxprocessid"))
				{
					// A non-numeric id aborts parsing at once, while a repeated property simply
					// overwrites the earlier value.
					if (!int.TryParse(value, out GXProcessId))
						return false;
				}
				else if (name.Equals("modelid"))
				{
					if (!int.TryParse(value, out targetModelId))
						return false;
				}
				else if (name.Equals("genid"))
				{
					if (!int.TryParse(value, out genId))
						return false;
				} else if (name.Equals("packagescatalog"))
				{
					packagesCatalog = value;
				} else if (name.Equals("gxinstall"))
				{
					continue;
				}
				else System.Console.WriteLine("Ignored argument: " + arg);
			}

			// -1 and 0 act as not-given markers, so an explicit ModelId=-1 or GXProcessId=-1
			// counts as missing. GenId must be nonzero only for the generator daemon.
			return !((KBPath == null) || (stateGuid == null) || (targetModelId == -1) || (mutexName == null) || (segmentName == null) || (daemonType == DaemonType.NONE) || (daemonType == DaemonType.GEN_DAEMON && genId == 0) || (GXProcessId == -1) || packagesCatalog == null);
		}

	}
}
