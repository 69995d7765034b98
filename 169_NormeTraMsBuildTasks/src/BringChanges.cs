/*
 * Applies chosen commit revisions from a named version on the team development server to the
 * loaded knowledge base, as an MSBuild task. Execute first resolves FromVersionName to a server
 * version. It then fetches the revisions that match a query built from RevisionIds, asks the
 * server client for their changes and merges them. All three server calls share one
 * TeamDevelopmentData object, and its Instance is renewed before each call. Any exception makes
 * the task return false, and once KB is set the output section is closed on every path.
 */
using System;
using System.Linq;
using System.Text;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.MsBuild.Common;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Services.TeamDevData.Client;
using Jalnora.Architecture.Common.Services.TeamDev;
using Jalnora.Architecture.Common.Objects;
using System.Collections.Generic;
using System.Globalization;
using Jalnora.Architecture.Common.Entities;

namespace NormeTra.MsBuild.Tasks
{
    public class BringChanges : NormeTraTask
    {

        public string FromVersionName { get; set; }
        [Microsoft.Build.Framework.Required]
        public int[] RevisionIds { get; set; }

        public bool Preview { get; set; }

        public bool Revert { get; set; }

        public string OutputFile { get; set; }

        public override bool Execute()
        {
            // Starts true, so a task with no KB loaded returns true without doing anything.
            bool result = true;
            if (this.KB != null)
            {
                try
                {
                    OutputSubscribe();
                    CommonServices.Output.StartSection(Resources.Messages.BringChanges);
                    base.CheckServiceAvailability();
                    var model = this.KB.DesignModel;
                    TeamDevelopmentData data = new TeamDevelopmentData()
                    {
                        Instance = Guid.NewGuid(),
                        Model = model,
                        User = this.ServerUserName,
                        Password = ServerPassword,
                        KeepTryingOnTimeout = true
                    };
                    IKBVersion fromKBVersion = GetFromKBVersion(data);

                    // Renewing Instance gives each server request its own identifier while the
                    // model and credentials are reused.
                    data.Instance = Guid.NewGuid();
                    List<IKBVersionRevision> revisions = GetKBVersionRevisions(data, fromKBVersion);

                    data.Instance = Guid.NewGuid();
                    var merge = BLServices.TeamDevClient.GetRevisionChanges(data, fromKBVersion, revisions, this.Revert);
                    // The task result is the merge outcome, so a merge that returns false fails
                    // the step without any exception.
                    result = merge.Merge(merge.Items, null);
                }
                catch (Exception e)
                {
                    result = false;
                    ShowException(e);
                }
                finally
                {
                    CommonServices.Output.EndSection(Resources.Messages.BringChanges, result);
                    this.OutputUnsubscribe();
                }
            }
            return result;
        }

        private IKBVersion GetFromKBVersion(TeamDevelopmentData data)
        {
            List<IKBVersion> versions = BLServices.TeamDevClient.GetVersions(data, false);
            // The match ignores case and culture, and the first match wins. A null FromVersionName
            // matches nothing, which leads to the exception below.
            IKBVersion version = versions.FirstOrDefault(ver => ver.Name.Equals(this.FromVersionName, StringComparison.InvariantCultureIgnoreCase));
            if (version == null)
            {
                throw new Exception(String.Format("Could not find Version '{0}'", FromVersionName));
            }
            return version;
        }

        private List<IKBVersionRevision> GetKBVersionRevisions(TeamDevelopmentData data, IKBVersion version)
        {
            string queryString = GetQueryString();
            return BLServices.TeamDevClient.GetRevisions(data, version.Id, version.Name, queryString, 1);
        }

        private string GetQueryString()
        {
            StringBuilder sb = new StringBuilder();
            // For RevisionIds {12, 40} this yields "operation:Commit #12 #40", while an empty
            // array leaves just "operation:Commit". Invariant culture keeps the numbers free of
            // locale formatting.
            sb.Append("operation:Commit");
            foreach (int id in RevisionIds)
            {
                sb.AppendFormat(CultureInfo.InvariantCulture, " #{0}", id);
            }
            return sb.ToString();
        }

    }
}
