/*
 * Creates a local KB from a KB on a server and makes it the last opened KB. Most properties write
 * straight into one shared KBConnectionInfo, with Directory resolved to a full path when set.
 * Execute prepares the folder, asks the server for its versions, chooses which versions to bring
 * down and passes the connection info to the team development client. It picks the named version
 * if one is given and fails if that name is absent; otherwise it picks every version when FullKB
 * is set, or the trunk plus any version named like the KB alias. Exceptions are shown in the
 * output and make Execute return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using NormeTra.MsBuild.Tasks.Resources;
using Jalnora.Udm.Layers.Common;
using Microsoft.Build.Framework;

namespace NormeTra.MsBuild.Tasks
{
	public class CreateKnowledgeBaseFromServer : NormeTraTask
	{
		private string m_language;
		private bool overwriteDirectory;
		private string m_serverUri;
		private string m_serverKBAlias;
		private string m_serverVersion;
		/// <summary>
		/// Backs most public properties, so values set from MSBuild build up here before Execute
		/// adds the server URL, the KB alias and the chosen versions.
		/// </summary>
		private KBConnectionInfo m_ConnectionInfo = new KBConnectionInfo();

		/// <summary>
		/// Server Uri
		/// </summary>
		[Required]
		public string ServerUri
		{
			get { return m_serverUri; }
			set { m_serverUri = value; }
		}

		/// <summary>
		/// Server KB Name
		/// </summary>
		[Required]
		public string ServerKBAlias
		{
			get { return m_serverKBAlias; }
			set { m_serverKBAlias = value; }
		}

		public string ServerVersionName
		{
			get { return m_serverVersion; }
			set { m_serverVersion = value; }
		}

		public string Password
		{
			get { return m_ConnectionInfo.Password; }
			set { m_ConnectionInfo.Password = value; }
		}

		public string UserId
		{
			get { return m_ConnectionInfo.UserId; }
			set { m_ConnectionInfo.UserId = value; }
		}

		public bool IntegratedSecurity
		{
			get { return m_ConnectionInfo.IntegratedSecurity; }
			set { m_ConnectionInfo.IntegratedSecurity = value; }
		}

		public bool CreateDbInKbFolder
		{
			get { return m_ConnectionInfo.CreateDbInKbFolder; }
			set { m_ConnectionInfo.CreateDbInKbFolder = value; }
		}

		public bool UseExistentDB
		{
			get { return m_ConnectionInfo.UseExistentDB; }
			set { m_ConnectionInfo.UseExistentDB = value; }
		}

		public string ServerInstance
		{
			get { return m_ConnectionInfo.ServerInstance; }
			set { m_ConnectionInfo.ServerInstance = value; }
		}

		public string DBName
		{
			get { return m_ConnectionInfo.DBName; }
			set { m_ConnectionInfo.DBName = value; }
		}

		[Required]
		public string Directory
		{
			get { return m_ConnectionInfo.Directory; }
			// The path is resolved on assignment, so the getter and
			// CalculateKnowledgeBaseDirectory both see the resolved path.
			set { m_ConnectionInfo.Directory = JalnoraTask.ResolveFilePath(value); }
		}

		public string Language
		{
			get { return m_language; }
			set { m_language = value; }
		}

		public bool Overwrite
		{
			get { return overwriteDirectory; }
			set { overwriteDirectory = value; }
		}

		public bool FullKB
		{
			get { return m_ConnectionInfo.GXserverData.FullKB; }
			set { m_ConnectionInfo.GXserverData.FullKB = value; }
		}

		public override bool Execute()
		{
			bool ok =false;

			try {
				CheckServiceAvailability();
				//Start a new session in the output console.
				OutputSubscribe();
				CommonServices.Output.StartSection(Messages.CreateKBFromServer,
								Messages.CreateKBFromServer);
			        
				// Runs before the ServerUri and ServerKBAlias checks, so the folder is prepared,
				// and deleted when Overwrite is set, even when those checks then fail.
				CalculateKnowledgeBaseDirectory();

				if (ServerUri == null)
					throw new ArgumentNullException("ServerUri");
					
				if (ServerKBAlias == null)
					throw new ArgumentNullException("ServerKBAlias");
				
				m_ConnectionInfo.GXserverData.Url = ServerUri;
				m_ConnectionInfo.GXserverData.KnowledgeBase = ServerKBAlias;

				List<IKBVersion> versions = BLServices.TeamDevClient.GetVersions(
					new TeamDevelopmentData
					{
						Url = ServerUri,
						User = ServerUserName,
						Password = ServerPassword,
						KnowledgeBase = ServerKBAlias
					}, false);

				// Case-insensitive match on either the exact name or the name with its surrounding
				// spaces trimmed, so a server version named "Main " matches a ServerVersionName of
				// "Main".
				Func<IKBVersion, bool> expression = ver => ver.Name.Equals(ServerVersionName, StringComparison.InvariantCultureIgnoreCase) || ver.Name.Trim().Equals(ServerVersionName, StringComparison.InvariantCultureIgnoreCase);
				// Checking for a match first means the First call in the next branch cannot throw;
				// when no version name is given, this check is skipped.
				if (!string.IsNullOrEmpty(ServerVersionName) && versions.FirstOrDefault(ver => expression(ver)) == null)
					throw new ArgumentException(string.Format("Server version {0} not found", ServerVersionName));

				if (!string.IsNullOrEmpty(ServerVersionName))
				{
					// Appends to the existing Versions list rather than replacing it, and pairs
					// the matched server id with the name spelled as requested.
					this.m_ConnectionInfo.GXserverData.Versions.Add(new KBConnectionInfo.GXserverInfo.Version { Id = versions.First(ver => expression(ver)).Id, Name = ServerVersionName });
				}
				else if (FullKB)
				{
					m_ConnectionInfo.GXserverData.Versions = versions.Select(ver => new KBConnectionInfo.GXserverInfo.Version { Id = ver.Id, Name = ver.Name }).ToList();
				}
				else
				{
					// Keeps the trunk plus any version whose name equals the KB alias, ignoring
					// case. With a trunk "Trunk", "Dev" and "Sales" and an alias of "Sales", the
					// result is Trunk and Sales.
					m_ConnectionInfo.GXserverData.Versions = versions.Where(ver => ver.IsTrunk || string.Compare(ver.Name, ServerKBAlias, StringComparison.InvariantCultureIgnoreCase) == 0).Select(ver => new KBConnectionInfo.GXserverInfo.Version { Id = ver.Id, Name = ver.Name }).ToList();
				}

			    m_ConnectionInfo.GXserverData.FromBcp = true;

				LastOpenedKB = BLServices.TeamDevClient.CreateFromServer(
					new CreateKBFromServerData
					{
						KBInfo = m_ConnectionInfo,
						KeepTryingOnTimeout = true,
						User = ServerUserName, 
						Password = ServerPassword });

				OpenedKBs.Add(LastOpenedKB.Location, LastOpenedKB);

				ok = true;
			}
			catch (Exception ex) {
				ok =false;
				ShowException(ex);
			}
			finally {
				CommonServices.Output.EndSection(Messages.CreateKBFromServer,
								Messages.CreateKBFromServer, ok);
				OutputUnsubscribe();
			}
			return ok;
		}

		private void CalculateKnowledgeBaseDirectory()
		{
			// An existing folder is deleted only when Overwrite is set. An IOException during
			// deletion is swallowed, and CreateDirectory then creates the folder or leaves an
			// existing one in place.
			if (System.IO.Directory.Exists(Directory) && overwriteDirectory)
			{
				try {
					System.IO.Directory.Delete(Directory, true);
				} catch (IOException) {}
			}
			// si no existe el directorio creo el directorio
			System.IO.Directory.CreateDirectory(Directory);
		}

	}
}
