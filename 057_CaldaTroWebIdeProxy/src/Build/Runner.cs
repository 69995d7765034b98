/*
 * Runs a build locally by launching MSBuild on the product's project file with the requested
 * target, install folder, KB folder and extra parameters. Each stdout and stderr line is appended
 * to a dump and passed to BuildMessageProcessor, and any IAR code it returns becomes the last
 * state. When the process exits, the handler publishes BuildEventArgs JSON, marks a first
 * successful build as deployed, logs the dump for a failure the user did not cause, and resets
 * fields for the next Run. The entry points take lock(this) because process events arrive on other
 * threads. RunnerFactory picks this runner or the remote one from configuration.
 */
using System;
using System.Text;
using System.Diagnostics;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Services;
using CaldaTro.WebIdeProxy.Output;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Helpers.Package;
using Jalnora.Common.Helpers.IAR;
using System.IO;
using Jalnora.Common.Helpers;
using CaldaTro.WebIdeProxy.Services;
using Jalnora.Architecture.Common.Events;
using CaldaTro.WebIdeProxy.ClientKBs;
using Jalnora.Packages.Gx;

namespace CaldaTro.WebIdeProxy.Build
{
	public class Runner : IRunner
	{
		private string m_elderenPath
		{
			get { return IDE_Configuration.WebIdeConfiguration.Instance.BLLocation; }
		}
		BuildMessageProcessor m_processor;
        private string m_msBuildPath = Path.Combine(PathHelper.GetCurrentFrameworkPath(), "MsBuild.exe");
		private string m_productMsBuild = Path.Combine(PathHelper.NormalizeDirectory(PathHelper.StartupPath, false), "ElderenWeb.msbuild");
        private Process m_CurrentProcess = null;
        private string m_kbLocation;
		GxContext m_context;
		bool m_running = false;
		StringBuilder m_dump;
		private bool m_userCanceled = false;
		private int m_exitCode = 0;

		private int m_lastState = 0;

		public void ResetState()
		{
			lock (this)
			{
				m_lastState = 0;
			}
		}

        /// <summary>
        /// State reported after a user cancel, in place of an IAR code.
        /// </summary>
        const int CANCELED = 999;
        private string m_target = "Buildall";

		public string Target
		{
			get { return m_target; }
			set { m_target = value; }
		}

		public string KbLocation
		{
			get { return m_kbLocation; }
			set { m_kbLocation = value; }
		}

		private string m_parameters = string.Empty;
		public string Parameters
		{
			get { return m_parameters; }
			set { m_parameters = value; }
		}

		public int ExitCode
		{
			get { return m_exitCode; }
			set { m_exitCode = value; }
		}

		public int BuildCommandTask { get; set; }

		public string FirstSectionName
		{
			get { return m_processor.FirstSectionName; }
			set { m_processor.FirstSectionName = value; }
		}

		internal Runner(GxContext context)
		{
			m_context = context;
			m_processor = new BuildMessageProcessor(context);
		}

		public void Cancel()
		{
			lock (this)
			{
				m_userCanceled = true;
				m_lastState = CANCELED;
				CommonServices.Output.AddErrorLine("User Canceled.");
				// A running build is killed, and the Exited handler then publishes the end with
				// State 999. With nothing running, the end is reported here directly, using the
				// exit code left from the previous build.
				if (m_running)
				{
					m_CurrentProcess.Kill();
				}
				else
				{
					string fin = "{\"BuildStatus\":0, \"Task\":" + BuildCommandTask.ToString().Trim() + ", \"State\":" + m_lastState.ToString() + ", \"Exit\":" + m_exitCode.ToString().Trim() + "}";
					OutputService.Instance.AddUIEvent("BuildEventArgs", fin);
					m_context.Data.Properties.SetPropertyS("BuildEventArgs", fin);
					EnableExecution(m_exitCode);
				}
			}
		}

		private void EnableExecution(int status)
		{
			if (status == 0 && !m_context.KnowledgeBase.ClientKB.Deployed)
			{
				// Habilita la ejecucion del KB
				m_context.KnowledgeBase.ClientKB.Deployed = true;
				KBCollection.Instance.Save();
			}
		}

		public void SendMessageToTask(string msg)
		{
			lock (this)
			{
				// Writes to the build's standard input only while a live process exists; otherwise
				// the message is dropped.
				if (!m_running || m_CurrentProcess == null || m_CurrentProcess.HasExited)
					return;

				m_CurrentProcess.StandardInput.WriteLine(msg);
				m_CurrentProcess.StandardInput.Flush();
			}
		}

