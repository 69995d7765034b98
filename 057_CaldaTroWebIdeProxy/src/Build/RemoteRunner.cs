/*
 * Runs a build on a remote build server by exchanging messages through the queue client. Run posts
 * a start request carrying the database connection read from the KB's connection file and uploads
 * the shared folder if it exists. It then starts a listener thread that waits while the session's
 * request is queued and afterwards polls for this session's messages. The server id from the start
 * acknowledgement routes later task messages and cancels to that server; until that id arrives,
 * Cancel clears the session's queued items and reports the end itself. The end of a build is sent
 * to the UI once, guarded by m_endBuildReported.
 */
using BuildServer.Data;
using Contracts;
using QClient;
using System;
using System.Collections.Generic;
using System.Threading;
using CaldaTro.WebIdeProxy.Output;
using CaldaTro.WebIdeProxy.Services;
using System.IO;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Helpers.Package;
using CaldaTro.WebIdeProxy.IDE_Configuration;
using Jalnora.Common.Helpers.IAR;
using Jalnora.Architecture.Common.Events;
using CaldaTro.WebIdeProxy.ClientKBs;
using Jalnora.Udm.Layers.Common;

namespace CaldaTro.WebIdeProxy.Build
{
	public class RemoteRunner : IRunner
	{
		string m_target = "Buildall";
		string m_parameters = string.Empty;
		private int m_exitCode = 0;
		private string m_kbLocation;
		/// <summary>
		/// Holds the last IAR code reported by the processor; the listener writes it under the lock
		/// and ResetState clears it.
		/// </summary>
		private int m_lastState;
		private GxContext m_context;
		/// <summary>
		/// Set once the end-of-build event has been sent to the UI, so Cancel and an ENDEDBLD
		/// message do not both send it; Run clears it for each new build.
		/// </summary>
		private bool m_endBuildReported = false;
		private Thread m_listener;
		private BuildMessageProcessor m_processor;
		/// <summary>
		/// Stays empty until a server acknowledges the start, and is cleared again when the build
		/// ends or is cancelled; SendMessageToTask and Cancel branch on it.
		/// </summary>
		private string m_serverId = string.Empty;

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

		public void ResetState()
		{
			lock (this)
			{
				m_lastState = 0;
			}
		}

		internal RemoteRunner(GxContext context)
		{
			m_context = context;
			m_processor = new BuildMessageProcessor(context);
		}

		public void Run()
		{
			lock (this)
			{
				m_endBuildReported = false;
			}

			StartBuildMessage buildmsg = new StartBuildMessage();
			buildmsg.SessionId = m_context.SessionId;
			buildmsg.Target = Target;
			buildmsg.Parameters = Parameters;
			buildmsg.ConnectionInfo = GetConnectionInfo();
			buildmsg.BuildCommandTask = BuildCommandTask;

			QClientService.PutSync(buildmsg.Serialize());
			SendSharedFiles();

			lock (this)
			{
				// Only one listener polls per runner: a listener left from an earlier build is
				// aborted before the new one starts.
				if (m_listener != null && m_listener.IsAlive)
				{
					m_listener.Abort();
				}

				ThreadStart start = new ThreadStart(OutputListener);
				m_listener = new Thread(start);
				m_listener.Start();
			}
		}

		public void SendMessageToTask(string msg)
		{
			// Does nothing until a server has acknowledged the build, because the message is
			// addressed to that server's id.
			if (!string.IsNullOrEmpty(m_serverId))
			{
				SendMsgToGeneratorMessage sndmsg = new SendMsgToGeneratorMessage();
				sndmsg.SessionId = m_context.SessionId;
				sndmsg.Message = msg;
				Contracts.QueueItem snd = sndmsg.Serialize();
				snd.To = m_serverId;
				QClientService.PutAsync(snd);
			}
		}

		public void Cancel()
		{
			// Once a server owns the build, cancelling is only a request to it; the end is then
			// reported through the ENDEDBLD message the listener receives.
			if (!string.IsNullOrEmpty(m_serverId))
			{
				CancelBuildMessage msg = new CancelBuildMessage();
				msg.SessionId = m_context.SessionId;
				Contracts.QueueItem req = msg.Serialize();
				req.To = m_serverId;
				QClientService.PutAsync(req);
				return;
			}

			lock (this)
			{
				// With no server yet, the request is still queued: the session's items are
				// fetched, the listener is stopped, and a finished state with exit code 1 is
				// reported here directly.
				PurgeSession();
				try
				{
					if (m_listener != null && m_listener.IsAlive)
					{
						m_listener.Abort();
					}
				}
				catch (Exception)
				{
					// No podemos hacer nada cuando falla
				}

				// This JSON always carries State 0 and Exit 1; with task 4 it reads
				// {"BuildStatus":0, "Task":4, "State":0, "Exit":1}.
				string fin = "{\"BuildStatus\":0, \"Task\":" + BuildCommandTask + ", \"State\":0, \"Exit\":1}";
				m_context.Data.Properties.SetPropertyS("BuildEventArgs", fin);
				ExitCode = 1;
				m_serverId = string.Empty;
				lock (this)
				{
					m_endBuildReported = true;
				}
				OutputService.Instance.AddUIEvent("BuildEventArgs", fin);
			}
		}

