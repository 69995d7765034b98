/*
 * MSBuild tasks that work against a team development server: listing hosted KBs, reverting local
 * changes, comparing two export archives, and bringing or reverting committed revisions in
 * batches. Each Execute subscribes to output and opens a section. A finally block then closes that
 * section with the success flag and unsubscribes, so the section is closed even when a step
 * throws. Revert and BringAllChanges do nothing when KB is null, and in that case they return
 * true. CompareExports unzips both archives, indexes their objects by guid into left/right pairs,
 * and reports checksum mismatches and objects found on only one side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Microsoft.Build.Framework;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Guids;
using Jalnora.Common.Helpers.Zip;
using System.IO;
using System.Xml;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services.TeamDev;
using NormeTra.MsBuild.Tasks.Helpers;

namespace NormeTra.MsBuild.Tasks
{
	public class HostedKBs : NormeTraTask
	{
		string m_serverUri;
		[Required]
		public string ServerUri
		{
			get
			{
				return m_serverUri;
			}
			set
			{
				m_serverUri = value;
			}
		}

		/// <summary>
		/// There is no catch here, so an exception leaves the method after finally has closed the
		/// section with result still false.
		/// </summary>
		public override bool Execute()
		{
			bool result = false;
			try
			{
				CheckServiceAvailability();

				OutputSubscribe();
				CommonServices.Output.StartSection(Resources.Messages.HostedKBs, Resources.Messages.HostedKBs);

				TeamDevelopmentData data = new TeamDevelopmentData();
				data.User = ServerUserName;
				data.Password = ServerPassword;
				data.Url = m_serverUri;
				// Uses the base task's credentials plus ServerUri. A null list prints nothing, and
				// the task still succeeds.
				var lst = BLServices.TeamDevClient.HostedKBs(data);
				if (lst != null)
				{
					foreach (var kb in lst)
					{
						CommonServices.Output.AddLine(kb.Name);
					}
				}
				result = true;
			}
			finally
			{
				CommonServices.Output.EndSection(Resources.Messages.HostedKBs, Resources.Messages.HostedKBs, result);
				OutputUnsubscribe();
			}
			return result;
		}
	}

	public class Revert : NormeTraTask
	{
		public string Objects { get; set; }

		public override bool Execute()
		{
			bool ok = true;
			// With no KB loaded nothing is attempted, and ok stays true.
			if (KB != null)
			{
				try
				{
					CheckServiceAvailability();
					OutputSubscribe();
					CommonServices.Output.StartSection(Resources.Messages.Revert, Resources.Messages.Revert);

					var model = KB.DesignModel;
					var objects = BLServices.TeamDevClient.GetLocalChanges(model).ToList();

					// A null or empty Objects reverts every local change. Otherwise the list is
					// narrowed in place to the selected entries.
					if (!string.IsNullOrEmpty(this.Objects))
					{
						ObjectSelectionHelper.GetSelectedObjects(model, objects, this.Objects);
					}

					// Each remaining history is resolved to a model or KB object before
					// RevertEntities is called. Its return value becomes the task result.
					ok = BLServices.TeamDevClient.RevertEntities(model, objects.Select(h => ObjectSelectionHelper.GetModelOrKBObjectFromHistory(model, h)));

				}
				catch (Exception e)
				{
					ok = false;
					ShowException(e);
				}
				finally
				{
					CommonServices.Output.EndSection(Resources.Messages.Revert, Resources.Messages.Revert, ok);
					OutputUnsubscribe();
				}
			}
			return ok;
		}
	}

	#region Compare Exports

	public class CompareExports : NormeTraTask
	{
		public string LeftExportFile { get; set; }
		public string RightExportFile { get; set; }

		public override bool Execute()
		{
			bool ok = true;
			try
			{
				OutputSubscribe();
				CommonServices.Output.StartSection(Resources.Messages.BringChanges);

				CheckServiceAvailability();
				// Returning here still runs finally, which closes the section and unsubscribes.
				if (string.IsNullOrEmpty(LeftExportFile) || string.IsNullOrEmpty(RightExportFile))
				{
					return false;
				}

				// Each archive is extracted to its own temporary folder, and both must hold
				// export.xml at the root.
				string tempFolder = PathHelper.CreateTemporaryPath("ExpTemp");
				Zipper.ExtractZip(LeftExportFile, tempFolder);
				string tempFolder2 = PathHelper.CreateTemporaryPath("ExpTemp");
				Zipper.ExtractZip(RightExportFile, tempFolder2);

				if (!File.Exists(tempFolder + "/export.xml") || !File.Exists(tempFolder2 + "/export.xml"))
				{
					return false;
				}

				Dictionary<Guid, Pair<ExportResume>> objects = new Dictionary<Guid, Pair<ExportResume>>();
				// Both passes fill one dictionary, the first setting Left and the second Right.
				// Example: a guid found only in the right file keeps Left null and is listed as a
				// right orphan.
				parseExportFile(tempFolder + "/export.xml", ref objects, true);
				parseExportFile(tempFolder2 + "/export.xml", ref objects, false);

				List<ExportResume> orphansLeft = new List<ExportResume>();
				List<ExportResume> orphansRight = new List<ExportResume>();

				CommonServices.Output.StartSection("Different Objects");
				foreach (KeyValuePair<Guid, Pair<ExportResume>> item in objects)
				{
					Pair<ExportResume> itemPair = item.Value;
					if (itemPair.Left == null)
					{
						orphansRight.Add(itemPair.Right);
						continue;
					}

					if (itemPair.Right == null)
					{
						orphansLeft.Add(itemPair.Left);
						continue;
					}

					// Checksums are compared as plain strings, so any textual difference counts as
					// a difference.
					if (itemPair.Left.Checksum != itemPair.Right.Checksum)
					{
						CommonServices.Output.AddLine("DIFFERENCE FOUND: ");
						CommonServices.Output.AddLine("Left: ");
						itemPair.Left.Print();
						CommonServices.Output.AddLine("Right: ");
						itemPair.Right.Print();
					}
				}
				CommonServices.Output.EndSection("Different Objects", true);

				CommonServices.Output.StartSection("Left Orphans");
				foreach (ExportResume item in orphansLeft)
				{
					item.Print();
				}
				CommonServices.Output.EndSection("Left Orphans", true);

				CommonServices.Output.StartSection("Right Orphans");
				foreach (ExportResume item in orphansRight)
				{
					item.Print();
				}
				CommonServices.Output.EndSection("Right Orphans", true);


			}
			catch (Exception e)
			{
				ok = false;
				ShowException(e);
			}
			finally
			{
				CommonServices.Output.EndSection(Resources.Messages.BringChanges, ok);
				OutputUnsubscribe();
			}
			return ok;
		}

		/// <summary>
		/// Reads forward to the first element named ExportFile and reads only its subtree. Every
		/// Object element whose guid attribute parses is recorded. If a guid repeats within one
		/// file, the later element overwrites the earlier one on that side. Setting XmlResolver to
		/// null stops external resources from being resolved.
		/// </summary>
		private void parseExportFile(string filePath, ref Dictionary<Guid, Pair<ExportResume>> objects, bool isLeft)
		{
			using (XmlReader exportFile = new XmlTextReader(filePath) { XmlResolver = null })
			{
				XmlReader xmlobjects = null;

				while (exportFile.Read())
				{
					if (exportFile.Name == "ExportFile")
					{
						xmlobjects = exportFile.ReadSubtree();
						break;
					}
				}

				if (xmlobjects != null)
				{
					while (xmlobjects.Read())
					{
						if (xmlobjects.Name == "Object")
						{
							string guid = xmlobjects.GetAttribute("guid");
							Guid g;
							if (GuidHelper.TryParse(guid, out g))
							{
								string fullyQualifiedName = xmlobjects.GetAttribute("fullyQualifiedName");
								string checksum = xmlobjects.GetAttribute("checksum");

								Pair<ExportResume> p;
								// The pair is created the first time a guid is seen. TryGetValue
								// below then fetches it, whether it is new or already exists.
								if (!objects.ContainsKey(g))
								{
									p = new Pair<ExportResume>();
									objects.Add(g, p);
								}
								ExportResume export = new ExportResume(fullyQualifiedName, checksum, guid);

								objects.TryGetValue(g, out p);

								if (isLeft)
								{
									p.Left = export;
								}
								else
								{
									p.Right = export;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Holds the three attributes of one exported object that are read from export.xml, and
		/// prints them as a block.
		/// </summary>
		private class ExportResume
		{
			public string FullyQualifiedName
			{
				get;
				private set;
			}
			public string Checksum
			{
				get;
				private set;
			}
			public string Guid
			{
				get;
				private set;
			}
			
			public ExportResume(string name, string checksum, string guid)
			{
				FullyQualifiedName = name;
				Checksum = checksum;
				Guid = guid;
			}

			public void Print()
			{
				CommonServices.Output.AddLine("///////////////////////");
				CommonServices.Output.AddLine("Name: " + FullyQualifiedName);
				CommonServices.Output.AddLine("Checksum: " + Checksum);
				CommonServices.Output.AddLine("Guid: " + Guid);
			}
		}

		/// <summary>
		/// Holds one object's entries from the left and right exports. A null side means the object
		/// is missing from that file.
		/// </summary>
		private class Pair<T> where T : class
		{
			public T Left
			{
				get;
				set;
			}
			public T Right
			{
				get;
				set;
			}
		}
	}

	#endregion

    /// <summary>
    /// Fetches every committed revision of a named version and keeps those between
    /// MinimumRevisionId and MaximumRevisionId. It applies them in batches of Step revisions,
    /// oldest first, or newest first when Revert is set.
    /// </summary>
    public class BringAllChanges : NormeTraTask
    {
        public string FromVersionName { get; set; }
		[Required]
        public int MinimumRevisionId { get; set; }
		[Required]
        public int MaximumRevisionId { get; set; }
		[Required]
        public int Step { get; set; }
		public bool Preview { get; set; }
        public bool Revert { get; set; }
		public string OutputFile { get; set; }

        public override bool Execute()
        {
            bool ok = true;
            if (KB != null)
            {
                try
                {
					OutputSubscribe();
					CommonServices.Output.StartSection(Resources.Messages.BringChanges);

					CheckServiceAvailability();

                    var model = KB.DesignModel;
                    var tdData = new TeamDevelopmentData
                    {
                        Instance = Guid.NewGuid(),
                        Model = model,
                        User = ServerUserName,
                        Password = ServerPassword,
                        KeepTryingOnTimeout = true
                    };

					// Throws when no version has FromVersionName. The outer catch turns that into
					// a failed task.
					IKBVersion fromVersion = GetFromKBVersion(tdData);

                    var operation = (Revert) ? "Revert" : "Bring Changes";
                    string msg = string.Format("Performing {0} Operation", operation );
					CommonServices.Output.AddLine(msg);
                    CommonServices.Output.AddLine("Getting KBVersionRevisions.. ");

                    Queue<IKBVersionRevision> pendingRevisions = GetKBVersionRevisions(tdData, fromVersion);

					CommonServices.Output.AddLine("Success! ");

                    List<IKBVersionRevision> currentRevisions = new List<IKBVersionRevision>();

					// Batching example: with Step 3 and 7 pending revisions, the batches hold 3, 3
					// and 1. A Step of 0 or less takes one revision per pass.
					while (pendingRevisions.Any())
					{
						currentRevisions.Clear();
						if (Step > 0)
						{
							for (int i = 0; i < Step; i++)
							{
								if (pendingRevisions.Any())
								{
									currentRevisions.Add(pendingRevisions.Dequeue());
								}
							}
						}
						else 
						{ 
							currentRevisions.Add(pendingRevisions.Dequeue());
						}
						
						string msg2 = "Getting revisions changes from revisions: ";
						currentRevisions.ForEach(revision => msg2 = msg2 + revision.RevisionId.ToString() + "  ");
						CommonServices.Output.AddLine(msg2);

						// Each server request gets a fresh instance guid.
						tdData.Instance = Guid.NewGuid();
						try
						{
							var collection = BLServices.TeamDevClient.GetRevisionChanges(tdData, fromVersion, currentRevisions, Revert);
							// Because of the short-circuit, once ok is false Merge is no longer
							// called for later batches, although their changes are still fetched.
							ok = ok && collection.Merge(collection.Items, null);
						}
						catch (Exception e)
						{
							ok = false;
							ShowException(e);
						}
					}
                }
                catch (Exception e)
                {
                    ok = false;
                    ShowException(e);
                }
                finally
                {
					CommonServices.Output.EndSection(Resources.Messages.BringChanges, ok);
					OutputUnsubscribe();
                }
            }
            return ok;
        }

		IKBVersion GetFromKBVersion(TeamDevelopmentData data)
        {
            var versions = BLServices.TeamDevClient.GetVersions(data, false);
            // Matches names case-insensitively under the invariant culture, and the first match
            // wins.
            var fromVersion = versions.FirstOrDefault(ver => ver.Name.Equals(FromVersionName, StringComparison.InvariantCultureIgnoreCase));
            if (fromVersion == null)
                throw new Exception(string.Format("Could not find Version '{0}'", FromVersionName));

			return fromVersion;
        }

		Queue<IKBVersionRevision> GetKBVersionRevisions(TeamDevelopmentData data, IKBVersion version)
        {
            string queryString = GetQueryString();

            int page = 1;

            List<IKBVersionRevision> allRevisions = new List<IKBVersionRevision>();
            List<IKBVersionRevision> currentPageRevisions;
            bool keepTrying = true;
            // Requests pages from 1 upward until a page comes back null or empty.
            do
            {
                data.Instance = Guid.NewGuid();
                currentPageRevisions = BLServices.TeamDevClient.GetRevisions(data, version.Id, version.Name, queryString, page);
                if (currentPageRevisions != null && currentPageRevisions.Count > 0)
                {
                    allRevisions.AddRange(currentPageRevisions);
                    page++;
                }
                else
                {
                    keepTrying = false;
                }

            } while (keepTrying);

            // Both bounds are inclusive. Example: with Minimum 10 and Maximum 12, revisions 10, 11
            // and 12 are kept.
            allRevisions = allRevisions.Where(item => item.RevisionId >= MinimumRevisionId && item.RevisionId <= MaximumRevisionId).ToList();
            List<IKBVersionRevision> orderedRevision;
            // In revert mode the queue is ordered newest first, so the most recent revisions are
            // processed before older ones.
            if (Revert)
                orderedRevision = allRevisions.Distinct().OrderByDescending(item => item.RevisionId).ToList();
            else
                orderedRevision = allRevisions.Distinct().OrderBy(item => item.RevisionId).ToList();

            return new Queue<IKBVersionRevision>(orderedRevision);
        }

        string GetQueryString()
        {
            StringBuilder strbld = new StringBuilder();
            // The query asks the server only for commit operations.
            strbld.Append("operation:Commit");
            return strbld.ToString();
        }
    }
}