		public void Run()
		{
			lock (this)
			{
				// A Run issued while a build is already going is ignored.
				if (!m_running)
				{
					m_lastState = 0;

					m_running = true;
					m_dump = new StringBuilder();
					m_CurrentProcess = new Process();
					// Example: target Buildall with empty parameters passes the quoted project
					// path, /t:Buildall, and the quoted GXInstall and KbLocation properties,
					// followed by an empty trailing slot.
					string args = string.Format("\"{0}\" /t:{1} /p:GXInstall=\"{2}\" /p:KbLocation=\"{3}\" {4}", m_productMsBuild, Target, m_elderenPath, m_kbLocation, m_parameters);
					m_dump.AppendLine("================================DUMP====================================");
					m_dump.AppendLine("EXEC:" + args);
					m_CurrentProcess = new Process();
					m_CurrentProcess.StartInfo.FileName = m_msBuildPath;
					m_CurrentProcess.StartInfo.Arguments = args;
					m_CurrentProcess.StartInfo.CreateNoWindow = true;
					m_CurrentProcess.StartInfo.UseShellExecute = false;
					m_CurrentProcess.StartInfo.RedirectStandardOutput = true;
					m_CurrentProcess.StartInfo.RedirectStandardError = true;
					// Siempre hay un proceso escuchando este pipe para llenar el pipe de output
					m_CurrentProcess.StartInfo.RedirectStandardInput = true;
					m_CurrentProcess.OutputDataReceived += new DataReceivedEventHandler(proc_DataReceived);
					m_CurrentProcess.ErrorDataReceived += new DataReceivedEventHandler(proc_DataReceived);
					// Needed for Exited to be raised, and that handler is what ends a build and
					// clears m_running.
					m_CurrentProcess.EnableRaisingEvents = true;
					m_CurrentProcess.Exited += new EventHandler(m_CurrentProcess_Exited);

					bool started = false;
					try
					{
						started = m_CurrentProcess.Start();
					}
					finally
					{
						// If Start throws, this clears m_running before the exception leaves Run,
						// so a later Run can try again.
						if (!started)
						{
							m_running = false;
							m_CurrentProcess = null;
						}
					}

					if (started)
					{
						// Asynchronous reads start only after a successful Start, and they feed
						// proc_DataReceived one line at a time.
						m_CurrentProcess.BeginOutputReadLine();
						m_CurrentProcess.BeginErrorReadLine();
					}
					else
					{
						// On start failure m_running is cleared, so a later Run can start a new build.
						m_CurrentProcess = null;
					}
				}
			}
		}

		void m_CurrentProcess_Exited(object sender, EventArgs e)
		{
			lock (this)
			{
				// Handlers are detached before disposal so this process object raises nothing
				// further.
				m_CurrentProcess.OutputDataReceived -= new DataReceivedEventHandler(proc_DataReceived);
				m_CurrentProcess.ErrorDataReceived -= new DataReceivedEventHandler(proc_DataReceived);
				m_CurrentProcess.Exited -= new EventHandler(m_CurrentProcess_Exited);
				m_exitCode = m_CurrentProcess.ExitCode;
				SessionService.GetInstance().RegisterSession(m_context.SessionId);
				string fin = "{\"BuildStatus\":0, \"Task\":" + BuildCommandTask.ToString().Trim() + ", \"State\":" + m_lastState.ToString() + ", \"Exit\":" + m_exitCode.ToString().Trim() + "}";
				EnableExecution(m_exitCode);				
				OutputService.Instance.AddUIEvent("BuildEventArgs", fin);
				m_context.Data.Properties.SetPropertyS("BuildEventArgs", fin);
				// The dump is logged only for a nonzero exit that was not a user cancel.
				if (m_CurrentProcess.ExitCode != 0)
				{
					if (!m_userCanceled)
					{
						OutputService.Instance.Log(m_dump.ToString());						
					}
				}
				m_dump = new StringBuilder();
				m_userCanceled = false;
				m_running = false;
				m_CurrentProcess.Dispose();
				m_CurrentProcess = null;
				// Parameters apply to a single build and are cleared for the next one.
				m_parameters = string.Empty;
			}
		}

		private void proc_DataReceived(object sender, DataReceivedEventArgs e)
		{
			lock (this)
			{
				// A null line marks the end of a stream and is skipped.
				if (e.Data != null)
				{
					m_dump.AppendLine(e.Data);
					int exitcode = m_processor.ProcessOutput(e.Data);
					// -1 means the line carried no IAR code, so the previous state is kept.
					if (exitcode != -1)
						m_lastState = exitcode;
				}
			}
		}
	}


	internal static class RunnerFactory
	{
		internal static IRunner Create(GxContext context)
		{
			// Any build mode other than Local or Remote falls back to the local runner.
			switch (IDE_Configuration.WebIdeConfiguration.Instance.BuildMode)
			{
				case IDE_Configuration.BuildType.Local:
					return new Runner(context);
				case IDE_Configuration.BuildType.Remote:
					return new RemoteRunner(context);
			}

			return new Runner(context);
		}
	}

}