		private void PurgeSession()
		{
			QueueFilter filter = new QueueFilter();
			filter.Add(new FilterItem { SessionId = m_context.SessionId });
			// The result is ignored; the call is made only for its effect on this session's queued
			// items.
			QClientService.GetAll(filter);
		}

		/// <summary>
		/// Runs on the listener thread until that thread is aborted, since the loop has no exit of
		/// its own. It sleeps one second only when a poll returns nothing, so bursts of messages
		/// are handled back to back.
		/// </summary>
		private void OutputListener()
		{
			SessionService.GetInstance().RegisterSession(m_context.SessionId);
			WaitForStart();
			QueueFilter filter = new QueueFilter() { BooleanOperation = QueueFilter.MatchType.OR };
			filter.Filters.Add(new FilterItem { SessionId = m_context.SessionId, Key = "NVGRSPMSG" });
			filter.Filters.Add(new FilterItem { SessionId = m_context.SessionId, Key = "OUTPUT" });
			filter.Filters.Add(new FilterItem { SessionId = m_context.SessionId, Key = "BUILDSTARTEDACK" });
			filter.Filters.Add(new FilterItem { SessionId = m_context.SessionId, Key = "ENDEDBLD" });
			filter.Filters.Add(new FilterItem { SessionId = m_context.SessionId, Key = "OUTPUTFILES" });

			bool found;
			while (true)
			{
				found = false;
				foreach (QueueItem item in QClientService.GetAll(filter))
				{
					switch (item.Key)
					{
						case "OUTPUTFILES":
							OutputFilesMessage outfile = BuildMessage.Create<OutputFilesMessage>(item);
							// GetFullPath resolves any '..' in the server-supplied folder name
							// before the containment check, so a name such as '..\other' is
							// rejected and only logged.
							string outputFolder = Path.GetFullPath(Path.Combine(KbLocation, outfile.Data.RootFolderName));
							if (IsInsideKbLocation(outputFolder))
							{
								outfile.Data.ExtractTo(outputFolder);
							}
							else
							{
								OutputService.Instance.Log(string.Format("Output folder '{0}' is outside the KB folder and was not extracted.", outfile.Data.RootFolderName));
							}
							break;
						case "NVGRSPMSG":
							NavigationResponseMessage res = BuildMessage.Create<NavigationResponseMessage>(item);							
							// SaveFile applies the same containment check to the file name and
							// logs failures instead of throwing.
							SaveFile(res.FileName, res.FileContent);
							break;
						case "OUTPUT":
							BuildServer.Data.OutputMessage outmsg = BuildMessage.Create<BuildServer.Data.OutputMessage>(item);
							lock (this)
							{
								m_lastState = m_processor.ProcessOutput(outmsg.Message);
							}
							break;
						case "BUILDSTARTEDACK":
							BuildStartedMessage startedmsg = BuildMessage.Create<BuildStartedMessage>(item);
							m_serverId = startedmsg.ServerId;
							CommonServices.Output.AddLine(string.Format("Build started on server '{0}'", startedmsg.ServerId));
							break;
						case "ENDEDBLD":
							// Si el KB recien se creo ya se puede ejecutar en web.
							EndedBuildMessage msg = BuildMessage.Create<EndedBuildMessage>(item);							
							// Example: task 2, state 0 and exit code 0 give {"BuildStatus":0,
							// "Task":2, "State":0, "Exit":0}; the same string is stored on the
							// session data and sent to the UI.
							string fin = "{\"BuildStatus\":0, \"Task\":" + msg.Task.ToString().Trim() +", \"State\":" + msg.State + ", \"Exit\":" + msg.ExitCode.ToString().Trim() + "}";
							// Only state 0 marks a not-yet-deployed KB as deployed and saves the
							// KB collection.
							if (msg.State == 0 && !m_context.KnowledgeBase.ClientKB.Deployed)
							{
								// Habilita la ejecucion del KB
								m_context.KnowledgeBase.ClientKB.Deployed = true;
								KBCollection.Instance.Save();
							}
							m_context.Data.Properties.SetPropertyS("BuildEventArgs", fin);
							ExitCode = msg.ExitCode;
							m_serverId = string.Empty;
							// Skipped when Cancel has already sent the end event for this build.
							if (!m_endBuildReported)
							{
								lock (this)
								{
									m_endBuildReported = true;
								}
								OutputService.Instance.AddUIEvent("BuildEventArgs", fin);
							}
							break;
						default:
							break;
					}
					found = true;
				}

				if (!found)
				{
					Thread.Sleep(1000);
				}
			}
		}

