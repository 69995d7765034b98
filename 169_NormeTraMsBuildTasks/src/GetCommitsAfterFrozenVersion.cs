using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.BL.Framework.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Build.Utilities;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Properties;
using System.IO;
using System.Globalization;
using Jalnora.Architecture.Common.Diagnostics;
using Jalnora.Architecture.BL.Framework.Helpers;
using Jalnora.MsBuild.Common;

namespace NormeTra.MsBuild.Tasks
{
	/// <summary>
	/// Gets a list of commits after specified version was frozen
	/// </summary>
	public class GetCommitsAfterFrozenVersion : NormeTraTask
	{
		/// <summary>
		/// Gets the list of commit numbers
		/// </summary>
		[Output]
		public ITaskItem[] Commits { get; set; }

		/// <summary>
		/// Gets the list of user names
		/// </summary>
		[Output]
		public ITaskItem[] UserNames { get; set; }

		/// <summary>
		/// Gets or sets the name of the server frozen version
		/// </summary>
		[Required]
		public string FrozenVersion { get; set; }

		/// <summary>
		/// Gets or sets the URL for EldeRen Server
		/// </summary>
		[Required]
		public string ServerUri { get; set; }

		/// <summary>
		/// Gets or sets the alias for the EldeRen Server knowledge base
		/// </summary>
		[Required]
		public string ServerKBAlias { get; set; }

		/// <summary>
		/// Gets or sets the folder where commits XML must be written
		/// </summary>
		public string OutputFolder { get; set; }

		/// <summary>
		/// Gets the list of commit numbers
		/// </summary>
		/// <returns></returns>
		public override bool Execute()
		{
			bool result = true;

			try
			{
				// An empty or missing OutputFolder means commit data is not saved, and no files
				// are written.
				bool saveCommitData = !string.IsNullOrEmpty(OutputFolder);
				if (saveCommitData)
				{
					if (!Directory.Exists(OutputFolder))
					{
						Directory.CreateDirectory(OutputFolder);
					}
				}

        List<ITaskItem> revisionList = new List<ITaskItem>();
        List<ITaskItem> userList = new List<ITaskItem>();
        HashSet<string> userSet = new HashSet<string>();

        CheckServiceAvailability();
				OutputSubscribe();
				CommonServices.Output.StartSection(Resources.Messages.GetKBActivity);

				// Get the list of server versions
				TeamDevelopmentData teamData = new TeamDevelopmentData()
				{
					Url = ServerUri,
					User = ServerUserName,
					Password = ServerPassword,
					KnowledgeBase = ServerKBAlias
				};
				List<IKBVersion> versions = BLServices.TeamDevClient.GetVersions(teamData, false);

				// Find the version that was frozen
				var selectedVersion = versions.FirstOrDefault(ver => ver.Name.Equals(FrozenVersion, StringComparison.InvariantCultureIgnoreCase));
				// An unknown frozen version returns false without logging an error, and the
				// finally block still closes the section.
				if (selectedVersion == null) return false;

				// Find the parent version
				var parentVersion = versions.First(ver => ver.Id == selectedVersion.ParentId);

				// Get first modification of frozen version
				teamData.Instance = System.Guid.NewGuid();
				// This asks for page 1 of the frozen version's commits, taking the first entry's
				// date as the point where the version diverged. An empty result makes First()
				// throw, which is reported through the catch block.
				List<IKBVersionRevision> revisions = BLServices.TeamDevClient.GetRevisions(teamData, selectedVersion.Id, selectedVersion.Name,
					"operation:Commit", 1);
				DateTime from = revisions.First().CommitDate;

				// Get revisions from parent starting form date exclusive
				string filter = string.Format(CultureInfo.InvariantCulture, " after:{0:s}", from.AddSeconds(1).ToUniversalTime());

        // Get all the revisions in the base version from the date of the first modification of the frozen version
        int page = 1;
        // Pages start at 1 and stop at the first empty page. Each request uses a fresh Instance
        // guid.
        do
        {
          teamData.Instance = System.Guid.NewGuid();
          revisions = BLServices.TeamDevClient.GetRevisions(teamData, parentVersion.Id, parentVersion.Name, filter, page);
          foreach (var revision in revisions)
          {
            // The item spec is the file name only; the folder is added just for the download path.
            var commitFileName = string.Format("Commit{0}.xml", revision.RevisionId);

            var commitTask = new GetCommitFileData
            {
              Url = ServerUri,
              User = ServerUserName,
              Password = ServerPassword,
              KnowledgeBase = ServerKBAlias,
              TimeStamp = revision.CommitDate.ToUniversalTime(),
              VersionId = parentVersion.Id,
              VersionName = parentVersion.Name,
              FilePath = saveCommitData ? Path.Combine(OutputFolder, commitFileName) : commitFileName
            };

            if (saveCommitData)
            {
              // Note that it does not work if more than one commit has the same timestamp
              BLServices.TeamDevClient.GetCommitFile(commitTask);
            }

            var commitItem = new TaskItem(commitFileName);
            // Inserting at the front reverses server order. The final list runs in the opposite
            // order from the one the server returned across pages.
            revisionList.Insert(0, commitItem);
            // UserNames lists each distinct user once, in order of first appearance.
            if (!userSet.Contains(revision.UserName))
            {
              userSet.Add(revision.UserName);
              var userItem = new TaskItem(revision.UserName);
              userList.Add(userItem);
            }

            commitItem.SetMetadata("user", revision.UserName);
            // The date uses the current culture's default format, so the text varies with machine
            // locale.
            commitItem.SetMetadata("date", revision.CommitDate.ToUniversalTime().ToString());
            commitItem.SetMetadata("guid", revision.Guid.ToString());
            commitItem.SetMetadata("comment", revision.Comment);
          }
          page++;
        } while (revisions.Count > 0);

        if (saveCommitData)
				{
					// commits.data is an MSBuild project that a build can import, with each Commit
					// item pointing at its XML file beside it. The file is overwritten on every
					// run.
					using (var sw = File.CreateText(OutputFolder + "/commits.data"))
					{
						sw.WriteLine(@"<Project DefaultTargets=""Test"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">");
						sw.WriteLine("\t<ItemGroup>");
						foreach (var item in revisionList)
						{
							sw.WriteLine("\t\t<Commit Include=\"$(MSBuildThisFileDirectory)\\{0}\">", item.ItemSpec);
							// The user and comment values are XML-escaped before being written.
							sw.WriteLine("\t\t\t<{0}>{1}</{0}>", "user", System.Security.SecurityElement.Escape(item.GetMetadata("user")));
							sw.WriteLine("\t\t\t<{0}>{1}</{0}>", "date", item.GetMetadata("date"));
							sw.WriteLine("\t\t\t<{0}>{1}</{0}>", "guid", item.GetMetadata("guid"));
							sw.WriteLine("\t\t\t<{0}>{1}</{0}>", "comment", System.Security.SecurityElement.Escape(item.GetMetadata("comment")));
							sw.WriteLine("\t\t</Commit>");
						}
						sw.WriteLine("\t</ItemGroup>");
						sw.WriteLine(@"</Project> ");
					}
				}

        Commits = revisionList.ToArray();
        UserNames = userList.ToArray();

        result = true;
			}
			catch (Exception ex)
			{
				result = false;
				ShowException(ex);
			}
			finally
			{
				CommonServices.Output.EndSection(Resources.Messages.GetKBActivity, result);
				OutputUnsubscribe();
			}
			return result;
		}
	}
}
