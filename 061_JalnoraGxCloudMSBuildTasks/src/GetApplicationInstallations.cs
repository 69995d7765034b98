/*
 * Fetches an application's installations within one cloud and returns as outputs the application
 * GUID and the whole result serialized with Json.NET. It also prints two aligned tables to the
 * build output: deploy and installation IDs first, then each database followed by an indented list
 * of its backups.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.GxCloud.Common.Services;
using Jalnora.GxCloud.MSBuild.Tasks;
using Newtonsoft.Json;
using System;

namespace Jalnora.GxCloud.MSBuild.Tasks
{
    public class GetApplicationInstallations : AuthenticatedCloudTask
    {
        public GetApplicationInstallations()
            : base(false)
        {
        }

        protected override string Name
        {
            get
            {
                return "Get Application Guid";
            }
        }

        [Microsoft.Build.Framework.Required]
        public string ApplicationName { get; set; }

        [Microsoft.Build.Framework.Required]
        public string CloudGuid { get; set; }

        protected override bool ExecuteCloudTask(IDeployInstallationObserver observer)
        {
            var installations = Cloud.GetApplicationInstallations(AccessToken, this.ApplicationName, new Guid(this.CloudGuid), observer);
            if (installations == null)
            {
                // On a null result, AppGuid is set to an empty string instead of being left null,
                // and Appinfo stays unset.
                this.AppGuid = "";
                return false;
            }

            // Serializing the whole object hands later targets every field of the result,
            // including fields that the printed tables do not show.
            string objs = JsonConvert.SerializeObject(installations);
            this.AppGuid = installations.ApplicationGUID.ToString();
            this.Appinfo = objs;
            // Each column is left-aligned and padded to 50 characters; for example, a 36-character
            // value is followed by 14 spaces before the separator.
            CommonServices.Output.AddLine(string.Format("{0, -50} - {1, -50}", "DeployID", "InstallationID"));
            foreach (var app in installations.Installations)
            {
                CommonServices.Output.AddLine(string.Format("{0, -50} - {1, -50}", app.DeployID, app.InstallationID));
            }

            CommonServices.Output.AddLine("");

            CommonServices.Output.AddLine(string.Format("{0, -50} - {1, -50}", "DatabaseName", "DatabaseGUID"));
            this.AppGuid = installations.ApplicationGUID.ToString();
            foreach (var data in installations.Databases)
            {
                CommonServices.Output.AddLine(string.Format("{0, -50} - {1, -50}", data.DatabaseName, data.DatabaseGUID));
                // The first field is ten spaces padded to width ten, which indents each backup row
                // beneath its database.
                CommonServices.Output.AddLine(string.Format("{0, -10}  {1, -50} - {2, -50}", "          ", "BackupID", "BackupCreationDateTime"));
                foreach (var backup in data.DatabaseBackups)
                {
                    CommonServices.Output.AddLine(string.Format("{0, -10}  {1, -50} - {2, -50}", "          ", backup.DatabaseBackupID, backup.DatabaseBackupCreationDatetime));
                }
            }

            CommonServices.Output.AddLine("");

            return true;
        }

        [Microsoft.Build.Framework.Output]
        public string AppGuid { get; private set; }

        [Microsoft.Build.Framework.Output]
        public string Appinfo { get; private set; }
    }
}