		/// <summary>
		/// Blocks while a BUILD item for this session sits in the queue, peeking every two seconds.
		/// The position is the count of items up to and including the first one from this session.
		/// A line is printed only when the position improves, for example queued at 3, then moved
		/// up to 2. It returns once no such item is found, which also happens on the first pass
		/// when the request was taken at once.
		/// </summary>
		private void WaitForStart()
		{
			// como tengo que esperar que el otro lado me lea la respuesta entonces espero tranquilo por mucho tiempo
			Thread.Sleep(1000);
			QueueFilter filter = new QueueFilter() { BooleanOperation = QueueFilter.MatchType.OR };
			filter.Add(new FilterItem { Key = "BUILD" });
			int prevQueueLength = -1;
			int minPos = int.MaxValue;
			bool reportQueued = false;
			bool foundUser = false;
			while (prevQueueLength != 0)
			{
				IList<QueueItem> items = QClientService.PeekAll(filter);
				prevQueueLength = 0;
				foundUser = false;
				foreach (QueueItem item in items)
				{
					prevQueueLength++;
					if (item.SessionId == m_context.SessionId)
					{
						foundUser = true;
						break;
					}
				}

				if (!foundUser)
				{
					return;
				}

				if (prevQueueLength > 0)
				{
					
					if (prevQueueLength < minPos)
					{
						if (!reportQueued)
						{
							OutputService.Instance.AddLine(string.Format("All Build Servers are busy. Your build request was queued in position {0} at {1}", prevQueueLength, DateTime.Now.ToLongTimeString()));
							reportQueued = true;
						}
						else
						{
							OutputService.Instance.AddLine(string.Format("Your build request was moved up to position {0} at {1}", prevQueueLength, DateTime.Now.ToLongTimeString()));
						}
					}
					minPos = prevQueueLength;
				    Thread.Sleep(2000);
				}
			}
		}
		private void SaveFile(string name, byte[] content)
		{
			// Se guardan en el directorio del KB
			try
			{
				FileInfo file = new FileInfo(System.IO.Path.Combine(KbLocation, name));
				if (!IsInsideKbLocation(file.FullName))
				{
					throw new UnauthorizedAccessException(string.Format("File '{0}' is outside the KB folder.", name));
				}
				if (!Directory.Exists(file.DirectoryName))
				{
					Directory.CreateDirectory(file.DirectoryName);
				}
				File.WriteAllBytes(file.FullName, content);
			}
			catch (Exception ex) 
			{
				OutputService.Instance.LogException(ex);
			}
		}

		/// <summary>
		/// Performs a case-insensitive prefix test against the KB folder, with a separator appended
		/// so that 'C:\kb2\x' does not count as inside 'C:\kb'. The folder itself counts as inside,
		/// and an empty KbLocation means the current directory.
		/// </summary>
		private bool IsInsideKbLocation(string fullPath)
		{
			string basePath = Path.GetFullPath(string.IsNullOrEmpty(KbLocation) ? "." : KbLocation).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			string target = fullPath.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
			return target.Equals(basePath, StringComparison.OrdinalIgnoreCase)
				|| target.StartsWith(basePath + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase);
		}

		private RemoteConnectionInfo GetConnectionInfo()
		{
			RemoteConnectionInfo remoteInfo = new RemoteConnectionInfo();
			// Reads the connection file from the context's KB location, not from KbLocation.
			KBConnectionInfo info = KBConnectionInfo.FromFile(Path.Combine(m_context.KnowledgeBase.Location, "knowledgebase.connection"));
			remoteInfo.DBName = info.DBName;
			remoteInfo.IntegratedSecurity = info.IntegratedSecurity;
			remoteInfo.ServerInstance = info.ServerInstance;
			remoteInfo.UserId = info.UserId;
			remoteInfo.Password = info.Password;
			return remoteInfo;
		}

		private void SendSharedFiles()
		{
			string sharedFolder = System.IO.Path.Combine(KbLocation, "SHARED_FOLDER");
			// Nothing is sent when the KB has no SHARED_FOLDER directory.
			if (Directory.Exists(sharedFolder))
			{
				InputFilesMessage msg = new InputFilesMessage();
				msg.SessionId = m_context.SessionId;
				msg.Data.LoadFrom(sharedFolder);
				msg.Data.RootFolderName = "SHARED_FOLDER";
				QClientService.PutAsync(msg.Serialize());
			}
		}
	}
}
